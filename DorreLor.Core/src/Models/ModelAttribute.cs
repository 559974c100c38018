/*
 * Attribute that records a property's place in a fixed-width record: offset, size, pad side and
 * character, a maximum length, and a description with an example. Both short constructors delegate
 * to the full one, defaulting MaxSize to the size and PadChar to a space.
 */
using System;

namespace DorreLor.Core.Models
{
    public class ModelAttribute : Attribute
    {
        /// <summary>
        /// Every setter is public, so named arguments in an attribute usage override whatever this
        /// constructor set.
        /// </summary>
        public ModelAttribute(int offset, int size, PadType padType = PadType.Right)
            : this(offset, size, padType, "", "", size, ' ')
        { }

        public ModelAttribute(int offset, int size, string description, string example = "")
            : this(offset, size, PadType.Right, description, example, size, ' ')
        { }

        public ModelAttribute(int offset, int size, PadType padType, string description, string example, int maxSize, char padChar)
        {
            Offset = offset;
            Size = size;
            Description = description;
            Example = example;
            PadType = padType;
            MaxSize = maxSize;
            PadChar = padChar;
        }

        public int Offset { get; set; }

        public int Size { get; set; }

        public string Example { get; set; }

        public string Description { get; set; }

        public PadType PadType { get; set; }

        public char PadChar { get; set; }

        public int MaxSize { get; set; }
    }
}
