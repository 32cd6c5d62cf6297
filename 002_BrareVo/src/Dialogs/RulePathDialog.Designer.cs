namespace BrareVo.Dialogs
{
    partial class RulePathDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulePathDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.rbVariable = new System.Windows.Forms.RadioButton();
            this.lstSubjects = new System.Windows.Forms.ListBox();
            this.ckbHasItem = new System.Windows.Forms.CheckBox();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCorrect = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFailed = new System.Windows.Forms.ComboBox();
            this.ckbHide = new System.Windows.Forms.CheckBox();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.dividerPanel2.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // rbItem
            // 
            resources.ApplyResources(this.rbItem, "rbItem");
            this.rbItem.Name = "rbItem";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // rbVariable
            // 
            resources.ApplyResources(this.rbVariable, "rbVariable");
            this.rbVariable.Name = "rbVariable";
            this.rbVariable.UseVisualStyleBackColor = true;
            // 
            // lstSubjects
            // 
            resources.ApplyResources(this.lstSubjects, "lstSubjects");
            this.lstSubjects.Name = "lstSubjects";
            this.lstSubjects.SelectedIndexChanged += new System.EventHandler(this.lstSubjects_SelectedIndexChanged);
            // 
            // ckbHasItem
            // 
            this.ckbHasItem.Checked = true;
            resources.ApplyResources(this.ckbHasItem, "ckbHasItem");
            this.ckbHasItem.Name = "ckbHasItem";
            this.ckbHasItem.UseVisualStyleBackColor = true;
            // 
            // cbOperator
            // 
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.Name = "cbOperator";
            // 
            // cbValue
            // 
            resources.ApplyResources(this.cbValue, "cbValue");
            this.cbValue.Name = "cbValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbCorrect
            // 
            this.cbCorrect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCorrect, "cbCorrect");
            this.cbCorrect.Name = "cbCorrect";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbFailed
            // 
            this.cbFailed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbFailed, "cbFailed");
            this.cbFailed.Name = "cbFailed";
            // 
            // ckbHide
            // 
            this.ckbHide.Checked = true;
            resources.ApplyResources(this.ckbHide, "ckbHide");
            this.ckbHide.Name = "ckbHide";
            this.ckbHide.UseVisualStyleBackColor = true;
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
            // dividerPanel1
            // 
            this.dividerPanel1.BackColor = System.Drawing.Color.White;
            this.dividerPanel1.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.dividerPanel1.Controls.Add(this.label7);
            this.dividerPanel1.Controls.Add(this.label5);
            resources.ApplyResources(this.dividerPanel1, "dividerPanel1");
            this.dividerPanel1.Name = "dividerPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // warningLabel1
            // 
            this.warningLabel1.FormExpand = 20;
            resources.ApplyResources(this.warningLabel1, "warningLabel1");
            this.warningLabel1.Name = "warningLabel1";
            this.warningLabel1.ShownLeft = 12;
            this.warningLabel1.ShownTop = 306;
            this.warningLabel1.ShownWidth = 396;
            // 
            // RulePathDialog
            // 
            this.AcceptButton = this.btnApproval;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.ckbHide);
            this.Controls.Add(this.cbFailed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbCorrect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbValue);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.ckbHasItem);
            this.Controls.Add(this.lstSubjects);
            this.Controls.Add(this.rbVariable);
            this.Controls.Add(this.rbItem);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RulePathDialog";
            this.dividerPanel2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.RadioButton rbVariable;
        private System.Windows.Forms.ListBox lstSubjects;
        private System.Windows.Forms.CheckBox ckbHasItem;
        private System.Windows.Forms.ComboBox cbOperator;
        private System.Windows.Forms.ComboBox cbValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCorrect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFailed;
        private System.Windows.Forms.CheckBox ckbHide;
        private System.Windows.Forms.Button btnApproval;
        private System.Windows.Forms.Button btnCancel;
        private DividerPanel.DividerPanel dividerPanel2;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private ComposerComponents.WarningLabel warningLabel1;
    }
}
