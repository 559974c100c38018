/*
 * Describes a discount-card command as a fixed-width record: ten three-position discount values,
 * followed by fields for a prefix position, length and mask, a date position and length, and an ID
 * position. The Model offsets tile positions 4 through 47 without gaps, each one equal to the
 * previous offset plus its size. Numeric fields name zero as their pad character, while the prefix
 * mask names a space.
 */
namespace DorreLor.Core.Models
{
    public class DiscountCardCommandModel : CommandModel
    {
        /// <summary>
        /// Positional arguments select the (offset, size, padType) constructor, which sets MaxSize
        /// to the size and PadChar to a space; the named PadType and PadChar then overwrite those
        /// values.
        /// </summary>
        [Model(4, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value0 { get; set; }

        [Model(7, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value1 { get; set; }

        [Model(10, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value2 { get; set; }

        [Model(13, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value3 { get; set; }

        [Model(16, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value4 { get; set; }

        [Model(19, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value5 { get; set; }

        [Model(22, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value6 { get; set; }

        [Model(25, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value7 { get; set; }

        [Model(28, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value8 { get; set; }

        /// <summary>
        /// 31 + 3 = 34, which is where PrefixPosition starts; renumbering one field means shifting
        /// every offset after it.
        /// </summary>
        [Model(31, 3, Description = "Значение скидки", Example = "15", PadType = PadType.Left, PadChar = '0')]
        public decimal Value9 { get; set; }

        [Model(34, 2, Description = "Позиция префикса", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public int PrefixPosition { get; set; }

        [Model(36, 1, Description = "Длина префикса", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public int PrefixLength { get; set; }

        [Model(37, 6, Description = "Маска префикса", Example = "771", PadType = PadType.Left, PadChar = ' ')]
        public string PrefixMask { get; set; }

        [Model(43, 2, Description = "Позиция даты", Example = "9", PadType = PadType.Left, PadChar = '0')]
        public int DatePosition { get; set; }

        [Model(45, 1, Description = "Длина даты", Example = "2", PadType = PadType.Left, PadChar = '0')]
        public int DateLength { get; set; }

        [Model(46, 2, Description = "Позиция ID дисконтной карты", Example = "17", PadType = PadType.Left, PadChar = '0')]
        public int IdPosition { get; set; }
    }
}
