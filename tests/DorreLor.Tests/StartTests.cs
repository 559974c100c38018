/*
 * Checks that the container's Quartz scheduler runs the loader job, which logs the command file it
 * reads.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using DorreLor.Core;
using Quartz;
using Xunit;

namespace DorreLor.Tests
{
    public class StartTests
    {
        [Fact]
        public async Task SchedulerFiresLoaderThatLogsCommandFiles()
        {
            var host = new LoaderHost();
            var fileName = host.Command("a.cmd", "7|127.0.0.1|1|status|||");
            var scheduler = host.Container.Resolve<IScheduler>();
            await scheduler.Start();
            await scheduler.ScheduleJob(JobBuilder.Create<ILoader>().Build(), TriggerBuilder.Create().StartNow().Build());
            var expected = $"status to 7, file to execute {fileName}";
            // The job runs on a scheduler thread, so the log is polled every 100 ms for about ten
            // seconds at most.
            for (var i = 0; i < 100 && !host.Log.Logs.Contains(expected); i++) await Task.Delay(100);
            // Passing true waits for running jobs to finish before the log is checked.
            await scheduler.Shutdown(true);
            Assert.Contains(expected, host.Log.Logs);
        }
    }
}
