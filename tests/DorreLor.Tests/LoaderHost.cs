using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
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
    /// The program's container, its folders in a new temporary folder, its log kept in memory and a
    /// listener on 127.0.0.1 in the register's place.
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
            Register.Start();
        }

        public TcpListener Register { get; } = new TcpListener(IPAddress.Loopback, 0);

        public int Port => ((IPEndPoint)Register.LocalEndpoint).Port;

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

        /// <summary>
        /// Waits ten seconds at most for the loader to connect.
        /// </summary>
        public async Task<TcpClient> Accept() => await Register.AcceptTcpClientAsync(new CancellationTokenSource(10000).Token);

        /// <summary>
        /// Takes one connection: gives back the lines that arrived and answers with the lines given.
        /// </summary>
        public async Task<string[]> Answer(params string[] answer)
        {
            using (var client = await Accept())
            {
                var stream = client.GetStream();
                var text = await new StreamReader(stream, Configuration.Encoding).ReadToEndAsync();
                await stream.WriteAsync(Configuration.Encoding.GetBytes(string.Concat(answer.Select(line => line + "\r\n"))));
                return text.Split("\r\n").SkipLast(1).ToArray();
            }
        }
    }
}
