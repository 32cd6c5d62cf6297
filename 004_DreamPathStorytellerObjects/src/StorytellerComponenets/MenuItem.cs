/*
 * User control that shows a main title above a subtitle in two labels at fixed designer positions.
 * Dispose releases the components container only when disposing, then calls the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace StorytellerComponenets
{
	public class MenuItem : UserControl
	{
		private System.Windows.Forms.Label lblMainLabel;
		private System.Windows.Forms.Label lblSubLabel;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// The labels exist only after InitializeComponent has run.
		/// </summary>
		public MenuItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Dispose still runs if no container was created.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblMainLabel = new System.Windows.Forms.Label();
            this.lblSubLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMainLabel
            // 
            this.lblMainLabel.AutoSize = true;
            this.lblMainLabel.Location = new System.Drawing.Point(170, 13);
            this.lblMainLabel.Name = "lblMainLabel";
            this.lblMainLabel.Size = new System.Drawing.Size(53, 13);
            this.lblMainLabel.TabIndex = 0;
            this.lblMainLabel.Text = "Main Title";
            // 
            // lblSubLabel
            // 
            this.lblSubLabel.AutoSize = true;
            this.lblSubLabel.Location = new System.Drawing.Point(170, 39);
            this.lblSubLabel.Name = "lblSubLabel";
            this.lblSubLabel.Size = new System.Drawing.Size(49, 13);
            this.lblSubLabel.TabIndex = 1;
            this.lblSubLabel.Text = "Sub Title";
            // 
            // MenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblSubLabel);
            this.Controls.Add(this.lblMainLabel);
            this.Name = "MenuItem";
            this.Size = new System.Drawing.Size(389, 69);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
