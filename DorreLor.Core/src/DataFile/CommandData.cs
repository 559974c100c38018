/*
 * Holds one pipe-delimited command line as eight string fields and gives a short summary for
 * logging.
 */
namespace DorreLor.Core.DataFile
{
    public class CommandData
    {

        /// <summary>
        /// The file is read without a header, so CsvHelper fills these properties by position in
        /// declaration order; reordering them changes which column lands in which property.
        /// </summary>
        public string CashierId { get; set; }
        public string Host  { get; set; }

        public string Port  { get; set; }

        public string Command { get; set; }

        public string From  { get; set; }

        public string To  { get; set; }

        public string FileName  { get; set; }

        public string CommandFilename  { get; set; }

        public override string ToString()
        {
            return Command+ " to "+ CashierId+ ", file to execute "+ CommandFilename;
        }
    }
}
