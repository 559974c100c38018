// Plain stand-in for a cash register, which is a device and is not rebuilt here. It listens on
// 127.0.0.1 only, prints the lines of each connection and answers them; report gets the lines of
// the journal file, read anew at each request:
//   dotnet run --project stubs/CashRegister -- <port> <journal file> [encoding]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace CashRegister
{
    internal class Program
    {
        static void Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            var encoding = Encoding.GetEncoding(args.Length > 2 ? args[2] : "utf-8");
            var records = new Dictionary<string, int>();
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine($"Cash register stand-in on 127.0.0.1:{args[0]}");
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    try
                    {
                        var stream = client.GetStream();
                        var lines = new StreamReader(stream, encoding).ReadToEnd().Split("\r\n").SkipLast(1).ToList();
                        lines.ForEach(Console.WriteLine);
                        var command = lines.FirstOrDefault();
                        IEnumerable<string> answer;
                        if (command == "status")
                        {
                            answer = records.Select(pair => $"{pair.Key} {pair.Value}");
                        }
                        else if (command == "report")
                        {
                            answer = File.ReadAllLines(args[1], encoding);
                        }
                        else
                        {
                            records[command] = records.GetValueOrDefault(command) + lines.Count - 1;
                            answer = new[] { $"OK {lines.Count - 1}" };
                        }
                        stream.Write(encoding.GetBytes(string.Concat(answer.Select(line => line + "\r\n"))));
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception.Message);
                    }
                }
            }
        }
    }
}
