/*
 * Lays out a PLU record in positions 7 through 134. It holds code, name, price, tax-rate letter,
 * precision, department and halo indexes, tandem code, measure unit, quantity and a discount
 * reference. Three properties are read-only constants, so their positions always carry the same
 * text.
 */
using System;

namespace DorreLor.Core.Models
{
    public class PluCommandModel : CommandModel
    {
        [Model(7, 18, Description = "Код", Example = "0001")]
        public string Code { get; set; }

        /// <summary>
        /// A fixed five-character value filling positions 25 to 29, between Code and Name.
        /// </summary>
        [Model(25, 5, PadType.Right)]
        public string PluCode => "00000";

        /// <summary>
        /// Forty positions are allotted, but MaxSize is 33.
        /// </summary>
        [Model(30, 40, PadType.Right, Description = "Наименование", Example = "Колбаса докторская", MaxSize = 33, PadChar = ' ')]
        public string Name { get; set; }

        [Model(70, 10, PadType.Left, Description = "Цена", Example = "12.01", MaxSize = 10, PadChar = ' ')]
        public decimal Price { get; set; }

        /// <summary>
        /// Declared out of offset order: TaxRateName takes position 80, right after Price (70 + 10
        /// = 80), and Precision takes 81, so declaration order does not give the layout.
        /// </summary>
        [Model(81, 1, Description = "Precision", Example = "1")]
        public int Precision { get; set; }

        [Model(80, 1, Description = "Наименование ставки налога", Example = "A")]
        public string TaxRateName { get; set; }

        [Model(82, 4, PadType.Right)]
        public string Flags => "0000";

        [Model(86, 2, PadType.Left, Description = "Индекс отдела", Example = "56", MaxSize = 2, PadChar = '0')]
        public int DepartmentIndex { get; set; }

        [Model(88, 2, PadType.Left, Description = "Halo index", Example = "56", MaxSize = 2, PadChar = '0')]
        public int HaloIndex { get; set; }

        [Model(90, 18, Description = "Tandem Code", Example = "0056")]
        public string TandemCode { get; set; }

        [Model(108, 2, PadType.Left, Description = "Measure Unit", Example = "02", MaxSize = 2, PadChar = '0')]
        public string MeasureUnit { get; set; }

        [Model(110, 20, PadType.Left, Description = "Количество", Example = "1", MaxSize = 20, PadChar = ' ')]
        public decimal Quantity { get; set; }

        [Model(130, 3, PadType.Right)]
        public string Reserved => "001";

        [Model(133, 2, PadType.Left, Description = "Ссылка на номер скидки", Example = "-1", MaxSize = 2, PadChar = '0')]
        public int DiscountIndex { get; set; }
    }
}
