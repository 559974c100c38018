/*
 * Settings that steer the loader: the folders for command files, data files and processed files,
 * what happens to a command file after it runs, the run schedule, and the text encoding.
 */
using System.Text;

namespace DorreLor.Core.Configurations
{
    public interface IConfiguration
    {
        string CommandFolder { get; }

        string DataFolder { get; }

        CompleteStrategy CompleteStrategy { get; }

        string MoveProcessedFilesFolder { get; }

        string CronSchedule { get; }

        /// <summary>
        /// Minutes between runs when CronSchedule is empty.
        /// </summary>
        int RecurrenceInterval { get; }

        Encoding Encoding { get; }
    }
}
