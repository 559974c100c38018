/*
 * Parses a client-card line of a receipt report: an 18-character card number and a three-digit
 * discount in tenths, so "150" gives a Percent of 15.
 */
namespace DorreLor.Core.Models
{
    public class ReceiptReportClientCardModel : CommandModel
    {
        public ReceiptReportClientCardModel(string response)
        {
            FromString(response);
        }

        [Model(4, 18, Description = "Номер карточки")]
        public string CardNumer { get; set; }

        [Model(22, 3, Description = "% скидки")]
        public string PercentSource { get; set; }

        public decimal Percent => decimal.Parse(PercentSource) / 10m;
    }
}
