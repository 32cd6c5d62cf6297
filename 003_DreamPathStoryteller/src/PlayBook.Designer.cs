namespace DreamPath_Storyteller
{
    partial class PlayBook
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
            this.webViewer = new StorytellerComponenets.WebViewer(this.components);
            this.linkList = new DreamPath_StorytellerObjects.LinkList(this.components);
            this.lvInventory = new System.Windows.Forms.ListView();
            this.chItem = new System.Windows.Forms.ColumnHeader();
            this.chCount = new System.Windows.Forms.ColumnHeader();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnUse = new System.Windows.Forms.Button();
            this.btnMenu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // webViewer
            // 
            this.webViewer.Location = new System.Drawing.Point(12, 12);
            this.webViewer.Name = "webViewer";
            this.webViewer.Size = new System.Drawing.Size(500, 330);
            this.webViewer.TabIndex = 0;
            // 
            // linkList
            // 
            this.linkList.ActiveColor = System.Drawing.Color.DarkRed;
            this.linkList.BackColor = System.Drawing.Color.White;
            this.linkList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.linkList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.linkList.LinkColor = System.Drawing.Color.DarkBlue;
            this.linkList.LinkFont = new System.Drawing.Font("Georgia", 12F);
            this.linkList.Location = new System.Drawing.Point(12, 350);
            this.linkList.Name = "linkList";
            this.linkList.Size = new System.Drawing.Size(500, 158);
            this.linkList.TabIndex = 1;
            this.linkList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkList_LinkClicked);
            // 
            // lvInventory
            // 
            this.lvInventory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chItem, this.chCount });
            this.lvInventory.FullRowSelect = true;
            this.lvInventory.HideSelection = false;
            this.lvInventory.Location = new System.Drawing.Point(524, 12);
            this.lvInventory.MultiSelect = false;
            this.lvInventory.Name = "lvInventory";
            this.lvInventory.Size = new System.Drawing.Size(224, 250);
            this.lvInventory.TabIndex = 2;
            this.lvInventory.UseCompatibleStateImageBehavior = false;
            this.lvInventory.View = System.Windows.Forms.View.Details;
            this.lvInventory.SelectedIndexChanged += new System.EventHandler(this.lvInventory_SelectedIndexChanged);
            // 
            // chItem
            // 
            this.chItem.Text = "Item";
            this.chItem.Width = 150;
            // 
            // chCount
            // 
            this.chCount.Text = "Count";
            this.chCount.Width = 60;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(524, 270);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(224, 150);
            this.lblDescription.TabIndex = 3;
            // 
            // btnUse
            // 
            this.btnUse.Enabled = false;
            this.btnUse.Location = new System.Drawing.Point(524, 428);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(224, 32);
            this.btnUse.TabIndex = 4;
            this.btnUse.Text = "Use";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Location = new System.Drawing.Point(524, 476);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(224, 32);
            this.btnMenu.TabIndex = 5;
            this.btnMenu.Text = "Main Menu";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // PlayBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.btnMenu);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lvInventory);
            this.Controls.Add(this.linkList);
            this.Controls.Add(this.webViewer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PlayBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayBook_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion

        private StorytellerComponenets.WebViewer webViewer;
        private DreamPath_StorytellerObjects.LinkList linkList;
        private System.Windows.Forms.ListView lvInventory;
        private System.Windows.Forms.ColumnHeader chItem;
        private System.Windows.Forms.ColumnHeader chCount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnUse;
        private System.Windows.Forms.Button btnMenu;
    }
}
