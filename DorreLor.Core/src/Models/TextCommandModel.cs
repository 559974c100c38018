/*
 * A single 200-position text field starting at offset 3, with MaxSize set to 105.
 */
namespace DorreLor.Core.Models
{
    public class TextCommandModel : CommandModel
    {
        [Model(3, 200, PadType.Right, Description = "Текст", Example = "ADVERTISMENT", MaxSize = 105, PadChar = ' ')]
        public string Text { get; set; }
    }
}
