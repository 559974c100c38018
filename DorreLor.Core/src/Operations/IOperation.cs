/*
 * A unit of work that a cashier processor awaits before starting the next.
 */
using System.Threading.Tasks;

namespace DorreLor.Core.Operations
{
    public interface IOperation
    {
        Task Execute();
    }
}
