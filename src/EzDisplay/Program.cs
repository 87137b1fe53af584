/*
 * Starts the program: visual styles and GDI+ text rendering are set before any window exists, then
 * FormMain runs in the message loop until it closes.
 */
using System;
using System.Windows.Forms;
using Utility;

namespace EzDisplay
{
    static class Program
    {
        public static EzRegistry myRegistry;
        public static string myLanguage;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
