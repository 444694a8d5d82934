using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using PMC.Handlers;
using PMC.Properties;
using Xunit;

// The program's settings and EWebsite are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Folders
    {
        /// <summary>
        /// Points the websites, settings and log at a new empty folder, and starts a new EWebsite
        /// on it.
        /// </summary>
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pmc-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            Settings.Default.RelativePaths = false;
            Settings.Default.WebsiteFolder = dir + "Websites/";
            Settings.Default.SettingsFolder = dir + "Settings/";
            Settings.Default.LogFile = dir + "log.txt";
            NewEWebsite();
            return dir;
        }

        /// <summary>
        /// A new EWebsite, as at the program's start, reading the websites folder again.
        /// </summary>
        public static void NewEWebsite()
        {
            typeof(EWebsite).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>
        /// Runs the stub server on a free port of 127.0.0.1 and gives its address.
        /// </summary>
        public static Uri Stub(params string[] args)
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new Thread(() => StubServer.Program.Main(new[] { port.ToString() }.Concat(args).ToArray())) { IsBackground = true }.Start();
            var root = new Uri("http://127.0.0.1:" + port + "/");
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new WebClient().DownloadString(new Uri(root, "feeds/rss"));
                    break;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            return root;
        }
    }
}
