namespace BrareVo.Dialogs
{
    partial class ExportConfigDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportConfigDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstPhrases = new System.Windows.Forms.ListBox();
            this.lblExplanation = new System.Windows.Forms.Label();
            this.tbPhrase = new System.Windows.Forms.TextBox();
            this.lblPlaceables = new System.Windows.Forms.Label();
            this.ckbIgnore = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckbHyperlinkedPaths = new System.Windows.Forms.CheckBox();
            this.ckbMixPages = new System.Windows.Forms.CheckBox();
            this.ckbParagraphsInTable = new System.Windows.Forms.CheckBox();
            this.ckbAdsense = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblCssAction = new System.Windows.Forms.Label();
            this.tbCssAction = new System.Windows.Forms.TextBox();
            this.lblCssBody = new System.Windows.Forms.Label();
            this.tbCssBody = new System.Windows.Forms.TextBox();
            this.lblCssTitle = new System.Windows.Forms.Label();
            this.tbCssTitle = new System.Windows.Forms.TextBox();
            this.lblCssPath = new System.Windows.Forms.Label();
            this.tbCssPath = new System.Windows.Forms.TextBox();
            this.lblCssHeader = new System.Windows.Forms.Label();
            this.tbCssHeader = new System.Windows.Forms.TextBox();
            this.lblCssLink = new System.Windows.Forms.Label();
            this.tbCssLink = new System.Windows.Forms.TextBox();
            this.lblCssVisitedLink = new System.Windows.Forms.Label();
            this.tbCssVisitedLink = new System.Windows.Forms.TextBox();
            this.lblCssTable = new System.Windows.Forms.Label();
            this.tbCssTable = new System.Windows.Forms.TextBox();
            this.lblCssTd = new System.Windows.Forms.Label();
            this.tbCssTd = new System.Windows.Forms.TextBox();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.dividerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstPhrases);
            this.groupBox1.Controls.Add(this.lblExplanation);
            this.groupBox1.Controls.Add(this.tbPhrase);
            this.groupBox1.Controls.Add(this.lblPlaceables);
            this.groupBox1.Controls.Add(this.ckbIgnore);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lstPhrases
            // 
            this.lstPhrases.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.lstPhrases.FormattingEnabled = true;
            resources.ApplyResources(this.lstPhrases, "lstPhrases");
            this.lstPhrases.Name = "lstPhrases";
            this.lstPhrases.SelectedIndexChanged += new System.EventHandler(this.lstPhrases_SelectedIndexChanged);
            // 
            // lblExplanation
            // 
            resources.ApplyResources(this.lblExplanation, "lblExplanation");
            this.lblExplanation.Name = "lblExplanation";
            // 
            // tbPhrase
            // 
            this.tbPhrase.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbPhrase, "tbPhrase");
            this.tbPhrase.Name = "tbPhrase";
            // 
            // lblPlaceables
            // 
            resources.ApplyResources(this.lblPlaceables, "lblPlaceables");
            this.lblPlaceables.Name = "lblPlaceables";
            // 
            // ckbIgnore
            // 
            resources.ApplyResources(this.ckbIgnore, "ckbIgnore");
            this.ckbIgnore.Name = "ckbIgnore";
            this.ckbIgnore.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckbHyperlinkedPaths);
            this.groupBox2.Controls.Add(this.ckbMixPages);
            this.groupBox2.Controls.Add(this.ckbParagraphsInTable);
            this.groupBox2.Controls.Add(this.ckbAdsense);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ckbHyperlinkedPaths
            // 
            resources.ApplyResources(this.ckbHyperlinkedPaths, "ckbHyperlinkedPaths");
            this.ckbHyperlinkedPaths.Name = "ckbHyperlinkedPaths";
            this.ckbHyperlinkedPaths.UseVisualStyleBackColor = true;
            // 
            // ckbMixPages
            // 
            resources.ApplyResources(this.ckbMixPages, "ckbMixPages");
            this.ckbMixPages.Name = "ckbMixPages";
            this.ckbMixPages.UseVisualStyleBackColor = true;
            // 
            // ckbParagraphsInTable
            // 
            resources.ApplyResources(this.ckbParagraphsInTable, "ckbParagraphsInTable");
            this.ckbParagraphsInTable.Name = "ckbParagraphsInTable";
            this.ckbParagraphsInTable.UseVisualStyleBackColor = true;
            // 
            // ckbAdsense
            // 
            resources.ApplyResources(this.ckbAdsense, "ckbAdsense");
            this.ckbAdsense.Name = "ckbAdsense";
            this.ckbAdsense.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblCssAction);
            this.groupBox3.Controls.Add(this.tbCssAction);
            this.groupBox3.Controls.Add(this.lblCssBody);
            this.groupBox3.Controls.Add(this.tbCssBody);
            this.groupBox3.Controls.Add(this.lblCssTitle);
            this.groupBox3.Controls.Add(this.tbCssTitle);
            this.groupBox3.Controls.Add(this.lblCssPath);
            this.groupBox3.Controls.Add(this.tbCssPath);
            this.groupBox3.Controls.Add(this.lblCssHeader);
            this.groupBox3.Controls.Add(this.tbCssHeader);
            this.groupBox3.Controls.Add(this.lblCssLink);
            this.groupBox3.Controls.Add(this.tbCssLink);
            this.groupBox3.Controls.Add(this.lblCssVisitedLink);
            this.groupBox3.Controls.Add(this.tbCssVisitedLink);
            this.groupBox3.Controls.Add(this.lblCssTable);
            this.groupBox3.Controls.Add(this.tbCssTable);
            this.groupBox3.Controls.Add(this.lblCssTd);
            this.groupBox3.Controls.Add(this.tbCssTd);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lblCssAction
            // 
            resources.ApplyResources(this.lblCssAction, "lblCssAction");
            this.lblCssAction.Name = "lblCssAction";
            // 
            // tbCssAction
            // 
            this.tbCssAction.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssAction, "tbCssAction");
            this.tbCssAction.Name = "tbCssAction";
            // 
            // lblCssBody
            // 
            resources.ApplyResources(this.lblCssBody, "lblCssBody");
            this.lblCssBody.Name = "lblCssBody";
            // 
            // tbCssBody
            // 
            this.tbCssBody.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssBody, "tbCssBody");
            this.tbCssBody.Name = "tbCssBody";
            // 
            // lblCssTitle
            // 
            resources.ApplyResources(this.lblCssTitle, "lblCssTitle");
            this.lblCssTitle.Name = "lblCssTitle";
            // 
            // tbCssTitle
            // 
            this.tbCssTitle.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssTitle, "tbCssTitle");
            this.tbCssTitle.Name = "tbCssTitle";
            // 
            // lblCssPath
            // 
            resources.ApplyResources(this.lblCssPath, "lblCssPath");
            this.lblCssPath.Name = "lblCssPath";
            // 
            // tbCssPath
            // 
            this.tbCssPath.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssPath, "tbCssPath");
            this.tbCssPath.Name = "tbCssPath";
            // 
            // lblCssHeader
            // 
            resources.ApplyResources(this.lblCssHeader, "lblCssHeader");
            this.lblCssHeader.Name = "lblCssHeader";
            // 
            // tbCssHeader
            // 
            this.tbCssHeader.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssHeader, "tbCssHeader");
            this.tbCssHeader.Name = "tbCssHeader";
            // 
            // lblCssLink
            // 
            resources.ApplyResources(this.lblCssLink, "lblCssLink");
            this.lblCssLink.Name = "lblCssLink";
            // 
            // tbCssLink
            // 
            this.tbCssLink.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssLink, "tbCssLink");
            this.tbCssLink.Name = "tbCssLink";
            // 
            // lblCssVisitedLink
            // 
            resources.ApplyResources(this.lblCssVisitedLink, "lblCssVisitedLink");
            this.lblCssVisitedLink.Name = "lblCssVisitedLink";
            // 
            // tbCssVisitedLink
            // 
            this.tbCssVisitedLink.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssVisitedLink, "tbCssVisitedLink");
            this.tbCssVisitedLink.Name = "tbCssVisitedLink";
            // 
            // lblCssTable
            // 
            resources.ApplyResources(this.lblCssTable, "lblCssTable");
            this.lblCssTable.Name = "lblCssTable";
            // 
            // tbCssTable
            // 
            this.tbCssTable.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssTable, "tbCssTable");
            this.tbCssTable.Name = "tbCssTable";
            // 
            // lblCssTd
            // 
            resources.ApplyResources(this.lblCssTd, "lblCssTd");
            this.lblCssTd.Name = "lblCssTd";
            // 
            // tbCssTd
            // 
            this.tbCssTd.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbCssTd, "tbCssTd");
            this.tbCssTd.Name = "tbCssTd";
            // 
            // dividerPanel1
            // 
            this.dividerPanel1.BackColor = System.Drawing.Color.White;
            this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.dividerPanel1.Controls.Add(this.label7);
            this.dividerPanel1.Controls.Add(this.label4);
            resources.ApplyResources(this.dividerPanel1, "dividerPanel1");
            this.dividerPanel1.Name = "dividerPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // dividerPanel2
            // 
            this.dividerPanel2.BackColor = System.Drawing.Color.Transparent;
            this.dividerPanel2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.dividerPanel2.BorderSide = System.Windows.Forms.Border3DSide.Top;
            this.dividerPanel2.Controls.Add(this.btnApproval);
            this.dividerPanel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.dividerPanel2, "dividerPanel2");
            this.dividerPanel2.Name = "dividerPanel2";
            // 
            // btnApproval
            // 
            resources.ApplyResources(this.btnApproval, "btnApproval");
            this.btnApproval.Name = "btnApproval";
            this.btnApproval.UseVisualStyleBackColor = true;
            this.btnApproval.Click += new System.EventHandler(this.btnApproval_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ExportConfigDialog
            // 
            this.AcceptButton = this.btnApproval;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportConfigDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.dividerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstPhrases;
        private System.Windows.Forms.Label lblExplanation;
        private System.Windows.Forms.TextBox tbPhrase;
        private System.Windows.Forms.Label lblPlaceables;
        private System.Windows.Forms.CheckBox ckbIgnore;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ckbHyperlinkedPaths;
        private System.Windows.Forms.CheckBox ckbMixPages;
        private System.Windows.Forms.CheckBox ckbParagraphsInTable;
        private System.Windows.Forms.CheckBox ckbAdsense;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblCssAction;
        private System.Windows.Forms.TextBox tbCssAction;
        private System.Windows.Forms.Label lblCssBody;
        private System.Windows.Forms.TextBox tbCssBody;
        private System.Windows.Forms.Label lblCssTitle;
        private System.Windows.Forms.TextBox tbCssTitle;
        private System.Windows.Forms.Label lblCssPath;
        private System.Windows.Forms.TextBox tbCssPath;
        private System.Windows.Forms.Label lblCssHeader;
        private System.Windows.Forms.TextBox tbCssHeader;
        private System.Windows.Forms.Label lblCssLink;
        private System.Windows.Forms.TextBox tbCssLink;
        private System.Windows.Forms.Label lblCssVisitedLink;
        private System.Windows.Forms.TextBox tbCssVisitedLink;
        private System.Windows.Forms.Label lblCssTable;
        private System.Windows.Forms.TextBox tbCssTable;
        private System.Windows.Forms.Label lblCssTd;
        private System.Windows.Forms.TextBox tbCssTd;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private DividerPanel.DividerPanel dividerPanel2;
        private System.Windows.Forms.Button btnApproval;
        private System.Windows.Forms.Button btnCancel;
    }
}
