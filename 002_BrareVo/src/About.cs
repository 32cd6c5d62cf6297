/*
 * Shows an About dialog. InitializeComponent builds its labels, divider panels, picture and five
 * ribbon-style link buttons, takes their texts, positions and sizes from the form's resources, and
 * wires each button's Click to a handler below. The link handlers open a fixed web or mail address
 * through the shell, and the approval button closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrareVo.Properties;

namespace BrareVo
{
	public class About : Form
	{
		/// <summary>
		/// InitializeComponent here never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private IContainer components;

		private Label label1;

		private Label label2;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label10;

		private DividerPanel.DividerPanel dividerPanel1;

		private Label label11;

		private DividerPanel.DividerPanel dividerPanel2;

		private Button btnApproval;

		private RibbonStyle.RibbonButton btnSendMail;

		private RibbonStyle.RibbonButton btnForums;

		private RibbonStyle.RibbonButton btnHomePage;

		private RibbonStyle.RibbonButton btnDonate;

		private RibbonStyle.RibbonButton btnLicense;

		private GroupBox groupBox1;

		private PictureBox pictureBox1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended while the resources are applied and resumes at the end, so the
		/// controls are laid out once instead of after each property.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(About));
			this.label1 = new Label();
			this.label2 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.btnApproval = new Button();
			this.dividerPanel2 = new DividerPanel.DividerPanel();
			this.dividerPanel1 = new DividerPanel.DividerPanel();
			this.label11 = new Label();
			this.label5 = new Label();
			this.label10 = new Label();
			this.btnLicense = new RibbonStyle.RibbonButton();
			this.btnDonate = new RibbonStyle.RibbonButton();
			this.btnHomePage = new RibbonStyle.RibbonButton();
			this.btnForums = new RibbonStyle.RibbonButton();
			this.btnSendMail = new RibbonStyle.RibbonButton();
			this.groupBox1 = new GroupBox();
			this.pictureBox1 = new PictureBox();
			this.dividerPanel2.SuspendLayout();
			this.dividerPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			componentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			componentResourceManager.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			componentResourceManager.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			componentResourceManager.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			componentResourceManager.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			componentResourceManager.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			componentResourceManager.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.btnApproval.DialogResult = DialogResult.Cancel;
			componentResourceManager.ApplyResources(this.btnApproval, "btnApproval");
			this.btnApproval.Name = "btnApproval";
			this.btnApproval.UseVisualStyleBackColor = true;
			this.btnApproval.Click += new EventHandler(this.btnApproval_Click);
			this.dividerPanel2.BackColor = Color.Transparent;
			this.dividerPanel2.Border3DStyle = Border3DStyle.SunkenInner;
			this.dividerPanel2.BorderSide = Border3DSide.Top;
			this.dividerPanel2.Controls.Add(this.btnApproval);
			componentResourceManager.ApplyResources(this.dividerPanel2, "dividerPanel2");
			this.dividerPanel2.Name = "dividerPanel2";
			this.dividerPanel1.BackColor = Color.White;
			this.dividerPanel1.BorderSide = Border3DSide.Bottom;
			this.dividerPanel1.Controls.Add(this.label11);
			this.dividerPanel1.Controls.Add(this.label5);
			this.dividerPanel1.Controls.Add(this.label10);
			componentResourceManager.ApplyResources(this.dividerPanel1, "dividerPanel1");
			this.dividerPanel1.Name = "dividerPanel1";
			componentResourceManager.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			componentResourceManager.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			componentResourceManager.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.btnLicense.Arrow = RibbonStyle.RibbonButton.e_arrow.none;
			this.btnLicense.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.btnLicense, "btnLicense");
			this.btnLicense.ColorBase = Color.Transparent;
			this.btnLicense.ColorBaseStroke = Color.Transparent;
			this.btnLicense.ColorOn = Color.FromArgb(255, 214, 78);
			this.btnLicense.ColorOnStroke = Color.Transparent;
			this.btnLicense.ColorPress = Color.FromArgb(255, 128, 0);
			this.btnLicense.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.btnLicense.FadingSpeed = 35;
			this.btnLicense.FlatAppearance.BorderColor = Color.FromArgb(100, 255, 255, 255);
			this.btnLicense.FlatAppearance.BorderSize = 0;
			this.btnLicense.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnLicense.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnLicense.GroupPos = RibbonStyle.RibbonButton.e_groupPos.single;
			this.btnLicense.Image = Resources.application_certificate;
			this.btnLicense.ImageLocation = RibbonStyle.RibbonButton.e_imagelocation.center;
			this.btnLicense.ImageOffset = 0;
			this.btnLicense.IsPressed = false;
			this.btnLicense.KeepPress = false;
			this.btnLicense.MaxImageSize = new Point(0, 0);
			this.btnLicense.MenuPos = new Point(0, 0);
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.Radius = 6;
			this.btnLicense.ShowBase = RibbonStyle.RibbonButton.e_showbase.always;
			this.btnLicense.SplitButton = RibbonStyle.RibbonButton.e_splitbutton.none;
			this.btnLicense.SplitDistance = 0;
			this.btnLicense.Title = "";
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new EventHandler(this.btnLicense_Click);
			this.btnDonate.Arrow = RibbonStyle.RibbonButton.e_arrow.none;
			this.btnDonate.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.btnDonate, "btnDonate");
			this.btnDonate.ColorBase = Color.Transparent;
			this.btnDonate.ColorBaseStroke = Color.Transparent;
			this.btnDonate.ColorOn = Color.FromArgb(255, 214, 78);
			this.btnDonate.ColorOnStroke = Color.Transparent;
			this.btnDonate.ColorPress = Color.FromArgb(255, 128, 0);
			this.btnDonate.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.btnDonate.FadingSpeed = 35;
			this.btnDonate.FlatAppearance.BorderColor = Color.FromArgb(100, 255, 255, 255);
			this.btnDonate.FlatAppearance.BorderSize = 0;
			this.btnDonate.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnDonate.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnDonate.GroupPos = RibbonStyle.RibbonButton.e_groupPos.single;
			this.btnDonate.Image = Resources.gnome_favorites;
			this.btnDonate.ImageLocation = RibbonStyle.RibbonButton.e_imagelocation.center;
			this.btnDonate.ImageOffset = 0;
			this.btnDonate.IsPressed = false;
			this.btnDonate.KeepPress = false;
			this.btnDonate.MaxImageSize = new Point(0, 0);
			this.btnDonate.MenuPos = new Point(0, 0);
			this.btnDonate.Name = "btnDonate";
			this.btnDonate.Radius = 6;
			this.btnDonate.ShowBase = RibbonStyle.RibbonButton.e_showbase.always;
			this.btnDonate.SplitButton = RibbonStyle.RibbonButton.e_splitbutton.none;
			this.btnDonate.SplitDistance = 0;
			this.btnDonate.Title = "";
			this.btnDonate.UseVisualStyleBackColor = true;
			this.btnDonate.Click += new EventHandler(this.btnDonate_Click);
			this.btnHomePage.Arrow = RibbonStyle.RibbonButton.e_arrow.none;
			this.btnHomePage.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.btnHomePage, "btnHomePage");
			this.btnHomePage.ColorBase = Color.Transparent;
			this.btnHomePage.ColorBaseStroke = Color.Transparent;
			this.btnHomePage.ColorOn = Color.FromArgb(255, 214, 78);
			this.btnHomePage.ColorOnStroke = Color.Transparent;
			this.btnHomePage.ColorPress = Color.FromArgb(255, 128, 0);
			this.btnHomePage.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.btnHomePage.FadingSpeed = 35;
			this.btnHomePage.FlatAppearance.BorderColor = Color.FromArgb(100, 255, 255, 255);
			this.btnHomePage.FlatAppearance.BorderSize = 0;
			this.btnHomePage.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnHomePage.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnHomePage.GroupPos = RibbonStyle.RibbonButton.e_groupPos.single;
			this.btnHomePage.Image = Resources.gohome;
			this.btnHomePage.ImageLocation = RibbonStyle.RibbonButton.e_imagelocation.center;
			this.btnHomePage.ImageOffset = 0;
			this.btnHomePage.IsPressed = false;
			this.btnHomePage.KeepPress = false;
			this.btnHomePage.MaxImageSize = new Point(0, 0);
			this.btnHomePage.MenuPos = new Point(0, 0);
			this.btnHomePage.Name = "btnHomePage";
			this.btnHomePage.Radius = 6;
			this.btnHomePage.ShowBase = RibbonStyle.RibbonButton.e_showbase.always;
			this.btnHomePage.SplitButton = RibbonStyle.RibbonButton.e_splitbutton.none;
			this.btnHomePage.SplitDistance = 0;
			this.btnHomePage.Title = "";
			this.btnHomePage.UseVisualStyleBackColor = true;
			this.btnHomePage.Click += new EventHandler(this.btnHomePage_Click);
			this.btnForums.Arrow = RibbonStyle.RibbonButton.e_arrow.none;
			this.btnForums.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.btnForums, "btnForums");
			this.btnForums.ColorBase = Color.Transparent;
			this.btnForums.ColorBaseStroke = Color.Transparent;
			this.btnForums.ColorOn = Color.FromArgb(255, 214, 78);
			this.btnForums.ColorOnStroke = Color.Transparent;
			this.btnForums.ColorPress = Color.FromArgb(255, 128, 0);
			this.btnForums.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.btnForums.FadingSpeed = 35;
			this.btnForums.FlatAppearance.BorderColor = Color.FromArgb(100, 255, 255, 255);
			this.btnForums.FlatAppearance.BorderSize = 0;
			this.btnForums.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnForums.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnForums.GroupPos = RibbonStyle.RibbonButton.e_groupPos.single;
			this.btnForums.Image = Resources.config_users;
			this.btnForums.ImageLocation = RibbonStyle.RibbonButton.e_imagelocation.center;
			this.btnForums.ImageOffset = 0;
			this.btnForums.IsPressed = false;
			this.btnForums.KeepPress = false;
			this.btnForums.MaxImageSize = new Point(0, 0);
			this.btnForums.MenuPos = new Point(0, 0);
			this.btnForums.Name = "btnForums";
			this.btnForums.Radius = 6;
			this.btnForums.ShowBase = RibbonStyle.RibbonButton.e_showbase.always;
			this.btnForums.SplitButton = RibbonStyle.RibbonButton.e_splitbutton.none;
			this.btnForums.SplitDistance = 0;
			this.btnForums.Title = "";
			this.btnForums.UseVisualStyleBackColor = true;
			this.btnForums.Click += new EventHandler(this.btnForums_Click);
			this.btnSendMail.Arrow = RibbonStyle.RibbonButton.e_arrow.none;
			this.btnSendMail.BackColor = Color.Transparent;
			componentResourceManager.ApplyResources(this.btnSendMail, "btnSendMail");
			this.btnSendMail.ColorBase = Color.Transparent;
			this.btnSendMail.ColorBaseStroke = Color.Transparent;
			this.btnSendMail.ColorOn = Color.FromArgb(255, 214, 78);
			this.btnSendMail.ColorOnStroke = Color.Transparent;
			this.btnSendMail.ColorPress = Color.FromArgb(255, 128, 0);
			this.btnSendMail.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.btnSendMail.FadingSpeed = 35;
			this.btnSendMail.FlatAppearance.BorderColor = Color.FromArgb(100, 255, 255, 255);
			this.btnSendMail.FlatAppearance.BorderSize = 0;
			this.btnSendMail.FlatAppearance.MouseDownBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnSendMail.FlatAppearance.MouseOverBackColor = Color.FromArgb(100, 255, 255, 255);
			this.btnSendMail.GroupPos = RibbonStyle.RibbonButton.e_groupPos.single;
			this.btnSendMail.Image = Resources.stock_mail_compose;
			this.btnSendMail.ImageLocation = RibbonStyle.RibbonButton.e_imagelocation.center;
			this.btnSendMail.ImageOffset = 0;
			this.btnSendMail.IsPressed = false;
			this.btnSendMail.KeepPress = false;
			this.btnSendMail.MaxImageSize = new Point(0, 0);
			this.btnSendMail.MenuPos = new Point(0, 0);
			this.btnSendMail.Name = "btnSendMail";
			this.btnSendMail.Radius = 6;
			this.btnSendMail.ShowBase = RibbonStyle.RibbonButton.e_showbase.always;
			this.btnSendMail.SplitButton = RibbonStyle.RibbonButton.e_splitbutton.none;
			this.btnSendMail.SplitDistance = 0;
			this.btnSendMail.Title = "";
			this.btnSendMail.UseVisualStyleBackColor = true;
			this.btnSendMail.Click += new EventHandler(this.btnSendMail_Click);
			this.groupBox1.Controls.Add(this.btnHomePage);
			this.groupBox1.Controls.Add(this.btnLicense);
			this.groupBox1.Controls.Add(this.btnSendMail);
			this.groupBox1.Controls.Add(this.btnDonate);
			this.groupBox1.Controls.Add(this.btnForums);
			componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			componentResourceManager.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			base.AcceptButton = this.btnApproval;
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(228, 234, 207);
			base.CancelButton = this.btnApproval;
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.dividerPanel2);
			base.Controls.Add(this.dividerPanel1);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Name = "About";
			this.dividerPanel2.ResumeLayout(false);
			this.dividerPanel1.ResumeLayout(false);
			this.dividerPanel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public About()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The button is both AcceptButton and CancelButton, so Enter and Escape also end up here.
		/// </summary>
		private void btnApproval_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void btnHomePage_Click(object sender, EventArgs e)
		{
			// With UseShellExecute, the system opens the address in its registered handler instead
			// of treating it as a program path.
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://www.product.example";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		private void btnForums_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://forum.product.example";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		private void btnSendMail_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			// Through the shell, a mailto address opens the default mail client.
			process.StartInfo.FileName = "mailto:support@product.example";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		private void btnDonate_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://www.product.example/donate.html";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}

		private void btnLicense_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process process = new System.Diagnostics.Process();
			process.StartInfo.FileName = "http://help.product.example/composer/contents/license.html";
			process.StartInfo.UseShellExecute = true;
			process.Start();
		}
	}
}
