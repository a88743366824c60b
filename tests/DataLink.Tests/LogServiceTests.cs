/*
 * The log: each entry reaches the history, the LogWritten event and the day's file under the local
 * application data folder; the history keeps the newest 5000 lines.
 */
using DataLink_.Utils;

namespace DataLink_.Tests
{
    public class LogServiceTests
    {
        [Fact]
        public void AnEntryReachesHistoryEventAndFile()
        {
            LogService.Initialize();
            // The Guid makes the marker unique, so it can be found in a day's file that other
            // entries also go to.
            string marker = "entry " + Guid.NewGuid();
            LogService.LogEventArgs? seen = null;
            EventHandler<LogService.LogEventArgs> handler = (s, e) => seen = e;
            LogService.LogWritten += handler;
            try
            {
                LogService.Warning(LogCategory.Data, marker);
            }
            finally
            {
                // Removing the handler in finally stops later log calls from writing to seen.
                LogService.LogWritten -= handler;
            }

            Assert.Equal(LogService.LogLevel.Warning, seen!.Level);
            Assert.Equal(LogCategory.Data, seen.Category);
            Assert.EndsWith("[WRN] [Data] " + marker, LogService.GetLogHistory().Last());
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "DataLink+", "Logs", $"DataLink_{DateTime.Now:yyyyMMdd}.log");
            // ReadWrite sharing lets the file be opened even while it may still be held open for
            // writing.
            using var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            Assert.Contains("[WRN] [Data] " + marker, reader.ReadToEnd());
        }

        [Fact]
        public void HistoryKeepsTheNewest5000LinesAndShowsExceptionMessages()
        {
            for (int i = 0; i < 5001; i++)
                LogService.Debug(LogCategory.Chart, "line " + i);
            LogService.Error(LogCategory.File, "write failed", new IOException("disk full"));

            string[] history = LogService.GetLogHistory();
            Assert.Equal(5000, history.Length);
            Assert.EndsWith("[DBG] [Chart] line 2", history[0]);
            // The exception's message follows on a new line indented by four spaces.
            Assert.EndsWith("[ERR] [File] write failed\n    Exception: disk full", history.Last());
        }
    }
}
