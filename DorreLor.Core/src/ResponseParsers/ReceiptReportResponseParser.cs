using DorreLor.Core.Models;

namespace DorreLor.Core.ResponseParsers
{
    /// <summary>
    /// Tells a receipt report line by its first character: P an item, C a client card, F a final
    /// document; any other line is skipped.
    /// </summary>
    public class ReceiptReportResponseParser : IResponseParser
    {
        public CommandModel Parse(string response)
        {
            switch (response.Length > 0 ? response[0] : ' ')
            {
                case 'P': return new ReceiptReportRegisterPluModel(response);
                case 'C': return new ReceiptReportClientCardModel(response);
                case 'F': return new ReceiptReportFinalDocumentModel(response);
                default: return new SkipModel();
            }
        }
    }
}
