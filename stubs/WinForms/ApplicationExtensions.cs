/*
 * Stand-in for the Windows Forms members of .NET 6 and later that net48 lacks: the HighDpiMode
 * enum and Application.SetHighDpiMode and Application.SetDefaultFont, added to Application as C# 14
 * static extension members. Mono has no DPI modes and keeps its own default font, so they change
 * nothing. Compiled into the program.
 */
namespace System.Windows.Forms
{
    public enum HighDpiMode
    {
        PerMonitorV2
    }

    internal static class ApplicationExtensions
    {
        extension(Application)
        {
            public static bool SetHighDpiMode(HighDpiMode highDpiMode) => false;

            public static void SetDefaultFont(System.Drawing.Font font) { }
        }
    }
}
