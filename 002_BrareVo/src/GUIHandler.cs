using System.Windows.Forms;

namespace BrareVo
{
    /// <summary>
    /// Applies the theme settings to the dialogs
    /// </summary>
    internal static class GUIHandler
    {
        /// <summary>
        /// Colours the form with the theme's background and its input controls with the theme's
        /// control colour
        /// </summary>
        public static void UpdateControlsTheming(Form form)
        {
            form.BackColor = Properties.Settings.Default.ThemeColorBackround;
            UpdateControlsTheming(form.Controls);
            // Mono enables the windows a modal dialog disabled only when the dialog closes, so a
            // dialog that ends by hiding is closed too.
            form.VisibleChanged += delegate { if (!form.Visible && form.Modal) form.Close(); };
        }

        private static void UpdateControlsTheming(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is TextBoxBase || control is ListBox || control is ComboBox || control is ListView || control is NumericUpDown)
                    control.BackColor = Properties.Settings.Default.ThemeColorControls;
                UpdateControlsTheming(control.Controls);
            }
        }
    }
}
