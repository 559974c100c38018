/*
 * Queues a cashier's operations and drains them in one awaited loop. The processor marks itself
 * busy meanwhile, so the loader leaves further files of that cashier for a later run.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using DorreLor.Core.Logger;
using DorreLor.Core.Operations;

namespace DorreLor.Core.Processor
{
    /// <summary>
    /// Runs the operations of one cashier one after another.
    /// </summary>
    public class CashierProcessor : IProcessor
    {
        private readonly ConcurrentQueue<IOperation> operations = new ConcurrentQueue<IOperation>();
        private readonly ILogger logger;

        public CashierProcessor(string id, ILogger logger)
        {
            Id = id;
            this.logger = logger;
        }

        public string Id { get; }

        public bool IsBusy { get; private set; }

        public void Add(IOperation operation)
        {
            operations.Enqueue(operation);
        }

        /// <summary>
        /// A failed operation is logged and the next one still runs.
        /// </summary>
        public async Task Execute()
        {
            IsBusy = true;
            // Operations enqueued while this loop runs are taken up by the same call.
            while (operations.TryDequeue(out var operation))
            {
                try
                {
                    // Awaiting each operation before the next means a cashier never has two
                    // register connections open at once.
                    await operation.Execute();
                }
                catch (Exception exception)
                {
                    logger.Error(exception);
                }
            }
            IsBusy = false;
        }
    }
}
