/*
 * Enables visual styles and turns off GDI+ compatible text rendering before Program creates
 * MainForm, which is required because this setting must be made before any window exists.
 */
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
        }
    }
}
