namespace BrareVo.Dialogs
{
    partial class OpenPathDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenPathDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDefault = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAnswer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAnswerDestination = new System.Windows.Forms.ComboBox();
            this.btnAddAnswer = new System.Windows.Forms.Button();
            this.lstAnswers = new System.Windows.Forms.ListBox();
            this.btnRemoveAnswer = new System.Windows.Forms.Button();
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbDefault
            // 
            this.cbDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbDefault, "cbDefault");
            this.cbDefault.Name = "cbDefault";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbAnswer
            // 
            resources.ApplyResources(this.tbAnswer, "tbAnswer");
            this.tbAnswer.Name = "tbAnswer";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbAnswerDestination
            // 
            this.cbAnswerDestination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbAnswerDestination, "cbAnswerDestination");
            this.cbAnswerDestination.Name = "cbAnswerDestination";
            // 
            // btnAddAnswer
            // 
            resources.ApplyResources(this.btnAddAnswer, "btnAddAnswer");
            this.btnAddAnswer.Name = "btnAddAnswer";
            this.btnAddAnswer.UseVisualStyleBackColor = true;
            this.btnAddAnswer.Click += new System.EventHandler(this.btnAddAnswer_Click);
            // 
            // lstAnswers
            // 
            resources.ApplyResources(this.lstAnswers, "lstAnswers");
            this.lstAnswers.Name = "lstAnswers";
            // 
            // btnRemoveAnswer
            // 
            resources.ApplyResources(this.btnRemoveAnswer, "btnRemoveAnswer");
            this.btnRemoveAnswer.Name = "btnRemoveAnswer";
            this.btnRemoveAnswer.UseVisualStyleBackColor = true;
            this.btnRemoveAnswer.Click += new System.EventHandler(this.btnRemoveAnswer_Click);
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
            this.warningLabel1.ShownTop = 266;
            this.warningLabel1.ShownWidth = 396;
            // 
            // OpenPathDialog
            // 
            this.AcceptButton = this.btnApproval;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.btnRemoveAnswer);
            this.Controls.Add(this.lstAnswers);
            this.Controls.Add(this.btnAddAnswer);
            this.Controls.Add(this.cbAnswerDestination);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAnswer);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDefault);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenPathDialog";
            this.dividerPanel2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDefault;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAnswer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAnswerDestination;
        private System.Windows.Forms.Button btnAddAnswer;
        private System.Windows.Forms.ListBox lstAnswers;
        private System.Windows.Forms.Button btnRemoveAnswer;
        private System.Windows.Forms.Button btnApproval;
        private System.Windows.Forms.Button btnCancel;
        private DividerPanel.DividerPanel dividerPanel2;
        private DividerPanel.DividerPanel dividerPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private ComposerComponents.WarningLabel warningLabel1;
    }
}
