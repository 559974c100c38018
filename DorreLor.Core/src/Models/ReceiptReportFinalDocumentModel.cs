/*
 * Parses the final-document line of a receipt report into raw string fields and exposes typed
 * values computed on each read. Money fields are in hundredths, so Total, the four amounts and
 * Change divide by 100. Up to four payment slots each pair a type code with an amount. Totals per
 * kind, such as Cash and Card, scan the four slots by reflection and add every slot whose code
 * matches.
 */
using System;
using DorreLor.Core.Helpers;

namespace DorreLor.Core.Models
{
    public class ReceiptReportFinalDocumentModel : CommandModel
    {
        /// <summary>
        /// The typed properties parse their source strings on every access, so a malformed or empty
        /// source throws only when its typed property is read.
        /// </summary>
        public ReceiptReportFinalDocumentModel(string response)
        {
            FromString(response);
        }

        [Model(7, 1, Description = "Тип документа")]
        public string DocumentType { get; set; }

        [Model(8, 3, Description = "Количество позиций в документе")]
        public string CountSource { get; set; }
        public int Count => int.Parse(CountSource);

        [Model(11, 10, Description = "Внутренний номер документа")]
        public string InternalDocNumer { get; set; }

        [Model(21, 10, Description = "Сквозной номер документа")]
        public string DocNumer { get; set; }

        [Model(31, 8, Description = "Дата документа")]
        public string DateSource { get; set; }

        [Model(39, 4, Description = "Время документа")]
        public string TimeSource { get; set; }

        /// <summary>
        /// Joins the eight-character date and four-character time into one twelve-character string
        /// before converting it.
        /// </summary>
        public DateTime DocumentDate => (DateSource + TimeSource).ToDate();

        [Model(43, 1, Description = "Оператор")]
        public string Operator { get; set; }

        /// <summary>
        /// Maps the first character to its digit value plus one, so "0" gives 1 and "3" gives 4; an
        /// empty string gives 0.
        /// </summary>
        public int OperatorId => Operator.Length > 0 ? (Operator[0] - '0') + 1 : 0;

        [Model(44, 2, Description = "Номер КСА")]
        public string ErcShopNum { get; set; }

        [Model(46, 1, Description = "Номер КСА")]
        public string CharSign { get; set; }

        [Model(47, 10, Description = "Сумма документа")]
        public string TotalSource { get; set; }
        /// <summary>
        /// Example: "0000012345" gives 123.45.
        /// </summary>
        public decimal Total => decimal.Parse(TotalSource) / 100m;


        [Model(57, 2, Description = "Тип оплаты")]
        public string PaymentType1 { get; set; }

        [Model(59, 2, Description = "Тип оплаты в кассе")]
        public string PaymentTypeDb1 { get; set; }

        [Model(61, 10, Description = "Тип оплаты в кассе")]
        public string AmountSource1 { get; set; }

        public decimal Amount1 => decimal.Parse(AmountSource1) / 100m;

        [Model(71, 2, Description = "Тип оплаты")]
        public string PaymentType2 { get; set; }

        [Model(73, 2, Description = "Тип оплаты в кассе")]
        public string PaymentTypeDb2 { get; set; }

        [Model(75, 10, Description = "Тип оплаты в кассе")]
        public string AmountSource2 { get; set; }

        public decimal Amount2 => decimal.Parse(AmountSource2) / 100m;

        [Model(85, 2, Description = "Тип оплаты")]
        public string PaymentType3 { get; set; }

        [Model(87, 2, Description = "Тип оплаты в кассе")]
        public string PaymentTypeDb3 { get; set; }

        [Model(89, 10, Description = "Тип оплаты в кассе")]
        public string AmountSource3 { get; set; }

        public decimal Amount3 => decimal.Parse(AmountSource3) / 100m;

        [Model(99, 2, Description = "Тип оплаты")]
        public string PaymentType4 { get; set; }

        [Model(101, 2, Description = "Тип оплаты в кассе")]
        public string PaymentTypeDb4 { get; set; }

        [Model(103, 10, Description = "Тип оплаты в кассе")]
        public string AmountSource4 { get; set; }

        public decimal Amount4 => decimal.Parse(AmountSource4) / 100m;

        /// <summary>
        /// Starts at 123, not 113: the fourth slot ends at 103 + 10 = 113, and positions 113 to 122
        /// have no property.
        /// </summary>
        [Model(123, 10, Description = "Сдача")]
        public string ChangeSource { get; set; }

        public decimal Change => decimal.Parse(ChangeSource) / 100m;

        public decimal Card => GetAmountByType(PaymentType.Card);
        public decimal Check => GetAmountByType(PaymentType.Check);
        public decimal Cash => GetAmountByType(PaymentType.Cash);
        public decimal Certificate => GetAmountByType(PaymentType.Certificate);
        public decimal ClientAccount => GetAmountByType(PaymentType.ClientAccount);
        public decimal Credit => GetAmountByType(PaymentType.Credit);
        public decimal Transfer => GetAmountByType(PaymentType.Transfer);

        /// <summary>
        /// Looks up properties by the names PaymentTypeDb{i} and Amount{i}, so renaming any of them
        /// makes GetProperty return null and the call throw. Example: if slots 1 and 3 carry the
        /// Cash code with amounts 10.00 and 5.50, Cash is 15.50; a kind with no matching slot gives
        /// 0.
        /// </summary>
        private decimal GetAmountByType(PaymentType paymentType)
        {
            decimal result = 0m;
            for (int i = 1; i <= 4; i++)
            {
                // Compares the PaymentTypeDb code, not PaymentType{i}, to the enum value after
                // ToInt.
                if (GetType().GetProperty($"PaymentTypeDb{i}")
                    .GetValue(this).ToString().ToInt() == (int)paymentType)
                {
                    result += (decimal)GetType().GetProperty($"Amount{i}").GetValue(this);
                }
            }
            return result;
        }
    }
}
