/*
 * Lays out an operator record in positions 7 through 54: code, name, password and role, followed
 * by a sixteen-position reserved field.
 */
namespace DorreLor.Core.Models
{
    public class OperatorCommandModel : CommandModel
    {
        [Model(7, 2, Description = "Код", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public string Code { get; set; }

        [Model(9, 20, Description = "Имя", Example = "ФИО", PadType = PadType.Right, PadChar = ' ')]
        public string Name { get; set; }

        [Model(29, 8, Description = "Пароль", Example = "*****", PadType = PadType.Right, PadChar = ' ')]
        public string Password { get; set; }

        [Model(37, 2, Description = "Роль", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public string Role { get; set; }

        /// <summary>
        /// Read-only and always empty; the attribute's PadChar '0' is the only content it
        /// specifies.
        /// </summary>
        [Model(39, 16, Description = "RESERVED", Example = "", PadType = PadType.Right, PadChar = '0')]
        public string Reserved => "";
    }
}
