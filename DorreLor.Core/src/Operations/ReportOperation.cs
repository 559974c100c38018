using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.DataFile.DtoModels;
using DorreLor.Core.Helpers;
using DorreLor.Core.Logger;
using DorreLor.Core.Models;
using DorreLor.Core.ResponseParsers;

namespace DorreLor.Core.Operations
{
    /// <summary>
    /// Reads the register's receipts and writes the cashier report to the data file the command
    /// names.
    /// </summary>
    public class ReportOperation : RegisterOperation
    {
        private readonly IMapper mapper;
        private readonly IResponseParser responseParser;

        public ReportOperation(CommandData command, IConfiguration configuration, ILogger logger, IMapper mapper,
            IResponseParser responseParser)
            : base(command, configuration, logger)
        {
            this.mapper = mapper;
            this.responseParser = responseParser;
        }

        /// <summary>
        /// One row for each payment type over the final documents dated From to To, both included:
        /// the sum of the document property of the type's name, and how many documents have some.
        /// </summary>
        protected override void Receive(List<string> answer)
        {
            var from = Command.From.ToDate();
            var to = Command.To.ToDate();
            var documents = answer.Select(responseParser.Parse).OfType<ReceiptReportFinalDocumentModel>()
                .Where(document => document.DocumentDate >= from && document.DocumentDate <= to).ToList();
            var rows = Enum.GetValues<PaymentType>().Select(type =>
            {
                var amounts = documents.Select(document =>
                    (decimal)typeof(ReceiptReportFinalDocumentModel).GetProperty(type.ToString()).GetValue(document)).ToList();
                return new CashierReportCsvModel
                {
                    Code = ((int)type).ToString(),
                    Name = type.ToString(),
                    Amount = amounts.Sum(),
                    Quantity = amounts.Count(amount => amount != 0)
                };
            });
            var fileName = Path.Combine(Configuration.DataFolder, Command.FileName);
            new CsvDataWriter(fileName, Logger, mapper, Configuration).Write(rows);
            Logger.Info($"Report of {documents.Count} documents written to {fileName}");
        }
    }
}
