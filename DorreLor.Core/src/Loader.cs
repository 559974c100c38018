/*
 * Each run scans the command folder once, makes an operation from every readable file, queues it
 * on the processor of that file's cashier, then starts every processor that got work and waits for
 * all of them. Cashiers run side by side, and each cashier's operations run in turn. A file that
 * can't be read, names an unknown command, or belongs to a busy cashier is left in the folder for
 * a later run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.DataFile.DtoModels;
using DorreLor.Core.Logger;
using DorreLor.Core.Models;
using DorreLor.Core.Operations;
using DorreLor.Core.Processor;
using DorreLor.Core.ResponseParsers;
using Quartz;

namespace DorreLor.Core
{
    /// <summary>
    /// Runs every command file of the command folder on its cashier's processor. The processors are
    /// kept from run to run, and the files of a cashier whose processor is still busy wait.
    /// </summary>
    public class Loader : ILoader
    {
        private readonly ILogger logger;
        private readonly IConfiguration configuration;
        private readonly ICommandFileReader commandFileReader;
        private readonly IMapper mapper;
        private readonly IResponseParser responseParser;
        /// <summary>
        /// Keyed by cashier id and kept for the life of this Loader, so a processor still working
        /// from an earlier run is found again and reports IsBusy.
        /// </summary>
        private readonly ConcurrentDictionary<string, IProcessor> processors = new ConcurrentDictionary<string, IProcessor>();

        public Loader(ILogger logger, IConfiguration configuration, ICommandFileReader commandFileReader, IMapper mapper,
            IResponseParser responseParser)
        {
            this.logger = logger;
            this.configuration = configuration;
            this.commandFileReader = commandFileReader;
            this.mapper = mapper;
            this.responseParser = responseParser;
        }

        /// <summary>
        /// The job context is never read, so callers may pass null.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            // A set, so a processor that gets several files in this run is started only once.
            var working = new HashSet<IProcessor>();
            foreach (var fileName in Directory.GetFiles(configuration.CommandFolder))
            {
                try
                {
                    var command = commandFileReader.ReadData(fileName);
                    // The operation needs the file name so it can move or delete this file when it
                    // finishes.
                    command.CommandFilename = fileName;
                    logger.Info(command.ToString());
                    var processor = processors.GetOrAdd(command.CashierId, id => new CashierProcessor(id, logger));
                    if (processor.IsBusy)
                    {
                        logger.Info($"Cashier {processor.Id} is busy, {fileName} waits");
                        continue;
                    }
                    // Files of one cashier are queued in the order the folder listing returns
                    // them.
                    processor.Add(CreateOperation(command));
                    working.Add(processor);
                }
                catch (Exception exception)
                {
                    logger.Error(exception);
                }
            }
            // Operation failures are caught inside each processor, so this await ends once every
            // started queue has drained.
            await Task.WhenAll(working.Select(processor => processor.Execute()));
        }

        /// <summary>
        /// Picks the operation for the command word: table words become loads, status sends only
        /// the word, and report reads receipts back.
        /// </summary>
        private IOperation CreateOperation(CommandData command)
        {
            switch (command.Command)
            {
                case "plu": return Load<PluCommandModel, PluCommandModel>(command);
                case "operators": return Load<OperatorCommandModel, OperatorCommandModel>(command);
                case "roles": return Load<RoleCommandModel, RoleCommandModel>(command);
                case "discounts": return Load<DiscountsModel, DiscountsModel>(command);
                case "cards": return Load<DiscountCardCommandModel, DiscountCardCommandModel>(command);
                // Header rows are read as DescModel and mapped to TextHeaderCommandModel records.
                case "header": return Load<DescModel, TextHeaderCommandModel>(command);
                case "footer": return Load<TextFooterCommandModel, TextFooterCommandModel>(command);
                case "status": return new RegisterOperation(command, configuration, logger);
                case "report": return new ReportOperation(command, configuration, logger, mapper, responseParser);
                // Nothing is queued yet when this throws, so the loop's catch logs it and the file
                // stays in the folder.
                default: throw new NotSupportedException($"Unknown command {command.Command} in {command.CommandFilename}");
            }
        }

        private IOperation Load<TRow, TModel>(CommandData command) where TModel : CommandModel
        {
            return new LoadOperation<TRow, TModel>(command, configuration, logger, mapper);
        }
    }
}
