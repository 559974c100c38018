/*
 * End-to-end loader tests against an in-process listener that plays the register. They cover the
 * records sent for each command, both finishing strategies, failures that leave files in place,
 * and files held back while their cashier is busy.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DorreLor.Core.Configurations;
using Xunit;

namespace DorreLor.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// Five right-aligned zero fields of widths 10, 10, 10, 4 and 4, 38 characters in all, part
        /// of the expected discounts record.
        /// </summary>
        private static readonly string Zeros = "0".PadLeft(10) + "0".PadLeft(10) + "0".PadLeft(10) + "0".PadLeft(4) + "0".PadLeft(4);

        /// <summary>
        /// Each case is the command word, the data file content and the expected records. Every
        /// record starts with its number, padded to the model's first offset, for example "0000001"
        /// for plu and "001" for footer.
        /// </summary>
        public static TheoryData<string, string, string[]> Commands => new TheoryData<string, string, string[]>
        {
            { "plu", "0001|00000|Milk|12.5|3|A|0000|1|2|T1|2|1.5|001|-1", new[] { "0000001" + "0001".PadRight(18)
                + "00000" + "Milk".PadRight(40) + "12.5".PadLeft(10) + "A3" + "0000" + "01" + "02" + "T1".PadRight(18)
                + "02" + "1.5".PadLeft(20) + "001" + "-1" } },
            { "operators", "1|Иванов|1234|2|", new[] { "000000101" + "Иванов".PadRight(20) + "1234    " + "02" + new string('0', 16) } },
            { "roles", "add|3|Cashier|1111", new[] { "000000103" + "Cashier".PadRight(20) + "1111".PadRight(16) } },
            { "discounts", "2|1|9.9|Morning|1|20000101|20500101|000C|01000000", new[] { "0000010201" + "9.9".PadLeft(10) + "Morning".PadRight(40) + "01"
                + "20000101" + "20500101" + "000C" + "01000000" + Zeros + string.Concat(Enumerable.Repeat("0".PadLeft(10), 8))
                + string.Concat(Enumerable.Repeat("   0", 8)) } },
            { "cards", "15|10|5|0|0|0|0|0|0|0|1|3|771|9|2|17", new[] { "0001015010005" + string.Concat(Enumerable.Repeat("000", 7))
                + "013" + "   771" + "09" + "2" + "17" } },
            { "header", "Shop|1|Street 5|2|||||||Thanks|", new[] { "000001" + "Shop".PadRight(48) + "01" + "Street 5".PadRight(48)
                + "02" + string.Concat(Enumerable.Repeat("".PadRight(48) + "00", 3)) + "Thanks".PadRight(48) + "00" } },
            { "footer", "Come again\nBye", new[] { "001" + "Come again".PadRight(200), "002" + "Bye".PadRight(200) } },
            { "status", null, new string[0] },
        };

        [Theory]
        [MemberData(nameof(Commands))]
        public async Task CommandSendsItsRecordsToTheRegister(string command, string data, string[] records)
        {
            var host = new LoaderHost();
            // Written in the configured encoding so that the Cyrillic operator name arrives
            // intact; status has no data file.
            if (data != null) File.WriteAllText(Path.Combine(host.Configuration.DataFolder, "data.csv"), data, host.Configuration.Encoding);
            // The command line names cashier 5, the listener's address and port, the command word
            // and the data file.
            host.Command("a.cmd", $"5|127.0.0.1|{host.Port}|{command}|||data.csv");
            // Started before Run and awaited after it, because Run ends only once the register's
            // answer has been read.
            var received = host.Answer("OK 1");
            await host.Run();

            Assert.Equal(new[] { command }.Concat(records), await received);
            // The default Receive logs each answer line with a host:port prefix.
            Assert.Contains($"127.0.0.1:{host.Port} OK 1", host.Log.Logs);
            // Under the loaded settings the file is moved to the processed folder.
            Assert.True(File.Exists(Path.Combine(host.Configuration.MoveProcessedFilesFolder, "a.cmd")));
        }

        [Theory]
        [InlineData(CompleteStrategy.Move)]
        [InlineData(CompleteStrategy.Delete)]
        public async Task RunCommandFileIsMovedOverAnOlderOneOrDeleted(CompleteStrategy strategy)
        {
            var host = new LoaderHost();
            // Changes the shared configuration object, which this host's loader reads.
            host.Configuration.CompleteStrategy = strategy;
            var processed = Path.Combine(host.Configuration.MoveProcessedFilesFolder, "a.cmd");
            // An older processed file with the same name shows whether Move overwrites it and
            // whether Delete leaves it alone.
            File.WriteAllText(processed, "older");
            var line = $"5|127.0.0.1|{host.Port}|status|||";
            var fileName = host.Command("a.cmd", line);
            // The register answers nothing, so the loader gets an empty answer list.
            var received = host.Answer();
            await host.Run();
            await received;

            Assert.False(File.Exists(fileName));
            Assert.Equal(strategy == CompleteStrategy.Move ? line : "older", File.ReadAllText(processed));
        }

        [Fact]
        public async Task FailedCommandKeepsItsFileAndTheOthersStillRun()
        {
            var host = new LoaderHost();
            // Starting and stopping a listener yields a port with nothing behind it, so connecting
            // there fails.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            closed.Stop();
            var unreachable = host.Command("1.cmd", $"5|127.0.0.1|{((IPEndPoint)closed.LocalEndpoint).Port}|status|||");
            var noData = host.Command("2.cmd", $"5|127.0.0.1|{host.Port}|plu|||missing.csv");
            var unknown = host.Command("3.cmd", $"6|127.0.0.1|{host.Port}|nothing|||");
            var empty = host.Command("4.cmd", "");
            var good = host.Command("5.cmd", $"5|127.0.0.1|{host.Port}|status|||");
            // Only one connection is taken, the one for 5.cmd.
            var received = host.Answer();
            await host.Run();
            await received;

            Assert.All(new[] { unreachable, noData, unknown, empty }, fileName => Assert.True(File.Exists(fileName)));
            Assert.False(File.Exists(good));
            // One logged exception for each of the four failing files. Two come from cashier 5's
            // processor and two from the loader's own catch.
            Assert.Equal(4, host.Log.Logs.Count(line => line.Contains("Exception")));
        }

        [Fact]
        public async Task BusyCashiersFilesWaitForTheNextRun()
        {
            var host = new LoaderHost();
            var first = host.Command("1.cmd", $"5|127.0.0.1|{host.Port}|status|||");
            // Not awaited: the first run stays inside its operation while this test holds the
            // connection open.
            var firstRun = host.Run();
            using (var client = await host.Accept())
            {
                var reader = new StreamReader(client.GetStream());
                // Reads to the end because the loader shuts its send side after writing the
                // request.
                await reader.ReadToEndAsync();
                var second = host.Command("2.cmd", $"5|127.0.0.1|{host.Port}|status|||");
                // Cashier 5 is busy, so 1.cmd and 2.cmd are both skipped, and 1.cmd is not queued
                // a second time.
                await host.Run().WaitAsync(System.TimeSpan.FromSeconds(10));

                Assert.True(File.Exists(first));
                Assert.True(File.Exists(second));
                // Ending the empty answer lets the first operation finish and move 1.cmd, while
                // 2.cmd waits for a later run.
                client.Client.Shutdown(SocketShutdown.Send);
                await firstRun;
                Assert.False(File.Exists(first));
                Assert.True(File.Exists(second));
            }
        }
    }
}
