/*
 * Writes records to a pipe-delimited file without a header, replacing any existing content, and
 * can first map each record to a destination type with AutoMapper.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoMapper;
using CsvHelper;
using CsvHelper.Configuration;
using DorreLor.Core.Configurations;
using DorreLor.Core.Logger;

namespace DorreLor.Core.DataFile
{
    public class CsvDataWriter : AbstractDataFileWriter
    {
        public CsvDataWriter(string fileName, ILogger logger, IMapper mapper, IConfiguration configuration) 
            : base(fileName, logger, mapper, configuration)
        {
        }

        public override void Write<T>(IEnumerable<T> data)
        {
            // Because append is false, the file is created or truncated, and writing an empty
            // sequence leaves an empty file.
            using (StreamWriter sw = new StreamWriter(FileName, false, Configuration.Encoding))
                using (CsvWriter csvWriter = new CsvWriter(sw, new Configuration()
                {
                    Delimiter = "|",
                    HasHeaderRecord = false,
                    MissingFieldFound = null
                }))
                {
                    csvWriter.WriteRecords(data);
                }
        }

        

        public override void Write<TSource, TDest>(IEnumerable<TSource> data)
        {
            // The mapped list is a List<TDest>, so overload resolution picks the single-type
            // Write, whose type argument can be inferred; the two-argument overload cannot infer
            // TDest.
            Write(data.Select(source => Mapper.Map<TDest>(source)).ToList());
        }
    }
}
