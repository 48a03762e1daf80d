using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PddZhuli.Tests
{
    // the tests' stand-in servers: each on the address the settings name, answering from its own thread until its listener
    // is closed
    static class StandIn
    {
        // a copy of a data folder beside the tests (data, platform), for one test's stand-in to change
        public static string CopyData(string data)
        {
            string dataDir = Path.Combine(Path.GetTempPath(), data + "-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(dataDir, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            return dataDir;
        }

        public static HttpListener Start(string prefix, Action<HttpListener> serve)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() => serve(listener)) { IsBackground = true }.Start();
            return listener;
        }
    }
}
