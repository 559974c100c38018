/*
 * An empty class; unlike the other command models, it does not derive from CommandModel.
 */
namespace DorreLor.Core.Models
{
    public class StatusCommandModel
    {
    }
}
