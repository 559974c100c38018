/*
 * Lays out a role record in positions 7 through 44: a code, a name and a sixteen-character rights
 * string.
 */
namespace DorreLor.Core.Models
{
    public class RoleCommandModel : CommandModel
    {

        /// <summary>
        /// Has no Model attribute, so GetModelProperties leaves it out of the layout.
        /// </summary>
        public string Operation { get; set; }

        [Model(7, 2, Description = "Код", Example = "1", PadType = PadType.Left, PadChar = '0')]
        public string Code { get; set; }

        [Model(9, 20, Description = "Наименование", Example = "ФИО", PadType = PadType.Right, PadChar = ' ')]
        public string Name { get; set; }

        [Model(29, 16, Description = "Права", Example = "")]
        public string Rights { get; set; }
    }
}
