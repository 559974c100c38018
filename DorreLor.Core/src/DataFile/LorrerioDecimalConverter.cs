using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace DorreLor.Core.DataFile
{
    /// <summary>
    /// Parses CSV decimal columns leniently. Empty text becomes 0, the current culture is tried as
    /// is and then with dots swapped for commas, and anything else falls back to CsvHelper's
    /// default. For example, under a comma-separator culture "12.5" parses on the second try as
    /// 12.5.
    /// </summary>
    public class LorrerioDecimalConverter : DefaultTypeConverter
    {
        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            if (string.IsNullOrEmpty(text)) return 0m;
            if (decimal.TryParse(text, out var value)) return value;
            if (decimal.TryParse(text.Replace(".",","), out value)) return value;
            return base.ConvertFromString(text, row, memberMapData);
        }
    }
}
