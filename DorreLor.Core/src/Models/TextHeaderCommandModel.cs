/*
 * Holds six header lines, each with a two-character option, and renders them as one fixed-width
 * string. ToString walks the pairs by reflection and uses its own hard-coded widths instead of
 * reading the Model attributes, so changing an attribute does not change the rendered text.
 */
using System;
using System.Text;

namespace DorreLor.Core.Models
{
    public class TextHeaderCommandModel : CommandModel
    {
        [Model(6, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line1 { get; set; }

        [Model(54, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option1 { get; set; }

        [Model(56, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line2 { get; set; }

        [Model(104, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option2 { get; set; }

        [Model(106, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line3 { get; set; }

        [Model(154, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option3 { get; set; }

        [Model(156, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line4 { get; set; }

        [Model(204, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option4 { get; set; }

        [Model(206, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line5 { get; set; }

        [Model(254, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option5 { get; set; }

        [Model(256, 48, Description = "Текст", Example = "ADVERTISMENT")]
        public string Line6 { get; set; }

        [Model(304, 2, Description = "Option", Example = "ADVERTISMENT", PadChar = '0')]
        public string Option6 { get; set; }

        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Six pairs of 48 + 2 characters make 300, matching the attribute span from offset 6
            // to 305.
            for (int i = 1; i <= 6; i++)
            {
                // Each line is cut to 35 characters and padded with spaces to 48; for example,
                // "Hello" becomes "Hello" plus 43 spaces, and a missing or null line gives 48
                // spaces.
                var value = GetType().GetProperty($"Line{i}")?.GetValue(this)?.ToString();
                value = value?.Substring(0, Math.Min(value.Length, 35)) ?? "";
                stringBuilder.Append(value.PadRight(48,' '));

                var optionValue = GetType().GetProperty($"Option{i}")?.GetValue(this)?.ToString();
                if (string.IsNullOrEmpty(optionValue)) optionValue = "";
                // Options are left-padded with zeros, so "1" becomes "01", but they are not
                // truncated; an option longer than two characters makes the result longer than
                // 300.
                stringBuilder.Append(optionValue.PadLeft(2,'0'));

            }
            return stringBuilder.ToString();
        }
        
    }
}
