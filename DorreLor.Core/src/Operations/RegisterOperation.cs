/*
 * Subclasses share one sequence of connect, send, read the answer, then finish the command file.
 * They change only the records sent and how the answer is handled. An exception at any step before
 * the end skips the move or delete, so the command file stays for the next run.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using DorreLor.Core.Configurations;
using DorreLor.Core.DataFile;
using DorreLor.Core.Logger;

namespace DorreLor.Core.Operations
{
    /// <summary>
    /// Sends the command word and its records to the register over one connection, then moves or
    /// deletes the command file. Used as it is for status, which sends no records.
    /// </summary>
    public class RegisterOperation : IOperation
    {
        public RegisterOperation(CommandData command, IConfiguration configuration, ILogger logger)
        {
            Command = command;
            Configuration = configuration;
            Logger = logger;
        }

        protected CommandData Command { get; }

        protected IConfiguration Configuration { get; }

        protected ILogger Logger { get; }

        public async Task Execute()
        {
            var records = Records();
            using (var client = new TcpClient())
            {
                // A Port that is not a number throws here. So does a host with no listener, and
                // either way the file is left in place.
                await client.ConnectAsync(Command.Host, int.Parse(Command.Port));
                var stream = client.GetStream();
                // Every line, the command word included, ends in CRLF; status with no records
                // sends just "status\r\n".
                var text = string.Concat(new[] { Command.Command }.Concat(records).Select(line => line + "\r\n"));
                await stream.WriteAsync(Configuration.Encoding.GetBytes(text));
                // Closing the send side tells the register the request is complete. The loop below
                // then reads until the register closes its side.
                client.Client.Shutdown(SocketShutdown.Send);
                var answer = new List<string>();
                using (var reader = new StreamReader(stream, Configuration.Encoding))
                {
                    string line;
                    while ((line = await reader.ReadLineAsync()) != null) answer.Add(line);
                }
                Receive(answer);
            }

            // The file is finished only after the whole exchange succeeded; Move overwrites a file
            // of the same name already in the processed folder.
            if (Configuration.CompleteStrategy == CompleteStrategy.Move)
            {
                File.Move(Command.CommandFilename, Path.Combine(Configuration.MoveProcessedFilesFolder,
                    Path.GetFileName(Command.CommandFilename)), true);
            }
            else
            {
                File.Delete(Command.CommandFilename);
            }
        }

        /// <summary>
        /// The empty default is what status sends after its word.
        /// </summary>
        protected virtual IEnumerable<string> Records()
        {
            return Enumerable.Empty<string>();
        }

        protected virtual void Receive(List<string> answer)
        {
            foreach (var line in answer)
            {
                Logger.Info($"{Command.Host}:{Command.Port} {line}");
            }
        }
    }
}
