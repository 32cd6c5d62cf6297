namespace BrareVo.Dialogs
{
    partial class ActionDynamicTextDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionDynamicTextDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.tbTag = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbText = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.rbVar = new System.Windows.Forms.RadioButton();
            this.lstSubject = new System.Windows.Forms.ListBox();
            this.ckbHeld = new System.Windows.Forms.CheckBox();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.cbValue = new System.Windows.Forms.ComboBox();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.groupBox1.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.dividerPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbTag
            // 
            this.tbTag.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbTag, "tbTag");
            this.tbTag.Name = "tbTag";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbText
            // 
            this.tbText.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            resources.ApplyResources(this.tbText, "tbText");
            this.tbText.Name = "tbText";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rbNone);
            this.groupBox1.Controls.Add(this.rbItem);
            this.groupBox1.Controls.Add(this.rbVar);
            this.groupBox1.Controls.Add(this.lstSubject);
            this.groupBox1.Controls.Add(this.ckbHeld);
            this.groupBox1.Controls.Add(this.cbOperator);
            this.groupBox1.Controls.Add(this.cbValue);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbNone
            // 
            resources.ApplyResources(this.rbNone, "rbNone");
            this.rbNone.Name = "rbNone";
            this.rbNone.UseVisualStyleBackColor = true;
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // rbItem
            // 
            resources.ApplyResources(this.rbItem, "rbItem");
            this.rbItem.Name = "rbItem";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // rbVar
            // 
            resources.ApplyResources(this.rbVar, "rbVar");
            this.rbVar.Name = "rbVar";
            this.rbVar.UseVisualStyleBackColor = true;
            this.rbVar.CheckedChanged += new System.EventHandler(this.rbCondition_CheckedChanged);
            // 
            // lstSubject
            // 
            this.lstSubject.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.lstSubject.FormattingEnabled = true;
            resources.ApplyResources(this.lstSubject, "lstSubject");
            this.lstSubject.Name = "lstSubject";
            this.lstSubject.SelectedIndexChanged += new System.EventHandler(this.lstSubject_SelectedIndexChanged);
            // 
            // ckbHeld
            // 
            resources.ApplyResources(this.ckbHeld, "ckbHeld");
            this.ckbHeld.Checked = true;
            this.ckbHeld.Name = "ckbHeld";
            this.ckbHeld.UseVisualStyleBackColor = true;
            // 
            // cbOperator
            // 
            this.cbOperator.BackColor = System.Drawing.Color.FromArgb(240, 245, 235);
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.Items.AddRange(new object[] { "=", "!=", ">", ">=", "<", "<=" });
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.Name = "cbOperator";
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
            this.warningLabel1.ShownTop = 342;
            this.warningLabel1.ShownWidth = 344;
            // 
            // ActionDynamicTextDialog
            // 
            this.AcceptButton = this.btnApproval;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(228, 234, 207);
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbTag);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionDynamicTextDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.dividerPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbText;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.RadioButton rbVar;
        private System.Windows.Forms.ListBox lstSubject;
        private System.Windows.Forms.CheckBox ckbHeld;
        private System.Windows.Forms.ComboBox cbOperator;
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
