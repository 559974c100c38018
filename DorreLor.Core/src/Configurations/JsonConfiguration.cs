using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DorreLor.Core.Configurations
{
    /// <summary>
    /// Settings read from a JSON file. Relative folders are taken from the working folder.
    /// </summary>
    public class JsonConfiguration : IConfiguration
    {
        public static JsonConfiguration Load(string fileName)
        {
            return JsonSerializer.Deserialize<JsonConfiguration>(File.ReadAllText(fileName));
        }

        public string CommandFolder { get; set; }

        public string DataFolder { get; set; }

        [JsonConverter(typeof(JsonStringEnumConverter))]
        public CompleteStrategy CompleteStrategy { get; set; }

        public string MoveProcessedFilesFolder { get; set; }

        public string CronSchedule { get; set; }

        public int RecurrenceInterval { get; set; }

        /// <summary>
        /// A name such as utf-8 or windows-1251; code pages need CodePagesEncodingProvider.
        /// </summary>
        public string EncodingName { get; set; }

        [JsonIgnore]
        public Encoding Encoding => Encoding.GetEncoding(EncodingName);
    }
}
