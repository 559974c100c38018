/*
 * Runs a report command through a LoaderHost and checks the CSV it writes, one line per payment
 * type with its summed amount and document count.
 */
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace DorreLor.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// A final document line: dated, with payment slots of type (2), register type (2) and amount (10).
        /// </summary>
        private static string Final(string date, string slots) => "F000001S00100000000010000000001" + date + "001 0000000000" + slots;

        [Fact]
        public async Task ReportSumsEachPaymentTypeOverTheDocumentsInRange()
        {
            var host = new LoaderHost();
            host.Command("a.cmd", $"5|127.0.0.1|{host.Port}|report|202612010000|202612022359|report.csv");
            // Only the first two finals fall in the range: the third is one minute past its end,
            // and the P, C and X lines add nothing.
            var received = host.Answer(
                "P001" + "0001".PadRight(18) + "A0" + "0000001000" + "0000008990" + "0000008990",
                "C001" + "7710000001".PadRight(18) + "050",
                Final("202612010000", "0101" + "0000010000" + "0303" + "0000002000"),
                "X this line is of no kind",
                Final("202612022359", "0404" + "0000005000" + "0404" + "0000002550"),
                Final("202612030000", "0303" + "0000099900"));
            await host.Run();

            Assert.Equal(new[] { "report" }, await received);
            // Amounts are in hundredths: 10000 gives 100, 2000 gives 20, and the two type-4 slots
            // 5000 and 2550 give 75.5, counted once because they share one document.
            Assert.Equal(new[] { "1|Card|100|1", "2|Check|0|0", "3|Cash|20|1", "4|Certificate|75.5|1", "5|ClientAccount|0|0",
                "6|Credit|0|0", "7|Transfer|0|0" }, File.ReadAllLines(Path.Combine(host.Configuration.DataFolder, "report.csv")));
        }
    }
}
