/*
 * Checks the models' fixed-width line format: writing a PLU command puts each field at its offset,
 * cut or padded to its width, and reading a final document line trims fields and leaves those past
 * its end empty or zero.
 */
using DorreLor.Core.Models;
using Xunit;

namespace DorreLor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ToStringWritesFieldsInOffsetOrderCutAndPadded()
        {
            var plu = new PluCommandModel
            {
                Code = "0001", Name = new string('N', 40), Price = 12.01m, Precision = 1, TaxRateName = "A",
                DepartmentIndex = 5, TandemCode = "T", MeasureUnit = "2", Quantity = 1.5m, DiscountIndex = -1
            };

            // The 40-character name is cut to 33 and padded back to 40, and the price is
            // right-aligned in 10.
            Assert.Equal("0001".PadRight(18) + "00000" + new string('N', 33).PadRight(40) + "     12.01" + "A1"
                + "0000" + "05" + "00" + "T".PadRight(18) + "02" + "1.5".PadLeft(20) + "001" + "-1", plu.ToString());
        }

        [Fact]
        public void FromStringTrimsFieldsAndLeavesThosePastTheLineEmpty()
        {
            var document = new ReceiptReportFinalDocumentModel("F000001S003    12    0000000042202612131015");

            Assert.Equal("12", document.InternalDocNumer);
            Assert.Equal("0000000042", document.DocNumer);
            Assert.Equal(new System.DateTime(2026, 12, 13, 10, 15, 0), document.DocumentDate);
            // The line stops after the date, so the operator fields read as empty and zero.
            Assert.Equal("", document.Operator);
            Assert.Equal(0, document.OperatorId);
        }
    }
}
