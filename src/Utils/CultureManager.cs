/*
 * Applies a language to the current thread and can store it as the user's saved choice. At
 * startup, ApplySavedCulture reads the user-scoped Language setting and falls back to "en" when it
 * is blank. ApplyCulture sets both the UI and the formatting culture and copies the short date
 * pattern into clsShared. ChangeAndPersist applies a new code first and only then writes it to
 * settings.
 */
using System.Globalization;
using System.Resources;
using System.Threading;

namespace DataLink_.Utils {
    /// <summary>
    /// Gestisce il cambiamento delle lingue in DataLink+.
    /// </summary>
    internal class CultureManager {
        /// <summary>
        /// Applica l'ultima lingua salvata dall'utente per DataLink+.
        /// </summary>
        public static void ApplySavedCulture() {
            string lang = Properties.Settings.Default.Language;
            // A value made only of whitespace is also replaced by "en", not just an empty string.
            if (string.IsNullOrWhiteSpace(lang)) lang = "en";
            ApplyCulture(lang);
        }

        /// <summary>
        /// Imposta la lingua corrente e applica la formattazione standard per data e ora in DataLink+.
        /// </summary>
        /// <param name="languageCode">codice lingua in formato IETF (es. "en", "it" ...)</param>
        public static void ApplyCulture(string languageCode) {
            // An unknown code throws CultureNotFoundException. The exception is not caught here,
            // so it reaches the caller.
            CultureInfo culture = new CultureInfo(languageCode);
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            // CurrentUICulture selects which resources are used, while CurrentCulture drives
            // number and date formatting. Both change only for the calling thread.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            // For example, "it" gives "dd/MM/yyyy" and "en" gives "M/d/yyyy".
            clsShared.DateShortFormat = culture.DateTimeFormat.ShortDatePattern;
        }

        /// <summary>
        /// Imposta la lingua corrente e applica la formattazione standard per data e ora in DataLink+, 
        /// memorizzando le informazioni nella persistenza.
        /// </summary>
        /// <param name="languageCode">codice lingua in formato IETF (es. "en", "it" ...)</param>
        public static void ChangeAndPersist(string languageCode) {
            // Cambio lingua e persisto la scelta
            ApplyCulture(languageCode);
            // This runs after ApplyCulture, so an invalid code throws before it can be saved. Save
            // writes the user-scoped settings, and the next ApplySavedCulture call reads them
            // back.
            Properties.Settings.Default.Language = languageCode;
            Properties.Settings.Default.Save();
        }
    }
}
