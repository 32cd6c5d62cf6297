namespace BrareVo.Dialogs
{
    partial class Settings
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name = "disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.lblError = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.cbTheme = new System.Windows.Forms.ComboBox();
            this.ckbMax = new System.Windows.Forms.CheckBox();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.dividerPanel2.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.AccessibleDescription = null;
            this.lblError.AccessibleName = null;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.ForeColor = System.Drawing.Color.Coral;
            this.lblError.Name = "lblError";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnApproval
            // 
            this.btnApproval.AccessibleDescription = null;
            this.btnApproval.AccessibleName = null;
            resources.ApplyResources(this.btnApproval, "btnApproval");
            this.btnApproval.BackgroundImage = null;
            this.btnApproval.Name = "btnApproval";
            this.btnApproval.UseVisualStyleBackColor = true;
            this.btnApproval.Click += new System.EventHandler(this.btnApproval_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dividerPanel2
            // 
            this.dividerPanel2.AccessibleDescription = null;
            this.dividerPanel2.AccessibleName = null;
            resources.ApplyResources(this.dividerPanel2, "dividerPanel2");
            this.dividerPanel2.BackColor = System.Drawing.Color.Transparent;
            this.dividerPanel2.BackgroundImage = null;
            this.dividerPanel2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.dividerPanel2.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.dividerPanel2.Controls.Add(this.btnApproval);
            this.dividerPanel2.Controls.Add(this.btnCancel);
            this.dividerPanel2.Font = null;
            this.dividerPanel2.Name = "dividerPanel2";
            // 
            // dividerPanel1
            // 
            this.dividerPanel1.AccessibleDescription = null;
            this.dividerPanel1.AccessibleName = null;
            resources.ApplyResources(this.dividerPanel1, "dividerPanel1");
            this.dividerPanel1.BackColor = System.Drawing.Color.White;
            this.dividerPanel1.BackgroundImage = null;
            this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.dividerPanel1.Controls.Add(this.label7);
            this.dividerPanel1.Controls.Add(this.label4);
            this.dividerPanel1.Font = null;
            this.dividerPanel1.Name = "dividerPanel1";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbLanguage
            // 
            this.cbLanguage.AccessibleDescription = null;
            this.cbLanguage.AccessibleName = null;
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.BackgroundImage = null;
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Font = null;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            resources.GetString("cbLanguage.Items"),
            resources.GetString("cbLanguage.Items1")});
            this.cbLanguage.Name = "cbLanguage";
            // 
            // cbTheme
            // 
            this.cbTheme.AccessibleDescription = null;
            this.cbTheme.AccessibleName = null;
            resources.ApplyResources(this.cbTheme, "cbTheme");
            this.cbTheme.BackgroundImage = null;
            this.cbTheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTheme.Font = null;
            this.cbTheme.FormattingEnabled = true;
            this.cbTheme.Items.AddRange(new object[] {
            resources.GetString("cbTheme.Items"),
            resources.GetString("cbTheme.Items1"),
            resources.GetString("cbTheme.Items2"),
            resources.GetString("cbTheme.Items3")});
            this.cbTheme.Name = "cbTheme";
            // 
            // ckbMax
            // 
            this.ckbMax.AccessibleDescription = null;
            this.ckbMax.AccessibleName = null;
            resources.ApplyResources(this.ckbMax, "ckbMax");
            this.ckbMax.BackgroundImage = null;
            this.ckbMax.Font = null;
            this.ckbMax.Name = "ckbMax";
            this.ckbMax.UseVisualStyleBackColor = true;
            // 
            // warningLabel1
            // 
            this.warningLabel1.AccessibleDescription = null;
            this.warningLabel1.AccessibleName = null;
            resources.ApplyResources(this.warningLabel1, "warningLabel1");
            this.warningLabel1.BackgroundImage = null;
            this.warningLabel1.Font = null;
            this.warningLabel1.FormExpand = 20;
            this.warningLabel1.Name = "warningLabel1";
            this.warningLabel1.ShownLeft = 52;
            this.warningLabel1.ShownTop = 128;
            this.warningLabel1.ShownWidth = 247;
            // 
            // Settings
            // 
            this.AcceptButton = this.btnApproval;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.ckbMax);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.cbTheme);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.dividerPanel2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnApproval;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblError;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private DividerPanel.DividerPanel dividerPanel2;
        private System.Windows.Forms.Label label1;
        private ComposerComponents.WarningLabel warningLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.ComboBox cbTheme;
        private System.Windows.Forms.CheckBox ckbMax;
    }
}
