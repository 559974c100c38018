/*
 * Parses one item line of a receipt report into code, VAT letter, quantity precision, quantity,
 * price and discounted total, each kept as text and parsed on access.
 */
namespace DorreLor.Core.Models
{
    public class ReceiptReportRegisterPluModel : CommandModel
    {
        public ReceiptReportRegisterPluModel(string response)
        {
            FromString(response);
        }

        [Model(4, 18, Description = "Код товара")]
        public string Code { get; set; }

        [Model(22, 1, Description = "Ставка НДС")]
        public string VAT { get; set; }

        [Model(23, 1, Description = "Точность количества")]
        public string PrecisionSource { get; set; }
        public int Precision => int.Parse(PrecisionSource);

        [Model(24, 10, Description = "Количество")]
        public string QuantitySource { get; set; }
        /// <summary>
        /// Quantity is in thousandths and money in hundredths: "0000001500" gives a quantity of
        /// 1.5, while the same text as a price gives 15.00.
        /// </summary>
        public decimal Quantity => decimal.Parse(QuantitySource) / 1000m;

        [Model(34, 10, Description = "Цена")]
        public string PriceSource { get; set; }
        public decimal Price => decimal.Parse(PriceSource) / 100m;

        [Model(44, 10, Description = "Сумма с учетом скидки")]
        public string TotalSource { get; set; }
        public decimal Total => decimal.Parse(TotalSource) / 100m;
    }
}
