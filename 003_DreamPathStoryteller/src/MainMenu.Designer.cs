namespace DreamPath_Storyteller
{
    partial class MainMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.btnMenuPrevious = new System.Windows.Forms.Button();
            this.btnMenuMore = new System.Windows.Forms.Button();
            this.btnMenuBack = new System.Windows.Forms.Button();
            this.lblMenu1 = new System.Windows.Forms.Label();
            this.lblMenu2 = new System.Windows.Forms.Label();
            this.lblMenu3 = new System.Windows.Forms.Label();
            this.lblMenu4 = new System.Windows.Forms.Label();
            this.lblMenu5 = new System.Windows.Forms.Label();
            this.pbMenu6 = new System.Windows.Forms.PictureBox();
            this.pbMenu7 = new System.Windows.Forms.PictureBox();
            this.RefresRateTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu7)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMenuPrevious
            // 
            this.btnMenuPrevious.Location = new System.Drawing.Point(12, 41);
            this.btnMenuPrevious.Name = "btnMenuPrevious";
            this.btnMenuPrevious.Size = new System.Drawing.Size(75, 23);
            this.btnMenuPrevious.TabIndex = 5;
            this.btnMenuPrevious.Text = "Previous";
            this.btnMenuPrevious.UseVisualStyleBackColor = true;
            this.btnMenuPrevious.Visible = false;
            // 
            // btnMenuMore
            // 
            this.btnMenuMore.Location = new System.Drawing.Point(12, 70);
            this.btnMenuMore.Name = "btnMenuMore";
            this.btnMenuMore.Size = new System.Drawing.Size(75, 23);
            this.btnMenuMore.TabIndex = 6;
            this.btnMenuMore.Text = "More";
            this.btnMenuMore.UseVisualStyleBackColor = true;
            this.btnMenuMore.Visible = false;
            // 
            // btnMenuBack
            // 
            this.btnMenuBack.Location = new System.Drawing.Point(12, 12);
            this.btnMenuBack.Name = "btnMenuBack";
            this.btnMenuBack.Size = new System.Drawing.Size(75, 23);
            this.btnMenuBack.TabIndex = 7;
            this.btnMenuBack.Text = "Back";
            this.btnMenuBack.UseVisualStyleBackColor = true;
            this.btnMenuBack.Visible = false;
            // 
            // lblMenu1
            // 
            this.lblMenu1.AutoSize = true;
            this.lblMenu1.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu1.Font = new System.Drawing.Font("Georgia", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu1.ForeColor = System.Drawing.Color.Black;
            this.lblMenu1.Location = new System.Drawing.Point(108, 43);
            this.lblMenu1.MinimumSize = new System.Drawing.Size(450, 70);
            this.lblMenu1.Name = "lblMenu1";
            this.lblMenu1.Size = new System.Drawing.Size(450, 70);
            this.lblMenu1.TabIndex = 8;
            this.lblMenu1.Text = "label1";
            this.lblMenu1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenu1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.lblMenu1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // lblMenu2
            // 
            this.lblMenu2.AutoSize = true;
            this.lblMenu2.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu2.Font = new System.Drawing.Font("Georgia", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu2.ForeColor = System.Drawing.Color.Black;
            this.lblMenu2.Location = new System.Drawing.Point(45, 125);
            this.lblMenu2.MinimumSize = new System.Drawing.Size(450, 70);
            this.lblMenu2.Name = "lblMenu2";
            this.lblMenu2.Size = new System.Drawing.Size(450, 70);
            this.lblMenu2.TabIndex = 9;
            this.lblMenu2.Text = "label2";
            this.lblMenu2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenu2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.lblMenu2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // lblMenu3
            // 
            this.lblMenu3.AutoSize = true;
            this.lblMenu3.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu3.Font = new System.Drawing.Font("Georgia", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu3.ForeColor = System.Drawing.Color.Black;
            this.lblMenu3.Location = new System.Drawing.Point(66, 212);
            this.lblMenu3.MinimumSize = new System.Drawing.Size(450, 70);
            this.lblMenu3.Name = "lblMenu3";
            this.lblMenu3.Size = new System.Drawing.Size(450, 70);
            this.lblMenu3.TabIndex = 10;
            this.lblMenu3.Text = "label3";
            this.lblMenu3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenu3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.lblMenu3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // lblMenu4
            // 
            this.lblMenu4.AutoSize = true;
            this.lblMenu4.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu4.Font = new System.Drawing.Font("Georgia", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu4.ForeColor = System.Drawing.Color.Black;
            this.lblMenu4.Location = new System.Drawing.Point(93, 295);
            this.lblMenu4.MinimumSize = new System.Drawing.Size(450, 70);
            this.lblMenu4.Name = "lblMenu4";
            this.lblMenu4.Size = new System.Drawing.Size(450, 70);
            this.lblMenu4.TabIndex = 11;
            this.lblMenu4.Text = "label4";
            this.lblMenu4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenu4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.lblMenu4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // lblMenu5
            // 
            this.lblMenu5.AutoSize = true;
            this.lblMenu5.BackColor = System.Drawing.Color.Transparent;
            this.lblMenu5.Font = new System.Drawing.Font("Georgia", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMenu5.ForeColor = System.Drawing.Color.Black;
            this.lblMenu5.Location = new System.Drawing.Point(75, 377);
            this.lblMenu5.MinimumSize = new System.Drawing.Size(450, 70);
            this.lblMenu5.Name = "lblMenu5";
            this.lblMenu5.Size = new System.Drawing.Size(450, 70);
            this.lblMenu5.TabIndex = 12;
            this.lblMenu5.Text = "label5";
            this.lblMenu5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMenu5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.lblMenu5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // pbMenu6
            // 
            this.pbMenu6.BackColor = System.Drawing.Color.Transparent;
            this.pbMenu6.BackgroundImage = global::DreamPath_Storyteller.Properties.Resources.BookmarkLeft;
            this.pbMenu6.Location = new System.Drawing.Point(-4, 382);
            this.pbMenu6.Name = "pbMenu6";
            this.pbMenu6.Size = new System.Drawing.Size(65, 65);
            this.pbMenu6.TabIndex = 13;
            this.pbMenu6.TabStop = false;
            this.pbMenu6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.pbMenu6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // pbMenu7
            // 
            this.pbMenu7.BackColor = System.Drawing.Color.Transparent;
            this.pbMenu7.BackgroundImage = global::DreamPath_Storyteller.Properties.Resources.BookmarkRight;
            this.pbMenu7.Location = new System.Drawing.Point(540, 411);
            this.pbMenu7.Name = "pbMenu7";
            this.pbMenu7.Size = new System.Drawing.Size(65, 65);
            this.pbMenu7.TabIndex = 14;
            this.pbMenu7.TabStop = false;
            this.pbMenu7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objMenu_MouseMove);
            this.pbMenu7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuObjectClicked);
            // 
            // RefresRateTimer
            // 
            this.RefresRateTimer.Interval = 50;
            this.RefresRateTimer.Tick += new System.EventHandler(this.RefresRateTimer_Tick);
            // 
            // MainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::DreamPath_Storyteller.Properties.Resources.BookPile1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(600, 494);
            this.Controls.Add(this.pbMenu7);
            this.Controls.Add(this.pbMenu6);
            this.Controls.Add(this.lblMenu5);
            this.Controls.Add(this.lblMenu4);
            this.Controls.Add(this.lblMenu3);
            this.Controls.Add(this.lblMenu2);
            this.Controls.Add(this.lblMenu1);
            this.Controls.Add(this.btnMenuBack);
            this.Controls.Add(this.btnMenuMore);
            this.Controls.Add(this.btnMenuPrevious);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DreamPath Storyteller";
            this.TransparencyKey = System.Drawing.Color.Yellow;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MenuItemClicked);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMenu7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnMenuPrevious;
        private System.Windows.Forms.Button btnMenuMore;
        private System.Windows.Forms.Button btnMenuBack;
        private System.Windows.Forms.Label lblMenu1;
        private System.Windows.Forms.Label lblMenu2;
        private System.Windows.Forms.Label lblMenu3;
        private System.Windows.Forms.Label lblMenu4;
        private System.Windows.Forms.Label lblMenu5;
        private System.Windows.Forms.PictureBox pbMenu6;
        private System.Windows.Forms.PictureBox pbMenu7;
        private System.Windows.Forms.Timer RefresRateTimer;
    }
}
