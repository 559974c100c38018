/*
 * Describes one discount as a fixed-width record spanning positions 6 through 239. It begins with
 * number, type, value and name, then an option, start and end dates, day and time strings,
 * quantity limits, a maximum sum, two percentages, eight amounts and eight table values. The
 * constructor seeds the four schedule strings with defaults, so a new instance has them filled
 * even if the caller sets nothing.
 */
using System;

namespace DorreLor.Core.Models
{
    public class DiscountsModel : CommandModel
    {
        public DiscountsModel()
        {
            // Each default is exactly as long as its field: 8, 8, 4 and 8 characters for
            // StartDate, EndDate, Day and Time.
            StartDate = "20000101";
            EndDate = "20500101";
            Day = "000C";
            Time = "01000000";
        }

        [Model(6, 2, Description = "Номер скидки", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public int Number { get; set; }

        [Model(8, 2, Description = "Тип скидки", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public int Type { get; set; }

        /// <summary>
        /// No PadChar is named, so this field keeps the space set by the constructor, unlike the
        /// zero-padded Number and Type.
        /// </summary>
        [Model(10, 10, Description = "Размер скидки", Example = "9.9", PadType = PadType.Left)]
        public decimal Value { get; set; }

        /// <summary>
        /// Size is 40 but MaxSize is 35, so MaxSize differs from the width here, unlike fields
        /// where the constructor copies size into MaxSize.
        /// </summary>
        [Model(20, 40, Description = "Наименование скидки", Example = "Утренняя", MaxSize = 35)]
        public string Name { get; set; }

        /// <summary>
        /// The named PadType = Left is applied after the positional PadType.Right, so the attribute
        /// ends with Left; the same holds for every field below that names both.
        /// </summary>
        [Model(60, 2, PadType.Right, PadType = PadType.Left, PadChar = '0')]
        public string Option { get; set; }

        [Model(62, 8, PadType.Right)]
        public string StartDate { get; set; }

        [Model(70, 8, PadType.Right)]
        public string EndDate { get; set; }

        [Model(78, 4, PadType.Right)]
        public string Day { get; set; }

        [Model(82, 8, PadType.Right)]
        public string Time { get; set; }

        /// <summary>
        /// From here to the end the fields sit back to back: 90 + 10 = 100 and so on, up to 236 + 4
        /// = 240.
        /// </summary>
        [Model(90, 10, PadType.Right, PadType = PadType.Left)]
        public int GroupQuantity { get; set; }

        [Model(100, 10, PadType.Right, PadType = PadType.Left)]
        public int GratisQuantity { get; set; }

        [Model(110, 10, PadType.Right, PadType = PadType.Left)]
        public decimal MaxSum { get; set; }

        [Model(120, 4, PadType.Right, PadType = PadType.Left)]
        public decimal DiscountPercent { get; set; }

        [Model(124, 4, PadType.Right, PadType = PadType.Left)]
        public decimal MaxPercent { get; set; }

        [Model(128, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount1 { get; set; }

        [Model(138, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount2 { get; set; }

        [Model(148, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount3 { get; set; }

        [Model(158, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount4 { get; set; }

        [Model(168, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount5 { get; set; }

        [Model(178, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount6 { get; set; }

        [Model(188, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount7 { get; set; }

        [Model(198, 10, PadType.Right, PadType = PadType.Left)]
        public decimal Amount8 { get; set; }

        [Model(208, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc1 { get; set; }

        [Model(212, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc2 { get; set; }

        [Model(216, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc3 { get; set; }

        [Model(220, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc4 { get; set; }

        [Model(224, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc5 { get; set; }

        [Model(228, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc6 { get; set; }

        [Model(232, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc7 { get; set; }

        [Model(236, 4, PadType.Right, PadType = PadType.Left)]
        public decimal TableDesc8 { get; set; }
    }
}
