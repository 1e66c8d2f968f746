using System.Windows.Forms;

namespace Evnerix.Voice
{
    /// <summary>
    /// Bootstraps the application configuration, as .NET's generator writes it for this framework.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
