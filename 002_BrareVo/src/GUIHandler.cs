using System.Windows.Forms;

namespace BrareVo
{
    /// <summary>
    /// Applies the theme settings to the dialogs, and fills their variable value boxes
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

        /// <summary>
        /// A switch's value box picks Off (index 0) or On (index 1); a numerical variable's box
        /// takes typed text
        /// </summary>
        public static void FillValueChoices(ComboBox box, bool isSwitch)
        {
            box.Items.Clear();
            if (isSwitch)
            {
                box.Items.Add(Localization.Strings.LocalizationStrings.Off);
                box.Items.Add(Localization.Strings.LocalizationStrings.On);
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                box.SelectedIndex = 0;
            }
            else
            {
                box.DropDownStyle = ComboBoxStyle.Simple;
                box.Text = string.Empty;
            }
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
