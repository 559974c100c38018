using Quartz;

namespace DorreLor.Core
{
    /// <summary>
    /// The scheduled job that runs the command files.
    /// </summary>
    public interface ILoader : IJob
    {
    }
}
