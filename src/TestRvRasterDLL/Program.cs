using System;
using System.Windows.Forms;
using RvRasterDLL;

namespace TestRvRasterDLL
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // voids the need for other boilerplate code, such as Application.EnableVisualStyles
            ApplicationConfiguration.Initialize();
            // Runs the message loop on this STA thread until MainForm closes.
            Application.Run(new MainForm());

        }
    }
}
