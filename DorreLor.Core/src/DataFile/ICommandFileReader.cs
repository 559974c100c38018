/*
 * Turns the content of a command file into the CommandData that the loader dispatches.
 */
namespace DorreLor.Core.DataFile
{
    public interface ICommandFileReader
    {
        CommandData ReadData(string fileName);
    }
}
