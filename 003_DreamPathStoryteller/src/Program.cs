using System;
using System.Windows.Forms;
using DreamPath_Common;

namespace DreamPath_Storyteller
{
    internal static class Program
    {
        /// <summary>
        ///   The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            //Force UI styles
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //Handle unhandled
            Application.ThreadException += ExceptionReport.Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException +=
                ExceptionReport.CurrentDomain_UnhandledException;

            //Initiate main form
            //import the book if opened externally
            if (args.GetLength(0) == 0)
            {
                Application.Run(new MainMenu());
            }
            else
            {
                // Only the first argument is used as the book to import. Any others are ignored.
                Application.Run(new MainMenu(args[0]));
            }
        }
    }
}
