/*
 * Sets up Windows Forms process defaults and runs a one-time update check against a version
 * endpoint. ApplicationConfiguration.Initialize fixes visual styles, text rendering, DPI mode and
 * the default font. UpdateChecker.CheckForUpdatesAsync downloads a small JSON version record and
 * compares it with the running product version. If the server's version is newer, it asks the user
 * and opens the download address through the shell. Every outcome is reported through LogService,
 * and any exception is turned into a warning, so startup continues when the check fails.
 */
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;

namespace DataLink_ {
    /// <summary>
    /// Windows Forms only accepts these defaults before the first window is created, so Initialize
    /// has to run before any form is constructed.
    /// </summary>
    static class ApplicationConfiguration {
        /// <summary>
        /// Inizializza la configurazione dell'applicazione.
        /// </summary>
        public static void Initialize() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
            // Every control that doesn't set its own font inherits this one: Segoe UI at 9 points.
            Application.SetDefaultFont(new System.Drawing.Font(new System.Drawing.FontFamily("Segoe UI"), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point));
        }
    }
}

namespace DataLink_.Utils {
    /// <summary>
    /// Checks for software updates by querying the version endpoint
    /// </summary>
    internal static class UpdateChecker {
        /// <summary>
        /// A single shared client is reused for every check. A request that takes longer than 10
        /// seconds is cancelled, and the resulting exception lands in the catch below.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        
        private static string VersionEndpoint => DataLink_.Properties.Settings.Default.VersionEndpoint;
        
        private const bool TEST_MODE = false;
        
        private const string TEST_RESPONSE = "{\"version\":\"5.30.5\",\"downloadUrl\":\"https://updates.example/downloads/datalink43.zip\"}";

        /// <summary>
        /// Checks for updates asynchronously. Non-blocking call that logs results.
        /// Called during application startup.
        /// </summary>
        public static async Task CheckForUpdatesAsync() {
            try {
                LogService.Info(LogCategory.System, "Checking for software updates...");
                
                // Fetch from server
                string responseJson = await _httpClient.GetStringAsync(VersionEndpoint);
                
                // The JSON keys are matched by the JsonPropertyName attributes on VersionResponse.
                // A body that is the JSON literal null gives null, and a body without "version"
                // leaves Version empty; both take the warning branch below.
                var response = JsonSerializer.Deserialize<VersionResponse>(responseJson);
                
                // Returning here skips the comparison and the prompt, so a malformed reply never
                // shows a dialog.
                if (response == null || string.IsNullOrEmpty(response.Version)) {
                    LogService.Warning(LogCategory.System, "Update check returned empty or invalid response");
                    return;
                }

                // Compare versions using semantic versioning
                var currentVersion = new Version(Application.ProductVersion.Split('-')[0]);
                // Version accepts two to four numeric parts. Any other server string throws, and
                // the catch turns that into a logged warning.
                var serverVersion = new Version(response.Version);
                
                LogService.Info(LogCategory.System, $"Current version: {currentVersion}, Remote version: {serverVersion}");
                
                // The comparison is numeric, part by part. For example, a ProductVersion of
                // "5.30.4-rc1" loses its suffix and becomes 5.30.4, while the server's "5.30.5" is
                // greater in the build part, so the prompt appears.
                if (serverVersion > currentVersion) {
                    LogService.Info(LogCategory.System, $"New version available: {response.Version}");
                    
                    // Show update notification to user
                    var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form1));
                    // The {0} placeholder receives the server's version string. The built-in
                    // English text is used only when the Form1 resources have no entry for the
                    // current UI culture or its fallbacks.
                    string updateMessage = string.Format(
                        resources.GetString("UpdateAvailableMessage") ?? "A new version of DataLink+ ({0}) is available.\nDo you want to download it now?",
                        response.Version);
                    string updateTitle = resources.GetString("UpdateAvailableTitle") ?? "Update Available";
                    
                    // Only an explicit Yes goes on to open the download. Choosing No ends the
                    // check without logging anything further.
                    if (MessageBox.Show(
                            updateMessage,
                            updateTitle,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information) == DialogResult.Yes) {
                        
                        // Only an absolute http or https address is passed on. An empty, relative
                        // or other-scheme value is dropped without any message or log entry.
                        if (!string.IsNullOrEmpty(response.DownloadUrl)
                            && Uri.TryCreate(response.DownloadUrl, UriKind.Absolute, out var downloadUri)
                            && (downloadUri.Scheme == Uri.UriSchemeHttps || downloadUri.Scheme == Uri.UriSchemeHttp)) {
                            LogService.Info(LogCategory.System, $"User accepted update, opening: {response.DownloadUrl}");
                            // UseShellExecute lets the system's default handler open the address.
                            // Without it, Process.Start would try to run the URL as an executable.
                            Process.Start(new ProcessStartInfo {
                                FileName = response.DownloadUrl,
                                UseShellExecute = true
                            });
                        }
                    }
                } else {
                    LogService.Info(LogCategory.System, "Software is up to date");
                }
            }
            catch (Exception ex) {
                // Silently fail if network is unavailable - app should continue normally
                LogService.Warning(LogCategory.System, $"Update check failed: {ex.Message}");
            }
        }

        /// <summary>
        /// Response structure from version endpoint
        /// </summary>
        private sealed class VersionResponse {
            /// <summary>
            /// The lowercase name maps the server's "version" key onto this property.
            /// </summary>
            [System.Text.Json.Serialization.JsonPropertyName("version")]
            public string Version { get; set; } = string.Empty;

            [System.Text.Json.Serialization.JsonPropertyName("downloadUrl")]
            public string DownloadUrl { get; set; } = string.Empty;
        }
    }
}
