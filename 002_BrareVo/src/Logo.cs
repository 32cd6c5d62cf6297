/*
 * Shows a borderless, topmost splash image centred on screen. It disposes itself when the image is
 * clicked or when the timer first ticks, 4000 ms after the form is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrareVo
{
	public class Logo : Form
	{
		private IContainer components;

		private PictureBox pbLogo;

		/// <summary>
		/// The timer is created inside components, so disposing the form also releases it.
		/// </summary>
		private Timer timer1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Logo));
			this.pbLogo = new PictureBox();
			this.timer1 = new Timer(this.components);
			((ISupportInitialize)this.pbLogo).BeginInit();
			base.SuspendLayout();
			this.pbLogo.Image = (Image)componentResourceManager.GetObject("pbLogo.Image");
			this.pbLogo.Location = new Point(2, 3);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new Size(522, 267);
			this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pbLogo.TabIndex = 0;
			this.pbLogo.TabStop = false;
			this.pbLogo.Click += new EventHandler(this.pbLogo_Click);
			this.timer1.Enabled = true;
			this.timer1.Interval = 4000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(523, 269);
			base.Controls.Add(this.pbLogo);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "Logo";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DreamPath Composer";
			base.TopMost = true;
			((ISupportInitialize)this.pbLogo).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public Logo()
		{
			this.InitializeComponent();
		}

		private void pbLogo_Click(object sender, EventArgs e)
		{
			base.Dispose();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			base.Dispose();
		}
	}
}
