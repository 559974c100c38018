/*
 * Contract that converts a raw response string into a CommandModel instance.
 */
using DorreLor.Core.Models;

namespace DorreLor.Core.ResponseParsers
{
    public interface IResponseParser
    {
        CommandModel Parse(string response);
    }
}
