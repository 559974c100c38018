using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoMapper;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.Helpers;
using DorreLor.Core.Logger;
using DorreLor.Core.Models;

namespace DorreLor.Core.Operations
{
    /// <summary>
    /// Loads a table: the data file's TRow rows become TModel records. TRow is TModel itself unless
    /// the rows are mapped, as header rows are.
    /// </summary>
    public class LoadOperation<TRow, TModel> : RegisterOperation where TModel : CommandModel
    {
        private readonly IMapper mapper;

        public LoadOperation(CommandData command, IConfiguration configuration, ILogger logger, IMapper mapper)
            : base(command, configuration, logger)
        {
            this.mapper = mapper;
        }

        /// <summary>
        /// Each record starts with its number from 1, left-padded with '0' up to the model's first
        /// field offset.
        /// </summary>
        protected override IEnumerable<string> Records()
        {
            var reader = new CsvDataReader(Path.Combine(Configuration.DataFolder, Command.FileName), Logger, mapper, Configuration);
            var rows = typeof(TRow) == typeof(TModel) ? reader.Read<TModel>() : reader.Read<TRow, TModel>();
            var width = typeof(TModel).GetModelProperties().Min(prop => prop.GetCustomAttribute<ModelAttribute>().Offset);
            return rows.Select((row, index) => (index + 1).ToString().PadLeft(width, '0') + row);
        }
    }
}
