/*
 * Reads a pipe-separated discounts file under a culture whose decimal separator is a comma. The
 * test checks that a row with a non-numeric number is dropped, that a blank field reads as 0, and
 * that "7.5" still reads as 7.5.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using Autofac;
using DorreLor.Core.DataFile;
using DorreLor.Core.Logger;
using DorreLor.Core.Models;
using Xunit;

namespace DorreLor.Tests
{
    public class CsvDataReaderTests
    {
        [Fact]
        public void BadRowIsSkippedAndBlankOrDottedNumbersAreRead()
        {
            var host = new LoaderHost();
            var fileName = Path.Combine(host.Configuration.DataFolder, "discounts.csv");
            // Row one has a blank type, row two a non-numeric number, and row three whole numbers
            // only.
            File.WriteAllLines(fileName, new[] { "1||7.5|Morning", "x|1|5|Bad", "3|2|7|Evening" });
            var culture = CultureInfo.CurrentCulture;
            // ru-RU uses a comma as its decimal separator, so 7.5 is read correctly only if the
            // reader ignores the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                var rows = new CsvDataReader(fileName, host.Container.Resolve<ILogger>(), null, host.Configuration)
                    .Read<DiscountsModel>().ToList();

                Assert.Equal(new[] { (1, 0, 7.5m), (3, 2, 7m) }, rows.Select(row => (row.Number, row.Type, row.Value)));
            }
            finally
            {
                // Restored so that later tests run under the original culture.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
