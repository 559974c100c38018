/*
 * Holds one footer text and renders it as exactly 200 characters.
 */
using System;

namespace DorreLor.Core.Models
{
    public class TextFooterCommandModel : CommandModel
    {
        [Model(3, 200, PadType.Right, Description = "Текст", Example = "ADVERTISMENT", MaxSize = 105, PadChar = ' ')]
        public string Text { get; set; }

        public override string ToString()
        {
            // Keeps the first 105 characters and pads with spaces to 200; a null text gives 200
            // spaces.
            return (Text?.Substring(0, Math.Min(Text.Length, 105))??"").PadRight(200, ' ');
        }
    }
}
