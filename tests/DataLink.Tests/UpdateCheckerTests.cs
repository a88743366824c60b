/*
 * The update check against a version endpoint of the test's own on 127.0.0.1, set through the
 * VersionEndpoint setting as the start script sets it; only the paths that show no dialog.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using DataLink_.Utils;

namespace DataLink_.Tests
{
    public class UpdateCheckerTests
    {
        private static readonly string ProgramVersion =
            typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()!.InformationalVersion;

        /// <summary>
        /// Runs the check against an endpoint that answers with the body given, or against a free
        /// port where nothing listens when the body is null, and returns the log lines it wrote.
        /// </summary>
        private static string[] Check(string? body)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            if (body != null)
            {
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                listener.BeginGetContext(result =>
                {
                    var context = listener.EndGetContext(result);
                    byte[] bytes = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/api/datalink/version" ? body : "");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }, null);
            }
            Properties.Settings.Default["VersionEndpoint"] = $"http://127.0.0.1:{port}/api/datalink/version";

            var lines = new List<string>();
            EventHandler<LogService.LogEventArgs> handler = (s, e) => lines.Add(e.ToString());
            LogService.LogWritten += handler;
            try
            {
                UpdateChecker.CheckForUpdatesAsync().Wait();
            }
            finally
            {
                LogService.LogWritten -= handler;
            }
            return lines.ToArray();
        }

        [Fact]
        public void SameVersionIsUpToDate()
        {
            string[] lines = Check($"{{\"version\": \"{ProgramVersion}\", \"downloadUrl\": \"http://127.0.0.1/datalink.zip\"}}");

            Assert.EndsWith($"Current version: {ProgramVersion}, Remote version: {ProgramVersion}", lines[1]);
            Assert.EndsWith("[INF] [System] Software is up to date", lines.Last());
        }

        [Theory]
        [InlineData("{\"downloadUrl\": \"http://127.0.0.1/datalink.zip\"}", "[WRN] [System] Update check returned empty or invalid response")]
        [InlineData("{\"version\": \"five\"}", "[WRN] [System] Update check failed: ")]
        [InlineData(null, "[WRN] [System] Update check failed: ")]
        public void UnreadableRepliesAndMissingServersOnlyLogAWarning(string? body, string warning)
        {
            string[] lines = Check(body);

            Assert.Contains(warning, lines.Last());
            Assert.DoesNotContain(lines, l => l.Contains("New version available"));
        }
    }
}
