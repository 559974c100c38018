/*
 * A CommandModel subclass that adds no fields of its own.
 */
namespace DorreLor.Core.Models
{
    public class SkipModel : CommandModel
    {
    }
}
