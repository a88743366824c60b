/*
 * Sets up logging and global exception handlers, moves saved settings forward, applies the saved
 * culture, then runs the main form until it closes. The four handlers share one filter: an
 * exception whose Source is System.IO.Ports, or whose stack trace mentions SerialStream or
 * EventLoopRunner, is logged at Device level and goes no further. The UI and domain handlers also
 * log other exceptions and show them in a dialog.
 */
using DataLink_.Utils;

namespace DataLink_
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Initialize centralized logging
            LogService.Initialize();
            LogService.Info(LogCategory.System, "DataLink+ application starting - Version: " + Application.ProductVersion);

            ApplicationConfiguration.Initialize();
            // CatchException sends UI-thread exceptions to ThreadException instead of ending the
            // app, and the mode must be set before any window exists.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // FirstChanceException fires for every thrown exception, even ones caught later, so
            // this handler only logs and never changes control flow.
            AppDomain.CurrentDomain.FirstChanceException += CurrentDomain_FirstChanceException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

            // Upgrade Settings to handle version changes, once: on the first start of a version
            // UpgradeRequired still has its default true.
            try
            {
                // Failures here are swallowed so startup always continues with whatever settings
                // are available.
                if (DataLink_.Properties.Settings.Default.UpgradeRequired)
                {
                    DataLink_.Properties.Settings.Default.Upgrade();
                    DataLink_.Properties.Settings.Default.UpgradeRequired = false;
                    DataLink_.Properties.Settings.Default.Save();
                }
            }
            catch { }

            // Apply saved culture settings
            LogService.Info(LogCategory.System, "Applying saved culture settings");
            // Runs after Upgrade so the culture is read from the carried-over settings, and before
            // Form1 is constructed.
            CultureManager.ApplySavedCulture();

            LogService.Info(LogCategory.UI, "Creating main form");
            // Blocks until the main form closes; the exit log and Shutdown only run after that.
            Application.Run(new Form1());

            LogService.Info(LogCategory.System, "DataLink+ application exiting");
            LogService.Shutdown();
        }

        private static void CurrentDomain_FirstChanceException(object? sender, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e)
        {
            // Log serial port related NullReferenceExceptions
            if (e.Exception is NullReferenceException)
            {
                if ((e.Exception.StackTrace?.Contains("SerialStream") == true) ||
                    (e.Exception.StackTrace?.Contains("EventLoopRunner") == true) ||
                    e.Exception.Source == "System.IO.Ports")
                {
                    LogService.Debug(LogCategory.Device, $"FirstChanceException caught (SerialPort): {e.Exception.Message}");
                }
            }
        }

        private static void TaskScheduler_UnobservedTaskException(object? sender, System.Threading.Tasks.UnobservedTaskExceptionEventArgs e)
        {
            // Only the inner exception is tested; unobserved exceptions that do not match are
            // neither logged nor marked.
            if (e.Exception?.InnerException?.Source == "System.IO.Ports" ||
                e.Exception?.InnerException?.StackTrace?.Contains("SerialStream") == true)
            {
                // Marking the exception observed stops the runtime from escalating it.
                e.SetObserved();
                LogService.Warning(LogCategory.Device, $"UnobservedTaskException caught (SerialPort): {e.Exception?.Message ?? "Unknown"}");
            }
        }

        private static void Application_ThreadException(object? sender, ThreadExceptionEventArgs e)
        {
            // Filter out Serial Port NullReferenceExceptions or other known noise to prevent false alarms
            if (e.Exception.Source == "System.IO.Ports" ||
                e.Exception.StackTrace?.Contains("SerialStream") == true ||
                e.Exception.StackTrace?.Contains("EventLoopRunner") == true)
            {
                LogService.Warning(LogCategory.Device, $"ThreadException caught (SerialPort): {e.Exception.Message}");
                // Returning here skips the dialog; with CatchException mode the app keeps running
                // in both branches.
                return;
            }

            LogService.Error(LogCategory.System, "Unhandled thread exception", e.Exception);
            MessageBox.Show($"An error occurred: {e.Exception.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            // A thrown object that is not an Exception is ignored entirely.
            if (exception != null)
            {
                if (exception.Source == "System.IO.Ports" ||
                    exception.StackTrace?.Contains("SerialStream") == true ||
                    exception.StackTrace?.Contains("EventLoopRunner") == true)
                {
                    LogService.Warning(LogCategory.Device, $"UnhandledException caught (SerialPort): {exception.Message}");
                    // Returning does not keep the process alive; it only suppresses the dialog.
                    return;
                }

                LogService.Fatal(LogCategory.System, "Fatal unhandled exception", exception);
                MessageBox.Show($"A fatal error occurred: {exception.Message}", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
