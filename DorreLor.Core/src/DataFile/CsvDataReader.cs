/*
 * Loads a whole pipe-delimited, headerless file into a list, optionally mapping each record to
 * another type with AutoMapper. Rows that CsvHelper cannot read are logged and dropped instead of
 * aborting the load. The list is built eagerly, so the file is closed before the caller sees any
 * record.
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
    public class CsvDataReader : AbstractDataFileReader
    {
        public CsvDataReader(string fileName, ILogger logger, IMapper mapper, IConfiguration configuration) 
            : base(fileName, logger, mapper, configuration)
        {
        }

        public override IEnumerable<T> Read<T>()
        {
            bool isBadRecord;
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                // Configuration.Encoding is the inherited IConfiguration property, while new
                // Configuration() below constructs CsvHelper's own settings type; the two names
                // refer to different things.
                using (StreamReader sr = new StreamReader(fs, Configuration.Encoding))
                {
                    using (CsvReader csvReader = new CsvReader(sr, new Configuration()
                    {
                        Delimiter = "|",
                        HasHeaderRecord = false,
                        MissingFieldFound = null
                    }))
                    {
                        // These converters turn empty decimal and int columns into zero and accept
                        // either decimal separator, replacing CsvHelper's default parsing for
                        // those types.
                        csvReader.Configuration.TypeConverterCache.AddConverter<decimal>(new LorrerioDecimalConverter());
                        csvReader.Configuration.TypeConverterCache.AddConverter<int>(new LorrerioIntegerConverter());
                        isBadRecord = false;
                        // Returning false tells CsvHelper not to throw, so the flagged row is
                        // skipped and reading goes on.
                        csvReader.Configuration.ReadingExceptionOccurred = exception =>
                        {
                            isBadRecord = true;
                            Logger.Error("Ошибка при загрузке файла "+FileName);
                            Logger.Error(exception.Message??"");
                            Logger.Error($"{exception.ReadingContext.RawRow} : {exception.ReadingContext.RawRecord}");
                            return false;
                        };
                        List<T> records = new List<T>();
                        // The flag is cleared after every row, so a failure excludes only the row
                        // it occurred in; for example, if row 3 fails, rows 1, 2 and 4 are still
                        // returned.
                        while (csvReader.Read())
                        {
                            var record = csvReader.GetRecord<T>();
                            if (!isBadRecord)
                            {
                                records.Add(record);
                            }
                            isBadRecord = false;
                        }

                        return records;
                    }
                }
            }
        }

        public override IEnumerable<TDest> Read<TSource, TDest>()
        {
            // ToList forces every mapping to run here, so a mapping failure surfaces from this
            // call rather than during later enumeration.
            return Read<TSource>().Select(source => Mapper.Map<TDest>(source)).ToList();
        }
    }
}
