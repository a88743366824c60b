/*
 * Serves the meter stand-in (stubs/Meter) with a data file written by the test, on a
 * pseudo-terminal that socat links at the given path. The test process runs with the ptymodem
 * shim in LD_PRELOAD, as the program does, so that Mono's SerialPort can open it.
 */
using System.Diagnostics;

namespace DataLink_.Tests
{
    internal sealed class Meter : IDisposable
    {
        private readonly Process _socat;
        private readonly string _data = Path.GetTempFileName();

        public Meter(string port, params string[] lines)
        {
            Port = port;
            File.WriteAllLines(_data, lines);
            string meter = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Meter.exe");
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={port} \"EXEC:mono {meter} {_data}\"") { UseShellExecute = false })!;
            var end = DateTime.Now.AddSeconds(10);
            while (!File.Exists(port) && DateTime.Now < end)
                Thread.Sleep(50);
            // Mono takes a moment to start the meter; the port buffers nothing useful before.
            Thread.Sleep(1000);
        }

        public string Port { get; }

        public void Dispose()
        {
            if (!_socat.HasExited) _socat.Kill();
            _socat.WaitForExit();
            File.Delete(Port);
            File.Delete(_data);
        }
    }
}
