namespace BrareVo.Dialogs
{
    partial class VariableDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableDialog));
            this.rbNumerical = new System.Windows.Forms.RadioButton();
            this.rbSwitch = new System.Windows.Forms.RadioButton();
            this.tbVarName = new System.Windows.Forms.TextBox();
            this.cbVarValue = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.btnApproval = new System.Windows.Forms.Button();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.dividerPanel2.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbNumerical
            // 
            this.rbNumerical.AccessibleDescription = null;
            this.rbNumerical.AccessibleName = null;
            resources.ApplyResources(this.rbNumerical, "rbNumerical");
            this.rbNumerical.BackColor = System.Drawing.Color.Transparent;
            this.rbNumerical.BackgroundImage = null;
            this.rbNumerical.Font = null;
            this.rbNumerical.Name = "rbNumerical";
            this.rbNumerical.UseVisualStyleBackColor = false;
            this.rbNumerical.CheckedChanged += new System.EventHandler(this.rbNumerical_CheckedChanged);
            // 
            // rbSwitch
            // 
            this.rbSwitch.AccessibleDescription = null;
            this.rbSwitch.AccessibleName = null;
            resources.ApplyResources(this.rbSwitch, "rbSwitch");
            this.rbSwitch.BackColor = System.Drawing.Color.Transparent;
            this.rbSwitch.BackgroundImage = null;
            this.rbSwitch.Font = null;
            this.rbSwitch.Name = "rbSwitch";
            this.rbSwitch.UseVisualStyleBackColor = false;
            this.rbSwitch.CheckedChanged += new System.EventHandler(this.rbSwitch_CheckedChanged);
            // 
            // tbVarName
            // 
            this.tbVarName.AccessibleDescription = null;
            this.tbVarName.AccessibleName = null;
            resources.ApplyResources(this.tbVarName, "tbVarName");
            this.tbVarName.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.tbVarName.BackgroundImage = null;
            this.tbVarName.Font = null;
            this.tbVarName.Name = "tbVarName";
            // 
            // cbVarValue
            // 
            this.cbVarValue.AccessibleDescription = null;
            this.cbVarValue.AccessibleName = null;
            resources.ApplyResources(this.cbVarValue, "cbVarValue");
            this.cbVarValue.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.cbVarValue.BackgroundImage = null;
            this.cbVarValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVarValue.Font = null;
            this.cbVarValue.Items.AddRange(new object[] {
            resources.GetString("cbVarValue.Items"),
            resources.GetString("cbVarValue.Items1")});
            this.cbVarValue.Name = "cbVarValue";
            this.cbVarValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbVarValue_KeyDown);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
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
            // btnApproval
            // 
            this.btnApproval.AccessibleDescription = null;
            this.btnApproval.AccessibleName = null;
            resources.ApplyResources(this.btnApproval, "btnApproval");
            this.btnApproval.BackgroundImage = null;
            this.btnApproval.Font = null;
            this.btnApproval.Name = "btnApproval";
            this.btnApproval.UseVisualStyleBackColor = true;
            this.btnApproval.Click += new System.EventHandler(this.btnApproval_Click);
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
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // warningLabel1
            // 
            this.warningLabel1.AccessibleDescription = null;
            this.warningLabel1.AccessibleName = null;
            resources.ApplyResources(this.warningLabel1, "warningLabel1");
            this.warningLabel1.BackColor = System.Drawing.Color.Transparent;
            this.warningLabel1.BackgroundImage = null;
            this.warningLabel1.Font = null;
            this.warningLabel1.FormExpand = 20;
            this.warningLabel1.Name = "warningLabel1";
            this.warningLabel1.ShownLeft = 58;
            this.warningLabel1.ShownTop = 111;
            this.warningLabel1.ShownWidth = 246;
            // 
            // VariableDialog
            // 
            this.AcceptButton = this.btnApproval;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbVarValue);
            this.Controls.Add(this.tbVarName);
            this.Controls.Add(this.rbSwitch);
            this.Controls.Add(this.rbNumerical);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VariableDialog";
            this.dividerPanel2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbNumerical;
        private System.Windows.Forms.RadioButton rbSwitch;
        private System.Windows.Forms.TextBox tbVarName;
        private System.Windows.Forms.ComboBox cbVarValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancel;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private DividerPanel.DividerPanel dividerPanel2;
        private ComposerComponents.WarningLabel warningLabel1;
        private System.Windows.Forms.Button btnApproval;
    }
}
