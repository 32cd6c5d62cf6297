using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs code that shows modal windows, and answers each one as the user would.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs the action; every modal window it opens is given to answer (default: closed) and
        /// its caption is returned in order.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    timer.Stop();
                    captions.Add(form.Text);
                    if (answer != null) answer(form);
                    else form.Close();
                    timer.Start();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }
    }
}
