namespace DorreLor.Core.Operations
{
    public interface IOperation
    {
    }
}
