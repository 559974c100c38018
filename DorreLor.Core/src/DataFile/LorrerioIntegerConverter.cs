using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;

namespace DorreLor.Core.DataFile
{
    /// <summary>
    /// Parses CSV integer columns. Empty or null text becomes 0, text the current culture accepts
    /// as an int is returned, and anything else, such as "1.5", goes to CsvHelper's default
    /// converter.
    /// </summary>
    public class LorrerioIntegerConverter : DefaultTypeConverter
    {
        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            if (int.TryParse(text, out var value)) return value;
            return base.ConvertFromString(text, row, memberMapData);
        }
    }
}
