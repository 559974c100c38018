/*
 * Holds six text lines, each paired with an option string, as plain properties with no layout
 * attributes; the names mirror the Line and Option pairs of TextHeaderCommandModel.
 */
namespace DorreLor.Core.DataFile.DtoModels
{
    public class DescModel
    {
        public string Line1 { get; set; }
        public string Option1 { get; set; }

        public string Line2 { get; set; }
        public string Option2 { get; set; }

        public string Line3 { get; set; }
        public string Option3 { get; set; }

        public string Line4 { get; set; }
        public string Option4 { get; set; }

        public string Line5 { get; set; }
        public string Option5 { get; set; }

        public string Line6 { get; set; }
        public string Option6 { get; set; }



    }
}
