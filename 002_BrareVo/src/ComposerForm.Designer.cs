using System.Drawing;

namespace BrareVo {
    
    
    /// <summary>
    ///ComposerForm 的類別宣告。
    ///</summary>
    /// 
    public partial class ComposerForm : System.Windows.Forms.Form {
        
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        private static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, System.IntPtr lParam);
        
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Panel panel1;
        
        private RibbonStyle.TabPageSwitcher tabPageSwitcher1;
        
        private RibbonStyle.TabStrip tabStrip1;
        
        private RibbonStyle.TabStripPage tsBook;
        
        private RibbonStyle.TabStripPage tsPage;
        
        private RibbonStyle.TabPanel panelSettings;
        
        private RibbonStyle.TabPanel panelActions;
        
        private RibbonStyle.TabPanel panelPaths;
        
        private RibbonStyle.TabPanel panelText;
        
        private RibbonStyle.RibbonButton btnTextBold;
        
        private System.Windows.Forms.ComboBox cbFontName;
        
        private System.Windows.Forms.ComboBox cbFontSize;
        
        private RibbonStyle.RibbonButton btnTextUndo;
        
        private RibbonStyle.RibbonButton btnTextRedo;
        
        private RibbonStyle.RibbonButton btnTextAlignLeft;
        
        private RibbonStyle.RibbonButton btnTextAlignRight;
        
        private RibbonStyle.RibbonButton btnTextAlignCenter;
        
        private RibbonStyle.RibbonButton btnTextItalic;
        
        private RibbonStyle.RibbonButton btnTextUnderline;
        
        private RibbonStyle.RibbonButton btnTextStrikeout;
        
        private RibbonStyle.RibbonButton btnTextFontColor;
        
        private RibbonStyle.RibbonButton btnTextCopy;
        
        private RibbonStyle.RibbonButton btnTextPaste;
        
        private RibbonStyle.RibbonButton btnTextCut;
        
        private RibbonStyle.RibbonButton btnTextInsertVariable;
        
        private RibbonStyle.RibbonButton btnAddPath;
        
        private RibbonStyle.RibbonButton btnAddRulePath;
        
        private RibbonStyle.RibbonButton btnAddOpenPath;
        
        private RibbonStyle.RibbonButton btnRemovePath;
        
        private RibbonStyle.RibbonButton btnEditPath;
        
        private RibbonStyle.RibbonButton btnPathDown;
        
        private RibbonStyle.RibbonButton btnPathUp;
        
        private RibbonStyle.RibbonButton ribbonButton21;
        
        private RibbonStyle.RibbonButton btnItemAction;
        
        private RibbonStyle.RibbonButton btnRemoveAction;
        
        private RibbonStyle.RibbonButton btnEditAction;
        
        private RibbonStyle.RibbonButton btnChangeVariable;
        
        private RibbonStyle.RibbonButton btnActionDown;
        
        private RibbonStyle.RibbonButton btnActionUp;
        
        private RibbonStyle.RibbonButton btnOpen;
        
        private RibbonStyle.RibbonButton btnExport;
        
        private RibbonStyle.RibbonButton btnSave;
        
        private RibbonStyle.RibbonButton btnNewBook;
        
        private System.Windows.Forms.ListBox lstCustomVariables;
        
        private System.Windows.Forms.ListBox lstPages;
        
        private System.Windows.Forms.ListBox lstActions;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
        
        private XPControlLib.XPHeaderControl xpHeaderControl1;
        
        private XPControlLib.XPHeaderControl xpHeaderControl2;
        
        private XPControlLib.XPHeaderControl xpHeaderControl6;
        
        private XPControlLib.XPHeaderControl xpHeaderControl5;
        
        private System.Windows.Forms.ListBox lstItems;
        
        private BraneTec.Book MyBook = new BraneTec.Book(30);
        
        private System.Windows.Forms.ContextMenuStrip popupMenu;
        
        private RibbonStyle.RibbonButton btnHelp;
        
        private RibbonStyle.RibbonButton btnAbout;
        
        private RibbonStyle.RibbonButton btnProperties;
        
        private System.Windows.Forms.TableLayoutPanel tableLayoutCenter;
        
        private XPControlLib.XPHeaderControl xpHeaderControl4;
        
        private System.Windows.Forms.ListBox lstPaths;
        
        private XPControlLib.XPHeaderControl xpHeaderControl3;
        
        private Design.Editor editor1;
        
        private System.Windows.Forms.ToolTip toolTip;
        
        private RibbonStyle.RibbonButton btnTextInsertDynamicText;
        
        private RibbonStyle.RibbonButton btnDynamicTextAction;
        
        private RibbonStyle.RibbonButton btnSettings;
        
        private RibbonStyle.RibbonButton btnSaveOptionsAction;
        
        private RibbonStyle.RibbonButton btnExporterPhrasersConfig;

        private string PopupMenuOwner;

        private RibbonStyle.TabStripPage tabStripPage1;
        private RibbonStyle.Tab tab1;
        private RibbonStyle.TabPanel tabPanel2;
        private RibbonStyle.TabPanel tabPanel1;
        private RibbonStyle.TabPanel panelVariables;
        private RibbonStyle.RibbonButton btnEditVariable;
        private RibbonStyle.RibbonButton btnRemoveVariable;
        private RibbonStyle.RibbonButton btnAddVariable;
        private RibbonStyle.TabPanel panelItems;
        private RibbonStyle.RibbonButton btnEditItem;
        private RibbonStyle.RibbonButton btnRemoveItem;
        private RibbonStyle.RibbonButton btnAddItem;
        private RibbonStyle.RibbonButton btnRunBook;
        private RibbonStyle.TabPanel tabPanel3;
        private RibbonStyle.RibbonButton btnPageName;
        private RibbonStyle.Tab tabBook;
        private RibbonStyle.Tab tabPage;
        private RibbonStyle.Tab tabGlobal;

        public ComposerForm () {
            //
            //Windows Form 設計項 Support:
            //
            this.InitializeComponent();
            this.SecondPhaseConstructor();
            this.UpdateControlsLocalization();
            this.UpdateControlsTheming();
            this.InitializeControls();
        }

        public ComposerForm (string Path) {
            //
            //Windows Form 設計項 Support:
            //
            this.InitializeComponent();
            this.InitializeControls();
            this.SecondPhaseConstructor();
            this.UpdateControlsLocalization();
            this.UpdateControlsTheming();
            MyBook.ComposerDeserialization(out this.MyBook, Path);
            // A book of a version that is not supported was reported; a new book is shown instead.
            if (MyBook == null)
                MyBook = new BraneTec.Book(30);
            this.editor1.TextAction(MyBook.RTLText ? "RTL" : "LTR");
            MyBook.FillItemsInListBox(this.lstItems);
            MyBook.FillVariablesInListBox(this.lstCustomVariables);
            MyBook.FillPagesIn(this.lstPages, false);
            MyBook.CurrentPage.FillPathsInListBox(this.lstPaths);
            MyBook.CurrentPage.FillActionsInListBox(this.lstActions);
            this.editor1.BodyHtml = MyBook.CurrentPage.Display;
            this.lstPages.SelectedIndex = MyBook.CurrentPage.Index;
        }

        private void SecondPhaseConstructor () {
            this.editor1.SecondPhaseEditorConstructor();
            BrareVo.Properties.Settings.Default.IsFirstTime = false;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Properties.Settings.Default.Language, true);//真正開始改變語言設定
            this.WindowState = Properties.Settings.Default.WindowState;
        }

        public void UpdateControlsLocalization () {
            //
            //xp headers
            //
            this.xpHeaderControl1.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl1;
            this.xpHeaderControl2.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl2;
            this.xpHeaderControl3.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl3;
            this.xpHeaderControl4.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl4;
            this.xpHeaderControl5.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl5;
            this.xpHeaderControl6.HeaderText = BrareVo.Localization.Forms.lanMainForm.xpHeaderControl6;
            //
            //Tab controls
            //
            this.tabBook.Text = BrareVo.Localization.Forms.lanMainForm.tabBook;
            this.tabPage.Text = BrareVo.Localization.Forms.lanMainForm.tabPage;
            this.panelActions.Caption = BrareVo.Localization.Forms.lanMainForm.panelActions;
            this.panelItems.Caption = BrareVo.Localization.Forms.lanMainForm.panelItems;
            this.panelPaths.Caption = BrareVo.Localization.Forms.lanMainForm.panelPaths;
            this.panelSettings.Caption = BrareVo.Localization.Forms.lanMainForm.panelSettings;
            this.panelText.Caption = BrareVo.Localization.Forms.lanMainForm.panelText;
            this.panelVariables.Caption = BrareVo.Localization.Forms.lanMainForm.panelVariables;
            //
            //Button Labels
            //
            this.btnAbout.Text = BrareVo.Localization.Forms.lanMainForm.btnAbout;
            this.btnAddItem.Text = BrareVo.Localization.Forms.lanMainForm.btnAddItem;
            this.btnAddOpenPath.Text = BrareVo.Localization.Forms.lanMainForm.btnAddOpenPath;
            this.btnAddPath.Text = BrareVo.Localization.Forms.lanMainForm.btnAddPath;
            this.btnAddRulePath.Text = BrareVo.Localization.Forms.lanMainForm.btnAddRulePath;
            this.btnAddVariable.Text = BrareVo.Localization.Forms.lanMainForm.btnAddVariable;
            this.btnChangeVariable.Text = BrareVo.Localization.Forms.lanMainForm.btnChangeVariable;
            this.btnDynamicTextAction.Text = BrareVo.Localization.Forms.lanMainForm.btnDynamicTextAction;
            this.btnEditItem.Text = BrareVo.Localization.Forms.lanMainForm.btnEditItem;
            this.btnEditVariable.Text = BrareVo.Localization.Forms.lanMainForm.btnEditVariable;
            this.btnExport.Text = BrareVo.Localization.Forms.lanMainForm.btnExport;
            this.btnRunBook.Text = Localization.Forms.lanMainForm.btnRunBook;
            this.btnSettings.Text = BrareVo.Localization.Forms.lanMainForm.btnPreference;
            this.btnItemAction.Text = BrareVo.Localization.Forms.lanMainForm.btnItemAction;
            this.btnNewBook.Text = BrareVo.Localization.Forms.lanMainForm.btnNewBook;
            this.btnOpen.Text = BrareVo.Localization.Forms.lanMainForm.btnOpen;
            this.btnPageName.Text = BrareVo.Localization.Forms.lanMainForm.btnPageName;
            this.btnProperties.Text = BrareVo.Localization.Forms.lanMainForm.btnProperties;
            this.btnRemoveItem.Text = BrareVo.Localization.Forms.lanMainForm.btnRemoveItem;
            this.btnRemoveVariable.Text = BrareVo.Localization.Forms.lanMainForm.btnRemoveVariable;
            this.btnSave.Text = BrareVo.Localization.Forms.lanMainForm.btnSave;
            //
            //ToolTip Labels
            //
                //book group
                this.toolTip.SetToolTip(this.btnNewBook, BrareVo.Localization.Forms.lanMainForm.toolTipNewBook);
                this.toolTip.SetToolTip(this.btnOpen, BrareVo.Localization.Forms.lanMainForm.toolTipOpen);
                this.toolTip.SetToolTip(this.btnSave, BrareVo.Localization.Forms.lanMainForm.toolTipSave);
                this.toolTip.SetToolTip(this.btnExport, BrareVo.Localization.Forms.lanMainForm.toolTipExport);
                this.toolTip.SetToolTip(this.btnRunBook, BrareVo.Localization.Forms.lanMainForm.toolTipRunBook);
                this.toolTip.SetToolTip(this.btnProperties, BrareVo.Localization.Forms.lanMainForm.toolTipProperties);
                this.toolTip.SetToolTip(this.btnPageName, BrareVo.Localization.Forms.lanMainForm.toolTipPageName);
                this.toolTip.SetToolTip(this.btnAbout, BrareVo.Localization.Forms.lanMainForm.toolTipAbout);
                this.toolTip.SetToolTip(this.btnSettings, BrareVo.Localization.Forms.lanMainForm.toolTipPreference);
                this.toolTip.SetToolTip(this.btnHelp, BrareVo.Localization.Forms.lanMainForm.toolTipHelp);

                //items and variables group
                this.toolTip.SetToolTip(this.btnAddItem, BrareVo.Localization.Forms.lanMainForm.toolTipAddItem);
                this.toolTip.SetToolTip(this.btnRemoveItem, BrareVo.Localization.Forms.lanMainForm.toolRemoveItem);
                this.toolTip.SetToolTip(this.btnEditItem, BrareVo.Localization.Forms.lanMainForm.toolTipEditItem);
                this.toolTip.SetToolTip(this.btnAddVariable, BrareVo.Localization.Forms.lanMainForm.toolAddVar);
                this.toolTip.SetToolTip(this.btnRemoveVariable, BrareVo.Localization.Forms.lanMainForm.toolTipRemoveVar);
                this.toolTip.SetToolTip(this.btnEditVariable, BrareVo.Localization.Forms.lanMainForm.toolTipEditVar);

                //text group
                this.toolTip.SetToolTip(this.btnTextBold, BrareVo.Localization.Forms.lanMainForm.toolTipTextBold);
                this.toolTip.SetToolTip(this.btnTextItalic, BrareVo.Localization.Forms.lanMainForm.toolTipTextItalic);
                this.toolTip.SetToolTip(this.btnTextUnderline, BrareVo.Localization.Forms.lanMainForm.toolTipTextUnderline);
                this.toolTip.SetToolTip(this.btnTextStrikeout, BrareVo.Localization.Forms.lanMainForm.toolTipTextStrikeThrough);
                this.toolTip.SetToolTip(this.btnTextFontColor, BrareVo.Localization.Forms.lanMainForm.toolTipTextColor);
                this.toolTip.SetToolTip(this.btnTextCut, BrareVo.Localization.Forms.lanMainForm.toolTipTextCut);
                this.toolTip.SetToolTip(this.btnTextCopy, BrareVo.Localization.Forms.lanMainForm.toolTipTextCopy);
                this.toolTip.SetToolTip(this.btnTextPaste, BrareVo.Localization.Forms.lanMainForm.toolTipTextPaste);
                this.toolTip.SetToolTip(this.btnTextAlignLeft, BrareVo.Localization.Forms.lanMainForm.toolTipTextAlignLeft);
                this.toolTip.SetToolTip(this.btnTextAlignRight, BrareVo.Localization.Forms.lanMainForm.toolTipTextAlignRight);
                this.toolTip.SetToolTip(this.btnTextAlignCenter, BrareVo.Localization.Forms.lanMainForm.toolTipTextAlignCenter);
                this.toolTip.SetToolTip(this.btnTextInsertVariable, BrareVo.Localization.Forms.lanMainForm.toolTipTextMarkVar);
                this.toolTip.SetToolTip(this.btnTextInsertDynamicText, BrareVo.Localization.Forms.lanMainForm.toolTipTextDynamicText);
                this.toolTip.SetToolTip(this.btnTextUndo, BrareVo.Localization.Forms.lanMainForm.toolTipTextUndo);
                this.toolTip.SetToolTip(this.btnTextRedo, BrareVo.Localization.Forms.lanMainForm.toolTipTextRedo);
                this.toolTip.SetToolTip(this.cbFontSize, BrareVo.Localization.Forms.lanMainForm.toolTipTextFontSize);
                this.toolTip.SetToolTip(this.cbFontName, BrareVo.Localization.Forms.lanMainForm.toolTipTextFontName);

                //paths group
                this.toolTip.SetToolTip(this.btnAddPath, BrareVo.Localization.Forms.lanMainForm.toolTipPath);
                this.toolTip.SetToolTip(this.btnAddRulePath, BrareVo.Localization.Forms.lanMainForm.toolTipRulePath);
                this.toolTip.SetToolTip(this.btnAddOpenPath, BrareVo.Localization.Forms.lanMainForm.toolTipOpenPath);
                this.toolTip.SetToolTip(this.btnRemovePath, BrareVo.Localization.Forms.lanMainForm.toolTipRemovePath);
                this.toolTip.SetToolTip(this.btnEditPath, BrareVo.Localization.Forms.lanMainForm.toolTipEditPath);
                this.toolTip.SetToolTip(this.btnPathUp, BrareVo.Localization.Forms.lanMainForm.toolTipMovePathUp);
                this.toolTip.SetToolTip(this.btnPathDown, BrareVo.Localization.Forms.lanMainForm.toolTipMovePathDown);

                //actions
                this.toolTip.SetToolTip(this.btnItemAction, BrareVo.Localization.Forms.lanMainForm.toolTipItemAction);
                this.toolTip.SetToolTip(this.btnChangeVariable, BrareVo.Localization.Forms.lanMainForm.toolTipVarAction);
                this.toolTip.SetToolTip(this.btnDynamicTextAction, BrareVo.Localization.Forms.lanMainForm.toolTipDynamicTextAction);
                this.toolTip.SetToolTip(this.btnEditAction, BrareVo.Localization.Forms.lanMainForm.toolTipEditAction);
                this.toolTip.SetToolTip(this.btnRemoveAction, BrareVo.Localization.Forms.lanMainForm.toolTipRemoveAction);
                this.toolTip.SetToolTip(this.btnActionUp, BrareVo.Localization.Forms.lanMainForm.toolTipMoveActionUp);
                this.toolTip.SetToolTip(this.btnActionDown, BrareVo.Localization.Forms.lanMainForm.toolTipMoveActionDown);

                System.Windows.Forms.RightToLeft rtl;
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "he") { rtl = System.Windows.Forms.RightToLeft.Yes; } else { rtl = System.Windows.Forms.RightToLeft.No; }
                this.lstActions.RightToLeft = rtl;
                this.lstCustomVariables.RightToLeft = rtl;
                this.lstPages.RightToLeft = rtl;
                this.lstPaths.RightToLeft = rtl;
                this.lstItems.RightToLeft = rtl;
        }

        public void UpdateControlsTheming () {
            this.SetStyle(BrareVo.Properties.Settings.Default.ThemeName);
                //headers
                this.xpHeaderControl1.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;
                this.xpHeaderControl2.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;
                this.xpHeaderControl3.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;
                this.xpHeaderControl4.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;
                this.xpHeaderControl5.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;
                this.xpHeaderControl6.BackgroundGradientColor1 = BrareVo.Properties.Settings.Default.ThemeColorHeaders;

                //control backgrounds
                this.lstPages.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
                this.lstActions.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
                this.editor1.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
                this.lstPaths.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
                this.lstItems.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
                this.lstCustomVariables.BackColor = BrareVo.Properties.Settings.Default.ThemeColorControls;
        }

        public void InitializeControls () {
            this.MyBook.FillPagesIn(this.lstPages, false);
                this.lstItems.Items.Clear();
                this.lstActions.Items.Clear();
                this.lstPaths.Items.Clear();
                this.lstCustomVariables.Items.Clear();
            this.editor1.BodyHtml = this.MyBook[0].Display;
            this.lstPages.SelectedIndex = 0;
        }

        public void MoveTo (string RelationType, int Page, int Place) {
            switch (RelationType) {
                case "Action":
                    this.lstPages.SelectedIndex = Page;
                    this.lstActions.SelectedIndex = Place;
                    break;
                case "Path":
                    this.lstPages.SelectedIndex = Page;
                    this.lstPaths.SelectedIndex = Place;
                    break;
                case "Item":
                    this.lstItems.SelectedIndex = Place;
                    break;
            }
        }

        public void SetStyle (string Name) {
            System.Drawing.Color HaloColor = System.Drawing.Color.White;
            switch (Name) {
                case "Dark":
                    this.BackColor = System.Drawing.Color.FromArgb(88, 77, 69);
                    HaloColor = Color.FromArgb(200, 200, 200);
                    this.SetBase(87, 61, 53, HaloColor);
                    break;
                case "Nature":
                    this.BackColor = System.Drawing.Color.FromArgb(78, 127, 52);
                    HaloColor = Color.FromArgb(254, 209, 94);
                    this.SetBase(73, 118, 46, HaloColor);
                    break;
                case "Dawn":
                    this.BackColor = System.Drawing.Color.FromArgb(177, 108, 45);
                    this.SetBase(172, 99, 39, Color.FromArgb(254, 209, 94));
                    break;
                case "Corn":
                    this.BackColor = System.Drawing.Color.FromArgb(230, 193, 106);
                    this.SetBase(225, 184, 100, Color.FromArgb(191, 219, 255));
                    break;
                case "Chocolate":
                    this.BackColor = System.Drawing.Color.FromArgb(87, 54, 34);
                    this.SetBase(82, 45, 28, Color.FromArgb(232, 80, 90));
                    break;
                case "Navy":
                    this.BackColor = System.Drawing.Color.FromArgb(88, 121, 169);
                    this.SetBase(84, 112, 163, Color.FromArgb(254, 209, 94));
                    break;
                case "Ice":
                    this.BackColor = System.Drawing.Color.FromArgb(235, 243, 236);
                    this.SetBase(228, 234, 230, Color.FromArgb(254, 209, 94));
                    break;
                case "Vanilla":
                    this.BackColor = System.Drawing.Color.FromArgb(233, 243, 213);
                    this.SetBase(228, 234, 207, Color.FromArgb(254, 209, 94));
                    break;
                case "Canela":
                    this.BackColor = System.Drawing.Color.FromArgb(235, 226, 197);
                    this.SetBase(228, 217, 191, Color.FromArgb(254, 209, 94));
                    break;
                case "Cake":
                    this.BackColor = System.Drawing.Color.FromArgb(235, 213, 197);
                    this.SetBase(228, 204, 198, Color.FromArgb(254, 209, 94));
                    break;
                default:
                    this.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
                    this.SetBase(215, 227, 242, Color.FromArgb(254, 209, 94));
                    break;
            }
        }

        public void SetBase (int R, int G, int B, System.Drawing.Color HaloColor) {
            this.SuspendLayout();
            foreach (System.Windows.Forms.Control SelectedControl in this.panel1.Controls) {
                if (typeof(RibbonStyle.TabStrip) == SelectedControl.GetType()) {
                        ((RibbonStyle.TabStripProfessionalRenderer)((RibbonStyle.TabStrip)SelectedControl).Renderer).HaloColor = HaloColor;
                        ((RibbonStyle.TabStripProfessionalRenderer)((RibbonStyle.TabStrip)SelectedControl).Renderer).BaseColor = System.Drawing.Color.FromArgb(R + 4, G + 3, B + 3);
                        for (int n = 0; n < ((RibbonStyle.TabStrip)SelectedControl).Items.Count; n++) {
                            RibbonStyle.Tab TabItem = (RibbonStyle.Tab)((RibbonStyle.TabStrip)SelectedControl).Items[n];
                            if (System.Drawing.Color.FromArgb(R, G, B).GetBrightness() < 0.5) {
                                try {
                                    TabItem.ForeColor = System.Drawing.Color.FromArgb(R + 76, G + 71, B + 66);
                                } catch {
                                    TabItem.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
                                }
                            } else {
                                try {
                                    TabItem.ForeColor = System.Drawing.Color.FromArgb(R - 96, G - 91, B - 86);
                                } catch {
                                    TabItem.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
                                }
                            }
                        }
                        SelectedControl.BackColor = System.Drawing.Color.FromArgb(R - 24, G - 8, B + 12);
                }
                if (typeof(RibbonStyle.TabPageSwitcher) == SelectedControl.GetType()) {
                    SelectedControl.BackColor = System.Drawing.Color.FromArgb(R - 24, G - 8, B + 12);

                    foreach (System.Windows.Forms.Control SelectedSubControl in SelectedControl.Controls) {
                        if (typeof(RibbonStyle.TabStripPage) == SelectedSubControl.GetType()) {
                            ((RibbonStyle.RibbonPanel)SelectedSubControl).BaseColor = System.Drawing.Color.FromArgb(R, G, B);
                            ((RibbonStyle.RibbonPanel)SelectedSubControl).BaseColorOn = System.Drawing.Color.FromArgb(R, G, B);
                            foreach (System.Windows.Forms.Control SelectedSubSubControl in SelectedSubControl.Controls) {
                                if (typeof(RibbonStyle.TabPanel) == SelectedSubSubControl.GetType()) {
                                    if (System.Drawing.Color.FromArgb(R, G, B).GetBrightness() < 0.5) {
                                        try {
                                            SelectedSubSubControl.ForeColor = System.Drawing.Color.FromArgb(R + 76, G + 71, B + 66);
                                        } catch {
                                            SelectedSubSubControl.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
                                        }
                                    } else {
                                        try {
                                            SelectedSubSubControl.ForeColor = System.Drawing.Color.FromArgb(R - 96, G - 91, B - 86);
                                        } catch {
                                            SelectedSubSubControl.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
                                        }
                                    }
                                    ((RibbonStyle.TabPanel)SelectedSubSubControl).BaseColor = System.Drawing.Color.FromArgb(R, G, B);
                                    ((RibbonStyle.TabPanel)SelectedSubSubControl).BaseColorOn = System.Drawing.Color.FromArgb(R + 16, G + 11, B + 6);

                                    foreach (System.Windows.Forms.Control SelectedButton in SelectedSubSubControl.Controls) {
                                        if (typeof(RibbonStyle.RibbonButton) == SelectedButton.GetType()) {
                                            RibbonStyle.RibbonButton Button = (RibbonStyle.RibbonButton)SelectedButton;
                                            if (System.Drawing.Color.FromArgb(R, G, B).GetBrightness() < 0.5) {
                                                try {
                                                    Button.ForeColor = System.Drawing.Color.FromArgb(R + 76, G + 71, B + 66);
                                                } catch {
                                                    Button.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
                                                }
                                            } else {
                                                try {
                                                    Button.ForeColor = System.Drawing.Color.FromArgb(R - 96, G - 91, B - 86);
                                                } catch {
                                                    Button.ForeColor = System.Drawing.Color.FromArgb(10, 10, 10);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.ResumeLayout(false);
        }
    }
}
