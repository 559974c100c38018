/*
 * A plain record of a code, a name, an amount and a quantity, used as a CSV row shape.
 */
namespace DorreLor.Core.DataFile.DtoModels
{
    public class CashierReportCsvModel
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public decimal Amount { get; set; }

        public decimal Quantity { get; set; }

    }
}
