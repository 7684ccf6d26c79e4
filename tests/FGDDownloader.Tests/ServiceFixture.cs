/*
 * Starts the script stubs/fgd_service.py under python3 as a local service on port 50080 with a
 * fixed user and password. It waits until the service accepts TCP connections and kills the
 * process on disposal. Through the "service" collection, xUnit shares one instance among the test
 * classes in that collection and does not run them in parallel against it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace MELNEVAN.FGDDownloader.Tests
{
    /// <summary>
    /// stubs/fgd_service.py（ダウンロードサービスのスタンドイン）を起動し、テストの後に止める。
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public const string User = "fgduser";
        public const string Password = "fgdpass";
        private const int Port = 50080;

        private readonly Process process;

        public ServiceFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary folder until a parent folder holds the script.
            while (!File.Exists(Path.Combine(dir, "stubs", "fgd_service.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            process = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --user {2} --password {3} --delay 0.2",
                    Path.Combine(dir, "stubs", "fgd_service.py"), Port, User, Password))
            {
                UseShellExecute = false,
            });
            // Polls up to 100 times, 100 ms apart, so the service gets about ten seconds to come
            // up.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                    }
                    // A connection succeeds while the started process has already exited, so
                    // something else answered on the port.
                    if (process.HasExited)
                    {
                        throw new InvalidOperationException("port " + Port + " is held by another process");
                    }
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("fgd_service.py did not start");
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
