using System.IO;
using System.Threading.Tasks;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.Logger;
using Quartz;

namespace DorreLor.Core
{
    public class Loader : ILoader
    {
        private readonly ILogger logger;
        private readonly IConfiguration configuration;
        private readonly ICommandFileReader commandFileReader;

        public Loader(ILogger logger, IConfiguration configuration, ICommandFileReader commandFileReader)
        {
            this.logger = logger;
            this.configuration = configuration;
            this.commandFileReader = commandFileReader;
        }

        public Task Execute(IJobExecutionContext context)
        {
            foreach (var fileName in Directory.GetFiles(configuration.CommandFolder))
            {
                var command = commandFileReader.ReadData(fileName);
                command.CommandFilename = fileName;
                logger.Info(command.ToString());
            }
            return Task.CompletedTask;
        }
    }
}
