/*
 * Sends each log call to three places: Serilog's debug and daily-file sinks, an in-memory queue of
 * formatted lines, and the LogWritten event. Initialize configures Serilog once and creates the
 * log folder under the local application data directory. Before Initialize runs, Serilog's default
 * logger discards entries, but they still reach the history and the event. A single lock guards
 * both the initialization flag and the history queue. Shutdown flushes and closes the sinks.
 */
using Serilog;
using Serilog.Events;

namespace DataLink_.Utils {
    /// <summary>
    /// The enum name, not its number, is what appears in the [Category] field of both the file and
    /// the history lines.
    /// </summary>
    public enum LogCategory {
        System = 0,
        UI = 1,
        Device = 2,
        Data = 3,
        Chart = 4,
        File = 5
    }

    public static class LogService {
        private static bool _isInitialized = false;
        private static readonly object _lock = new object();
        private static readonly Queue<string> _logHistory = new Queue<string>();
        /// <summary>
        /// This is the cap on the history queue; once it is reached, each new line drops the
        /// oldest.
        /// </summary>
        private static int _maxHistorySize = 5000;

        /// <summary>
        /// Handlers are invoked synchronously on the thread that logs, outside the lock, with a
        /// null sender. An exception thrown by a handler propagates to the caller of the log
        /// method.
        /// </summary>
        public static event EventHandler<LogEventArgs>? LogWritten;

        public enum LogLevel {
            Debug = 0,
            Info = 1,
            Warning = 2,
            Error = 3,
            Fatal = 4
        }

        public class LogEventArgs : EventArgs {
            public DateTime Timestamp { get; set; }
            public LogLevel Level { get; set; }
            public LogCategory Category { get; set; }
            public string Message { get; set; }
            public Exception? Exception { get; set; }

            public LogEventArgs(DateTime timestamp, LogLevel level, LogCategory category, string message, Exception? exception = null) {
                Timestamp = timestamp;
                Level = level;
                Category = category;
                Message = message;
                Exception = exception;
            }

            /// <summary>
            /// For example, a warning renders as "14:03:07 [WRN] [System] Update check failed:
            /// timeout". An attached exception adds an indented second line with only its message.
            /// </summary>
            public override string ToString() {
                string levelStr = Level switch {
                    LogLevel.Debug => "DBG",
                    LogLevel.Info => "INF",
                    LogLevel.Warning => "WRN",
                    LogLevel.Error => "ERR",
                    LogLevel.Fatal => "FTL",
                    _ => "???"
                };
                
                string logEntry = $"{Timestamp:HH:mm:ss} [{levelStr}] [{Category}] {Message}";
                if (Exception != null)
                    logEntry += $"\n    Exception: {Exception.Message}";
                return logEntry;
            }
        }

        /// <summary>
        /// The result is a copy, oldest line first, so callers can enumerate it while logging
        /// continues.
        /// </summary>
        public static string[] GetLogHistory() {
            lock (_lock) {
                return _logHistory.ToArray();
            }
        }

        public static void Initialize() {
            lock (_lock) {
                // Repeated calls do nothing once a configuration has succeeded.
                if (_isInitialized) return;

                try {
                    string logDirectory = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                        "DataLink+",
                        "Logs"
                    );

                    if (!Directory.Exists(logDirectory)) {
                        Directory.CreateDirectory(logDirectory);
                    }

                    // Daily rolling inserts the date before the extension. A file that passes 10
                    // MB within a day rolls to a numbered sibling, and only the newest 30 files
                    // are kept.
                    string logFilePath = Path.Combine(logDirectory, "DataLink_.log");

                    // MinimumLevel.Debug lets every level through. The "System" category is the
                    // default, and each call's ForContext overrides it.
                    Serilog.Log.Logger = new LoggerConfiguration()
                        .MinimumLevel.Debug()
                        .WriteTo.Debug(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] [{Category}] {Message:lj}{NewLine}{Exception}")
                        .WriteTo.File(
                            logFilePath,
                            outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{Level:u3}] [{Category}] {Message:lj}{NewLine}{Exception}",rollingInterval: RollingInterval.Day,rollOnFileSizeLimit: true,retainedFileCountLimit: 30,fileSizeLimitBytes: 10 * 1024 * 1024)
                        .Enrich.WithProperty("Category", "System")
                        .CreateLogger();

                    _isInitialized = true;
                    // These Info calls take _lock again on the same thread. Monitor locks are
                    // re-entrant, so this does not deadlock.
                    Info(LogCategory.System, "Logging system initialized");
                    Info(LogCategory.System, $"Log files location: {logDirectory}");
                }
                catch (Exception) {
                    // Non propagate and continue normally
                }
            }
        }

        /// <summary>
        /// CloseAndFlush resets Serilog to a silent logger. Because _isInitialized stays true,
        /// later calls reach only the history and the event, and Initialize will not reconfigure
        /// the sinks.
        /// </summary>
        public static void Shutdown() {
            Info(LogCategory.System, "Logging system shutting down");
            Serilog.Log.CloseAndFlush();
        }

        private static void AddToHistory(LogEventArgs logEvent) {
            lock (_lock) {
                _logHistory.Enqueue(logEvent.ToString());
                // The loop drops the oldest lines until the count is back at the cap; for example,
                // the 5001st entry removes the first one.
                while (_logHistory.Count > _maxHistorySize)
                    _logHistory.Dequeue();
            }
        }

        public static void Debug(LogCategory category, string message) {
            // The message is passed to Serilog as a message template, so text in braces is read as
            // a property placeholder.
            Serilog.Log.ForContext("Category", category.ToString()).Debug(message);
            // The history timestamp is taken separately from Serilog's own timestamp, so the two
            // can differ slightly.
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Debug, category, message);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Info(LogCategory category, string message) {
            Serilog.Log.ForContext("Category", category.ToString()).Information(message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Info, category, message);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Warning(LogCategory category, string message) {
            Serilog.Log.ForContext("Category", category.ToString()).Warning(message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Warning, category, message);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Error(LogCategory category, string message) {
            Serilog.Log.ForContext("Category", category.ToString()).Error(message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Error, category, message);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Error(LogCategory category, string message, Exception ex) {
            // Serilog receives the exception itself, so the file shows it in full through
            // {Exception}, while the history line shows only its message.
            Serilog.Log.ForContext("Category", category.ToString()).Error(ex, message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Error, category, message, ex);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Fatal(LogCategory category, string message) {
            Serilog.Log.ForContext("Category", category.ToString()).Fatal(message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Fatal, category, message);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }

        public static void Fatal(LogCategory category, string message, Exception ex) {
            Serilog.Log.ForContext("Category", category.ToString()).Fatal(ex, message);
            var logEvent = new LogEventArgs(DateTime.Now, LogLevel.Fatal, category, message, ex);
            AddToHistory(logEvent);
            LogWritten?.Invoke(null, logEvent);
        }
    }
}
