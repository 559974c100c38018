using System;
using System.Globalization;
using System.Linq;
using System.Text;
using DorreLor.Core.Helpers;

namespace DorreLor.Core.Models
{
    /// <summary>
    /// A fixed-width record made of the properties that carry ModelAttribute.
    /// </summary>
    public abstract class CommandModel
    {
        /// <summary>
        /// Writes the fields in offset order from the first one on. Each value is cut to MaxSize and
        /// padded to Size.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var prop in GetType().GetModelProperties()
                .OrderBy(prop => prop.GetCustomAttribute<ModelAttribute>().Offset))
            {
                var attribute = prop.GetCustomAttribute<ModelAttribute>();
                var value = Convert.ToString(prop.GetValue(this), CultureInfo.InvariantCulture) ?? "";
                value = value.Substring(0, Math.Min(value.Length, attribute.MaxSize));
                stringBuilder.Append(attribute.PadType == PadType.Left
                    ? value.PadLeft(attribute.Size, attribute.PadChar)
                    : value.PadRight(attribute.Size, attribute.PadChar));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Sets each field to its trimmed text in the line. A field past the end of the line is "".
        /// </summary>
        public void FromString(string line)
        {
            foreach (var prop in GetType().GetModelProperties())
            {
                var attribute = prop.GetCustomAttribute<ModelAttribute>();
                var start = Math.Min(attribute.Offset, line.Length);
                prop.SetValue(this, line.Substring(start, Math.Min(attribute.Size, line.Length - start)).Trim());
            }
        }
    }
}
