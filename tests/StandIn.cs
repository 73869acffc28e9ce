using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// The forms and the stand-in's proxy setting are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Trapper.Tests
{
    /// <summary>The weather stand-in of stubs/, run once on a free port for all tests.</summary>
    static class StandIn
    {
        static readonly int Port = Start();

        public static void UseProxy()
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
        }

        /// <summary>The stand-in's data line for a city: its number, then the 13 values.</summary>
        public static string[] City(string number)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cities.txt")).Select(line => line.Split('\t')).Single(fields => fields[0] == number);
        }

        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static int Start()
        {
            int port = FreePort();
            new Thread(() => WeatherServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return port;
                }
                catch (SocketException) when (tries < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
