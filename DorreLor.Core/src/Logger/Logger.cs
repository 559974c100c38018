using System;
using NLog;

namespace DorreLor.Core.Logger
{
    /// <summary>
    /// All messages go to the single NLog logger named "lorrerio", which is shared by every
    /// instance.
    /// </summary>
    public class Logger : ILogger
    {
        private static readonly NLog.Logger logger = LogManager.GetLogger("lorrerio");

        public void Debug(string message)
        {
            logger.Debug(message);
        }

        public void Trace(string message)
        {
            logger.Trace(message);
        }

        public void Info(string message)
        {
            logger.Info(message);
        }

        public void Error(Exception exception)
        {
            logger.Error(exception);
        }

        public void Error(string message)
        {
            logger.Error(message);
        }

        public void Warning(string message)
        {
            logger.Warn(message);
        }
    }
}
