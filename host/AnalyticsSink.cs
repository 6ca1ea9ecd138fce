// Part of the start program (see Program.cs): the client's analytics send their events over HTTP to hosts the code
// names. The start points those settings at this listener on 127.0.0.1, which prints each event and answers it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Analytics;

namespace Host
{
    /// <summary>
    /// Takes the analytics events on this machine: prints the request line of each and answers 200 OK.
    /// </summary>
    internal static class AnalyticsSink
    {
        /// <summary>
        /// Starts listening and points the analytics' settings here.
        /// </summary>
        public static void Start()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://127.0.0.1:" + ((IPEndPoint) listener.LocalEndpoint).Port + "/";
            DorneroAnalyticsStrategy.Domain = address + "aop/";
            JalmeRenAnalyticsStrategy.Domain = address + "event.php?";
            new Thread(() =>
            {
                while (true)
                {
                    using (var client = listener.AcceptTcpClient())
                    {
                        Answer(client.GetStream());
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private static void Answer(Stream stream)
        {
            try
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine();
                var length = 0;
                string header;
                while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                {
                    if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    {
                        length = int.Parse(header.Substring("Content-Length:".Length).Trim());
                    }
                }
                reader.Read(new char[length], 0, length);
                Console.WriteLine("[start] analytics event: " + requestLine);
                var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                stream.Write(answer, 0, answer.Length);
            }
            catch (IOException)
            {
            }
        }
    }
}
