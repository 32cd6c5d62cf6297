namespace BrareVo.Dialogs
{
    partial class ActionChangeVariableDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionChangeVariableDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstVariables = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.dividerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lstVariables);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lstVariables
            // 
            this.lstVariables.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.lstVariables.FormattingEnabled = true;
            resources.ApplyResources(this.lstVariables, "lstVariables");
            this.lstVariables.Name = "lstVariables";
            this.lstVariables.SelectedIndexChanged += new System.EventHandler(this.lstVariables_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cbValue);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cbValue
            // 
            this.cbValue.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.cbValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            resources.ApplyResources(this.cbValue, "cbValue");
            this.cbValue.Name = "cbValue";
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
            // warningLabel1
            // 
            this.warningLabel1.FormExpand = 20;
            resources.ApplyResources(this.warningLabel1, "warningLabel1");
            this.warningLabel1.Name = "warningLabel1";
            this.warningLabel1.ShownLeft = 8;
            this.warningLabel1.ShownTop = 256;
            this.warningLabel1.ShownWidth = 304;
            // 
            // ActionChangeVariableDialog
            // 
            this.AcceptButton = this.btnApproval;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionChangeVariableDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.dividerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstVariables;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbValue;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private DividerPanel.DividerPanel dividerPanel2;
        private System.Windows.Forms.Button btnApproval;
        private System.Windows.Forms.Button btnCancel;
        private ComposerComponents.WarningLabel warningLabel1;
    }
}
