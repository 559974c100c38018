/*
 * Reads only the first record of a pipe-delimited, headerless command file into a CommandData and
 * ignores any further lines.
 */
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

namespace DorreLor.Core.DataFile
{
    public class CommandFileReader : ICommandFileReader
    {
        public CommandData ReadData(string fileName)
        {
            // With MissingFieldFound set to null, a short line does not throw; absent trailing
            // columns leave their properties unset.
            var configuration = new Configuration()
            {
                Delimiter = "|",
                HasHeaderRecord = false,
                MissingFieldFound = null
            };

            using (StreamReader sr = File.OpenText(fileName))
            {
                CsvReader reader = new CsvReader(sr,configuration);
                reader.Read();
                return reader.GetRecord<CommandData>();
            }
        }
    }
}
