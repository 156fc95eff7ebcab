using System.Windows.Forms;

namespace TestRvRasterDLL
{
    internal static partial class ApplicationConfiguration
    {
        /// <summary>
        ///  Initializes application configuration.
        /// </summary>
        public static void Initialize()
        {
             Application.EnableVisualStyles();
             Application.SetCompatibleTextRenderingDefault(false);
             // SystemAware scales once by the primary monitor's DPI at startup. Windows do not
             // rescale when moved to a monitor with a different DPI.
             Application.SetHighDpiMode(HighDpiMode.SystemAware);
        }
    }
}
