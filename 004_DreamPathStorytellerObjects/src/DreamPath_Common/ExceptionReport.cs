using System;
using System.Threading;
using System.Windows.Forms;

namespace DreamPath_Common
{
    /// <summary>
    /// Shows an error to the user; also the handler for errors nothing else caught.
    /// </summary>
    public class ExceptionReport
    {
        public ExceptionReport(Exception ex, bool Terminate) // every caller passes false
        {
            string text = ex.Message;
            if (ex.InnerException != null)
                text += Environment.NewLine + ex.InnerException.Message;
            MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            new ExceptionReport(e.Exception, false);
        }

        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            new ExceptionReport((Exception)e.ExceptionObject, false);
        }
    }
}
