/*
 * Dialog that builds or edits a page action that gives or takes an item. The user picks an item
 * from the book's list and enters an amount. Approval checks the input, puts a new PageAction in
 * Action, sets ClickedAdd and hides the form, so the caller can read both fields afterwards. The
 * second constructor opens in update mode and keeps the edited action's index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BraneTec;

namespace BrareVo.Dialogs {
	/// <summary>
	/// Summary description for ActionItemDialog.
	/// </summary>
	public class ActionItemDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.RadioButton GiveItem;
		private System.Windows.Forms.RadioButton TakeItem;
		private System.Windows.Forms.ListBox lstItems;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// In update mode this holds the edited action until approval replaces it with a new
		/// PageAction.
		/// </summary>
		public PageAction Action;
		/// <summary>
		/// True only after approval passes both checks; cancel resets it to false.
		/// </summary>
		public bool ClickedAdd;
		/// <summary>
		/// Set only by the editing constructor, so approval reuses the old action's index instead
		/// of appending.
		/// </summary>
		private bool Updating;

		private Book book;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApproval;
		private DividerPanel.DividerPanel dividerPanel1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private DividerPanel.DividerPanel dividerPanel2;
        private ComposerComponents.WarningLabel warningLabel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbAmount;

		/// <summary>
		/// New-action mode: Give is preselected and the amount defaults to 1, while Action stays
		/// null.
		/// </summary>
		public ActionItemDialog ( Book Book ) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			GUIHandler.UpdateControlsTheming( this );

			btnApproval.Text = Localization.Strings.LocalizationStrings.Add;
			this.GiveItem.Checked = true;

			Book.FillItemsInListBox( this.lstItems );
            tbAmount.Text = "1";
			book = Book;
		}

		/// <summary>
		/// If the task is neither give nor take, no radio is checked and approval will produce a
		/// take action.
		/// </summary>
		public ActionItemDialog ( Book Book, PageAction _Action ) {
			InitializeComponent();

			GUIHandler.UpdateControlsTheming( this );
			Updating = true;
			Action = _Action;			
			btnApproval.Text = Localization.Strings.LocalizationStrings.Update;

			if ( Action.Task == PageAction.Action.GiveItem ) GiveItem.Checked = true;
			else if ( Action.Task == PageAction.Action.TakeItem ) TakeItem.Checked = true;

			Book.FillItemsInListBox( lstItems );
			// The list is filled first so this index exists; Subject must be a UserItem or the
			// cast throws.
			lstItems.SelectedIndex = ((UserItem)Action.Subject).ItemIndex;
            tbAmount.Text = _Action.SubjectString;

			book = Book;
		}

		private void btnApproval_Click( object sender, EventArgs e ) {            
            if ( lstItems.SelectedIndex == -1 ) {
                this.warningLabel1.ShowError( Localization.Strings.LocalizationStrings.validationSelectedItemIsRequired );
                return;
            }
            int amount;
            // Only a whole number above zero passes here, but the typed text is what gets stored as
            // the subject string.
            if (!int.TryParse(this.tbAmount.Text, out amount) || amount < 1) {
                this.warningLabel1.ShowError(Localization.Strings.LocalizationStrings.validationAmountIsInteger);
                return;
            }

			if ( lstItems.SelectedIndex != -1 ) {				

				PageAction.Action task;
                int index;
                int subjectIndex;

				task = ( this.GiveItem.Checked ) ? PageAction.Action.GiveItem : PageAction.Action.TakeItem;

                // For a new action on a page with 3 actions, index is 3, placing it at the end.
                index = ( this.Updating ) ? Action.index : book.CurrentPage.Actions.Count;
                subjectIndex = this.lstItems.SelectedIndex;
                string subject = this.tbAmount.Text;
                
                // The list position is used directly as the index into book.Items.
                this.Action = new PageAction(task, book.Items[subjectIndex], subject, index);
				this.ClickedAdd = true;

				// Hide keeps the form alive so the caller can still read Action and ClickedAdd.
				this.Hide();				
			}
		}

		private void btnCancel_Click( object sender, EventArgs e ) {
			this.ClickedAdd = false;
			this.Hide();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionItemDialog));
            this.GiveItem = new System.Windows.Forms.RadioButton();
            this.TakeItem = new System.Windows.Forms.RadioButton();
            this.lstItems = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.warningLabel1 = new ComposerComponents.WarningLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.btnApproval = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dividerPanel2 = new DividerPanel.DividerPanel();
            this.dividerPanel1 = new DividerPanel.DividerPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.dividerPanel2.SuspendLayout();
            this.dividerPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GiveItem
            // 
            this.GiveItem.AccessibleDescription = null;
            this.GiveItem.AccessibleName = null;
            resources.ApplyResources(this.GiveItem, "GiveItem");
            this.GiveItem.BackgroundImage = null;
            this.GiveItem.Name = "GiveItem";
            this.GiveItem.TabStop = true;
            this.GiveItem.UseVisualStyleBackColor = true;
            // 
            // TakeItem
            // 
            this.TakeItem.AccessibleDescription = null;
            this.TakeItem.AccessibleName = null;
            resources.ApplyResources(this.TakeItem, "TakeItem");
            this.TakeItem.BackgroundImage = null;
            this.TakeItem.Name = "TakeItem";
            this.TakeItem.TabStop = true;
            this.TakeItem.UseVisualStyleBackColor = true;
            // 
            // lstItems
            // 
            this.lstItems.AccessibleDescription = null;
            this.lstItems.AccessibleName = null;
            resources.ApplyResources(this.lstItems, "lstItems");
            this.lstItems.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.lstItems.BackgroundImage = null;
            this.lstItems.FormattingEnabled = true;
            this.lstItems.Name = "lstItems";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.GiveItem);
            this.groupBox1.Controls.Add(this.TakeItem);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.lstItems);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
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
            this.warningLabel1.ShownLeft = 8;
            this.warningLabel1.ShownTop = 336;
            this.warningLabel1.ShownWidth = 201;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.tbAmount);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tbAmount
            // 
            this.tbAmount.AccessibleDescription = null;
            this.tbAmount.AccessibleName = null;
            resources.ApplyResources(this.tbAmount, "tbAmount");
            this.tbAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tbAmount.BackgroundImage = null;
            this.tbAmount.Font = null;
            this.tbAmount.Name = "tbAmount";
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
            this.dividerPanel2.Controls.Add(this.btnCancel);
            this.dividerPanel2.Controls.Add(this.btnApproval);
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
            // ActionItemDialog
            // 
            this.AcceptButton = this.btnApproval;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(234)))), ((int)(((byte)(207)))));
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.warningLabel1);
            this.Controls.Add(this.dividerPanel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dividerPanel1);
            this.Controls.Add(this.groupBox2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionItemDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.dividerPanel2.ResumeLayout(false);
            this.dividerPanel1.ResumeLayout(false);
            this.dividerPanel1.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion
	}
}
