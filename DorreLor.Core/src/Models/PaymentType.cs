namespace DorreLor.Core.Models
{
    /// <summary>
    /// Payment codes of the register. A blank payment slot reads as 0, which is none of them.
    /// </summary>
    public enum PaymentType
    {
        Card = 1,
        Check = 2,
        Cash = 3,
        Certificate = 4,
        ClientAccount = 5,
        Credit = 6,
        Transfer = 7
    }
}
