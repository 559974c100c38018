namespace DorreLor.Core.Models
{
    /// <summary>
    /// The side of a fixed-width field that the pad characters go on.
    /// </summary>
    public enum PadType
    {
        Left,
        Right
    }
}
