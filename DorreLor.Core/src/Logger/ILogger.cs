/*
 * Logging used throughout the loader; Error takes either an exception or a message.
 */
using System;

namespace DorreLor.Core.Logger
{
    public interface ILogger
    {
        void Debug(string message);

        void Trace(string message);

        void Info(string message);

        void Error(Exception exception);

        void Error(string message);

        void Warning(string message);
    }
}
