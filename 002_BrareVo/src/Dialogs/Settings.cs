/*
 * Edits and stores the user's interface language, theme and whether the window starts maximized.
 * The constructor loads the saved values into the controls through UpdateControls. Approving maps
 * the language choice to a culture, sets the current thread's UI culture, refreshes the owner's
 * text and style, writes the theme's three colors and the window state, then saves. The owner must
 * be a ComposerForm, because approving casts Owner to that type.
 */
#region

using System;
using System.Globalization;
using System.Windows.Forms;
using DreamPath_Common;
using BrareVo.Localization.Strings;
using BraneTec;
using BrareVo.Properties;

#endregion

namespace BrareVo.Dialogs
{
    /// <summary>
    ///   Dialog for choosing settings
    /// </summary>
    public partial class Settings : Form
    {
        private Book m_ComposerBook;

        /// <summary>
        ///   Creates the settings dialog
        /// </summary>
        /// <param name = "form">The parent form</param>
        /// <param name = "book">Book</param>
        public Settings(ComposerForm form, Book book)
        {
            //Initialize components GUI
            InitializeComponent();

            //Apply theme
            GUIHandler.UpdateControlsTheming(this);

            m_ComposerBook = book;
            // btnApproval_Click casts Owner back to ComposerForm for its refresh calls.
            Owner = form;

            UpdateControls();
        }

        /// <summary>
        ///   Update controls with the stored settings
        /// </summary>
        private void UpdateControls()
        {
            //Set combobox items
            if (Properties.Settings.Default.Language == "he")
                cbLanguage.SelectedIndex = 1;
            else
                cbLanguage.SelectedIndex = 0;

            //Theme
            cbTheme.Text = Properties.Settings.Default.ThemeName;

            // Any stored state other than Maximized, Minimized included, leaves the box unchecked.
            // Approving then saves it as Normal.
            if (Properties.Settings.Default.WindowState == FormWindowState.Maximized)
                ckbMax.Checked = true;
            else
                ckbMax.Checked = false;
        }

        /// <summary>
        ///   Approve selection and store it to properties
        /// </summary>
        private void btnApproval_Click(object sender, EventArgs e)
        {
            //Set language
            string language;

            // Mirrors UpdateControls: index 1 is "he". Any other index, including -1 when nothing
            // is selected, gives "en".
            switch (cbLanguage.SelectedIndex)
            {
                    //English
                case 0:
                    language = "en";
                    break;
                    //Hebrew
                case 1:
                    language = "he";
                    break;
                    //Default: English
                default:
                    language = "en";
                    break;
            }

            // The culture is changed before UpdateControlsLocalization, so the owner reloads its
            // texts under the new language.
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                new CultureInfo(language);
            //Update local
            ((ComposerForm) Owner).UpdateControlsLocalization();

            //Update theme
            ((ComposerForm) Owner).SetStyle(cbTheme.Text); //Update

            //Settings
            Properties.Settings.Default.Language = language; //Language
            // The theme is stored by its displayed name, which UpdateControls later puts back into
            // cbTheme.Text.
            Properties.Settings.Default.ThemeName = cbTheme.Text; //Theme

            #region Colors

            // Only these four names set colors. Any other text leaves the stored colors unchanged,
            // although ThemeName still records it. The colors are written before the owner's
            // UpdateControlsTheming call below.
            switch (cbTheme.Text)
            {
                // These values match the dialogs' designer colors: 228,234,207 for the form
                // background and 240,245,235 for the list.
                case "Vanilla":
                    Properties.Settings.Default.ThemeColorHeaders =
                        System.Drawing.Color.FromArgb(216, 224, 186);

                    Properties.Settings.Default.ThemeColorControls =
                        System.Drawing.Color.FromArgb(240, 245, 235);

                    Properties.Settings.Default.ThemeColorBackround =
                        System.Drawing.Color.FromArgb(228, 234, 207);
                    break;

                    //Pink
                case "Cake":
                    Properties.Settings.Default.ThemeColorHeaders =
                        System.Drawing.Color.FromArgb(208, 184, 178);

                    Properties.Settings.Default.ThemeColorControls =
                        System.Drawing.Color.FromArgb(248, 234, 235);

                    Properties.Settings.Default.ThemeColorBackround =
                        System.Drawing.Color.FromArgb(228, 204, 198);
                    break;

                    //blue
                case "Ice":
                    Properties.Settings.Default.ThemeColorHeaders =
                        System.Drawing.Color.FromArgb(208, 214, 210);

                    Properties.Settings.Default.ThemeColorControls =
                        System.Drawing.Color.FromArgb(248, 244, 250);

                    Properties.Settings.Default.ThemeColorBackround =
                        System.Drawing.Color.FromArgb(223, 229, 225);
                    break;

                    //Yello
                case "Canela":
                    Properties.Settings.Default.ThemeColorHeaders =
                        System.Drawing.Color.FromArgb(208, 197, 171);

                    Properties.Settings.Default.ThemeColorControls =
                        System.Drawing.Color.FromArgb(248, 237, 211);

                    Properties.Settings.Default.ThemeColorBackround =
                        System.Drawing.Color.FromArgb(223, 213, 186);
                    break;
            }

            //Set them to theme
            ((ComposerForm)Owner).UpdateControlsTheming();

            #endregion

            //Window state
            Properties.Settings.Default.WindowState =
                ckbMax.Checked ? FormWindowState.Maximized : FormWindowState.Normal;

            //Save settings to file
            try
            {
                // By this point the language, style and theme have already been applied to the
                // owner, so a failed save leaves them in effect for this session.
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // The failure is wrapped and reported. The return skips ClickedAdd and Hide, so
                // the dialog stays open.
                var se = new Exception("Settings can't be saved", ex);
                new ExceptionReport(se, false);
                return;
            }
            
            //Declare success
            ClickedAdd = true;
            Hide();
        }

        /// <summary>
        /// True only after a successful save, and reset by cancel.
        /// </summary>
        private bool ClickedAdd;

        /// <summary>
        ///   Cancels the dialog
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form is not hidden here. The button's DialogResult of Cancel is what ends a
            // ShowDialog call.
            ClickedAdd = false;
        }
    }
}
