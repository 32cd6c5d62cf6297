#region

using System;
using System.Windows.Forms;
using DreamPath_Common;

#endregion

namespace BrareVo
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
            // This must run before any window is created, so it comes before the splash screen.
            Application.SetCompatibleTextRenderingDefault(false);

            //Show logo
            Application.Run(new BrareVo.Logo());

            //Handle unhandled
            Application.ThreadException += ExceptionReport.Application_ThreadException;
            // The handlers are attached after the splash closes, so exceptions raised while the
            // logo shows do not reach ExceptionReport.
            AppDomain.CurrentDomain.UnhandledException +=
                ExceptionReport.CurrentDomain_UnhandledException;

            //Initiate main form
            //set file if opened externally
            if (args.GetLength(0) == 0)
            {
                Application.Run(new ComposerForm());
            }
            else
            {
                // Only the first argument is used as the file to open. Any others are ignored.
                Application.Run(new ComposerForm(args[0]));
            }
        }
    }
}
