/*
 * Starts the service by building the container, logging the version and checking the configured
 * folders. It then schedules the loader job on either a cron or a fixed-interval trigger.
 */
using Autofac;
using DorreLor.Core;
using DorreLor.Core.Configurations;
using DorreLor.Core.Logger;
using Quartz;
using System;
using System.IO;
using System.Text;

namespace DorreLor
{
    internal class Program
    {
        static void Main(string[] args)
        {
            // Registers the code-page encodings, which .NET Core lacks by default, so non-Unicode
            // encodings can be resolved later.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var container = BootStrapper.BuildContainer();
            var logger = container.Resolve<ILogger>();
            logger.Info($"Lorrerio: version {typeof(Program).Assembly.GetName().Version}");
            var scheduler = container.Resolve<IScheduler>();
            var config = container.Resolve<IConfiguration>();
            CheckFolders(config);
            scheduler.Start();

            var job = JobBuilder.Create<ILoader>().Build();

            var trigger = TriggerBuilder.Create();
            // A non-empty cron expression wins. Otherwise the job runs now and then every
            // RecurrenceInterval minutes, so 15 gives runs at minutes 0, 15, 30 and so on.
            if (!string.IsNullOrEmpty(config.CronSchedule))
            {
                trigger.WithCronSchedule(config.CronSchedule);
            }
            else
            {
                trigger.StartNow().WithSimpleSchedule(x =>
                    x.WithIntervalInMinutes(config.RecurrenceInterval).RepeatForever());
            }

            scheduler.ScheduleJob(job, trigger.Build());
            // Keeps Main from returning while the scheduler runs the job on its own threads.
            Console.ReadKey();
        }

        private static void CheckFolders(IConfiguration configuration)
        {
            if (!Directory.Exists(configuration.CommandFolder))
            {
                throw new FileNotFoundException($"Command Folder {configuration.CommandFolder} not found or un available");
            }
            if (!Directory.Exists(configuration.DataFolder))
            {
                throw new FileNotFoundException($"Data Folder {configuration.DataFolder} not found or un available");
            }
            // Moving files needs a destination folder, and CreateDirectory does nothing if it
            // already exists.
            if (configuration.CompleteStrategy == CompleteStrategy.Move)
            {
                Directory.CreateDirectory(configuration.MoveProcessedFilesFolder);
            }
        }
    }
}
