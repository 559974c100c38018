using System.IO;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using DorreLor.Core;
using DorreLor.Core.Configurations;
using NLog;
using NLog.Targets;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DorreLor.Tests
{
    /// <summary>
    /// The program's container, its folders in a new temporary folder and its log kept in memory.
    /// </summary>
    public class LoaderHost
    {
        public LoaderHost()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Container = BootStrapper.BuildContainer();
            var root = Directory.CreateTempSubdirectory().FullName;
            Configuration = (JsonConfiguration)Container.Resolve<IConfiguration>();
            Configuration.CommandFolder = Directory.CreateDirectory(Path.Combine(root, "commands")).FullName;
            Configuration.DataFolder = Directory.CreateDirectory(Path.Combine(root, "data")).FullName;
            Configuration.MoveProcessedFilesFolder = Directory.CreateDirectory(Path.Combine(root, "processed")).FullName;
            LogManager.Setup().LoadConfiguration(c => c.ForLogger().WriteTo(Log));
        }

        public IContainer Container { get; }

        public JsonConfiguration Configuration { get; }

        public MemoryTarget Log { get; } = new MemoryTarget { Layout = "${message}" };

        public string Command(string name, string line)
        {
            var fileName = Path.Combine(Configuration.CommandFolder, name);
            File.WriteAllText(fileName, line);
            return fileName;
        }

        public Task Run() => Container.Resolve<ILoader>().Execute(null);
    }
}
