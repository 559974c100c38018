/*
 * Contract for an identified processor that collects operations through Add and exposes
 * asynchronous Execute with busy status.
 */
using System.Threading.Tasks;
using DorreLor.Core.Operations;

namespace DorreLor.Core.Processor
{
    public interface IProcessor
    {
        string Id { get; }
        bool IsBusy { get; }

        Task Execute();

        void Add(IOperation operation);
    }
}
