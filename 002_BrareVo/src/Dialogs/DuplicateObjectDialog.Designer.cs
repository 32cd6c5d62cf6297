namespace BrareVo.Dialogs
{
    partial class DuplicateObjectDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateObjectDialog));
            this.lvPages = new System.Windows.Forms.ListView();
            this.columnPage = new System.Windows.Forms.ColumnHeader();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.vtnCancel = new System.Windows.Forms.Button();
            this.Explanation = new System.Windows.Forms.Label();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.lblObjectPresentation = new System.Windows.Forms.Label();
            this.llMarkAll = new System.Windows.Forms.LinkLabel();
            this.llUnmarkAll = new System.Windows.Forms.LinkLabel();
            this.dividerPanel1.SuspendLayout();
            this.dividerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvPages
            // 
            this.lvPages.AccessibleDescription = null;
            this.lvPages.AccessibleName = null;
            this.lvPages.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.lvPages, "lvPages");
            this.lvPages.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.lvPages.BackgroundImage = null;
            this.lvPages.CheckBoxes = true;
            this.lvPages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPage});
            this.lvPages.FullRowSelect = true;
            this.lvPages.GridLines = true;
            this.lvPages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPages.Name = "lvPages";
            this.lvPages.UseCompatibleStateImageBehavior = false;
            this.lvPages.View = System.Windows.Forms.View.Details;
            this.lvPages.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvPages_ItemChecked);
            // 
            // columnPage
            // 
            resources.ApplyResources(this.columnPage, "columnPage");
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.AccessibleDescription = null;
            this.btnDuplicate.AccessibleName = null;
            resources.ApplyResources(this.btnDuplicate, "btnDuplicate");
            this.btnDuplicate.BackgroundImage = null;
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.UseVisualStyleBackColor = true;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // vtnCancel
            // 
            this.vtnCancel.AccessibleDescription = null;
            this.vtnCancel.AccessibleName = null;
            resources.ApplyResources(this.vtnCancel, "vtnCancel");
            this.vtnCancel.BackgroundImage = null;
            this.vtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.vtnCancel.Name = "vtnCancel";
            this.vtnCancel.UseVisualStyleBackColor = true;
            this.vtnCancel.Click += new System.EventHandler(this.vtnCancel_Click);
            // 
            // Explanation
            // 
            this.Explanation.AccessibleDescription = null;
            this.Explanation.AccessibleName = null;
            resources.ApplyResources(this.Explanation, "Explanation");
            this.Explanation.Font = null;
            this.Explanation.MaximumSize = new System.Drawing.Size(60, 0);
            this.Explanation.Name = "Explanation";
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
            this.dividerPanel1.Controls.Add(this.label5);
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
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            this.dividerPanel2.Controls.Add(this.btnDuplicate);
            this.dividerPanel2.Controls.Add(this.vtnCancel);
            this.dividerPanel2.Font = null;
            this.dividerPanel2.Name = "dividerPanel2";
            // 
            // lblObjectPresentation
            // 
            this.lblObjectPresentation.AccessibleDescription = null;
            this.lblObjectPresentation.AccessibleName = null;
            resources.ApplyResources(this.lblObjectPresentation, "lblObjectPresentation");
            this.lblObjectPresentation.AutoEllipsis = true;
            this.lblObjectPresentation.MaximumSize = new System.Drawing.Size(330, 13);
            this.lblObjectPresentation.MinimumSize = new System.Drawing.Size(330, 13);
            this.lblObjectPresentation.Name = "lblObjectPresentation";
            // 
            // llMarkAll
            // 
            this.llMarkAll.AccessibleDescription = null;
            this.llMarkAll.AccessibleName = null;
            resources.ApplyResources(this.llMarkAll, "llMarkAll");
            this.llMarkAll.Font = null;
            this.llMarkAll.Name = "llMarkAll";
            this.llMarkAll.TabStop = true;
            this.llMarkAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMarkAll_LinkClicked);
            // 
            // llUnmarkAll
            // 
            this.llUnmarkAll.AccessibleDescription = null;
            this.llUnmarkAll.AccessibleName = null;
            resources.ApplyResources(this.llUnmarkAll, "llUnmarkAll");
            this.llUnmarkAll.Font = null;
            this.llUnmarkAll.Name = "llUnmarkAll";
            this.llUnmarkAll.TabStop = true;
            this.llUnmarkAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUnmarkAll_LinkClicked);
            // 
            // DuplicateObjectDialog
            // 
            this.AcceptButton = this.btnDuplicate;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.BackgroundImage = null;
            this.CancelButton = this.vtnCancel;
            this.Controls.Add(this.llUnmarkAll);
            this.Controls.Add(this.llMarkAll);
            this.Controls.Add(this.lblObjectPresentation);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.Explanation);
            this.Controls.Add(this.lvPages);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuplicateObjectDialog";
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.dividerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvPages;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button vtnCancel;
        private System.Windows.Forms.Label Explanation;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private DividerPanel.DividerPanel dividerPanel2;
        private System.Windows.Forms.Label lblObjectPresentation;
        private System.Windows.Forms.LinkLabel llMarkAll;
        private System.Windows.Forms.LinkLabel llUnmarkAll;
        private System.Windows.Forms.ColumnHeader columnPage;
    }
}
