namespace App.Barcodes
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ShortcutToolbar
    {
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._btnHelp = new ImageButton();
            this._btnInfo = new ImageButton();
            this._btnTwitter = new ImageButton();
            this._btnCopy = new ImageButton();
            this._btnSave = new ImageButton();
            this._btnOpen = new ImageButton();
            this._btnAdmin = new ImageButton();
            this.SuspendLayout();
            // 
            // Help
            // 
            this._btnHelp.BackColor = Color.White;
            this._btnHelp.DisplayedImage = null;
            this._btnHelp.HoverImage = null;
            this._btnHelp.IsHovered = true;
            this._btnHelp.Location = new Point(69, 38);
            this._btnHelp.Name = "Help";
            this._btnHelp.NormalImage = null;
            this._btnHelp.OnButtonClick = null;
            this._btnHelp.Size = new Size(32, 32);
            this._btnHelp.TabIndex = 10;
            this._btnHelp.ToolTip = "Get help";
            this._btnHelp.HoverImage = ImageResources.Help_32_blue;
            this._btnHelp.NormalImage = ImageResources.Help_grey_32;
            
            // 
            // _btnInfo
            // 
            this._btnInfo.BackColor = Color.White;
            this._btnInfo.DisplayedImage = null;
            this._btnInfo.HoverImage = ImageResources.About1;
            this._btnInfo.IsHovered = true;
            this._btnInfo.Location = new Point(69, 0);
            this._btnInfo.Name = "Info";
            this._btnInfo.NormalImage = ImageResources.About2;
            this._btnInfo.OnButtonClick = null;
            this._btnInfo.Size = new Size(32, 32);
            this._btnInfo.TabIndex = 11;
            this._btnInfo.ToolTip = "App info";
            // 
            // _btnTwitter
            // 
            this._btnTwitter.BackColor = Color.White;
            this._btnTwitter.DisplayedImage = null;
            this._btnTwitter.HoverImage = ImageResources.Twitter_Bird1;
            this._btnTwitter.IsHovered = true;
            this._btnTwitter.Location = new Point(138, 38);
            this._btnTwitter.Name = "Twitter";
            this._btnTwitter.NormalImage = ImageResources.Twitter_Bird2;
            this._btnTwitter.OnButtonClick = null;
            this._btnTwitter.Size = new Size(32, 32);
            this._btnTwitter.TabIndex = 12;
            this._btnTwitter.ToolTip = "Get latest news from Twitter";
            // 
            // _btnCopy
            // 
            this._btnCopy.BackColor = Color.White;
            this._btnCopy.DisplayedImage = null;
            this._btnCopy.HoverImage = ImageResources.Copy1;
            this._btnCopy.IsHovered = true;
            this._btnCopy.Location = new Point(203, 0);
            this._btnCopy.Name = "Copy";
            this._btnCopy.NormalImage = ImageResources.Copy2;
            this._btnCopy.OnButtonClick = null;
            this._btnCopy.Size = new Size(32, 32);
            this._btnCopy.TabIndex = 13;
            this._btnCopy.ToolTip = "Copy image to clipboard";
            // 
            // _btnSave
            // 
            this._btnSave.BackColor = Color.White;
            this._btnSave.DisplayedImage = null;
            this._btnSave.HoverImage = ImageResources.Save1;
            this._btnSave.IsHovered = true;
            this._btnSave.Location = new Point(271, 0);
            this._btnSave.Name = "Save";
            this._btnSave.NormalImage = ImageResources.Save2;
            this._btnSave.OnButtonClick = null;
            this._btnSave.Size = new Size(32, 32);
            this._btnSave.TabIndex = 14;
            this._btnSave.ToolTip = "Save file";
            // 
            // _btnOpen
            // 
            this._btnOpen.BackColor = Color.White;
            this._btnOpen.DisplayedImage = null;
            this._btnOpen.HoverImage = ImageResources.Folder_Open1;
            this._btnOpen.IsHovered = true;
            this._btnOpen.Location = new Point(341, 0);
            this._btnOpen.Name = "Open";
            this._btnOpen.NormalImage = ImageResources.Folder_Open2;
            this._btnOpen.OnButtonClick = null;
            this._btnOpen.Size = new Size(32, 32);
            this._btnOpen.TabIndex = 15;
            this._btnOpen.ToolTip = "Open file";
            // 
            // _btnAdmin
            // 
            this._btnAdmin.BackColor = Color.White;
            this._btnAdmin.DisplayedImage = null;
            this._btnAdmin.IsHovered = true;
            this._btnAdmin.Location = new Point(138, 0);
            this._btnAdmin.Name = "Admin";
            this._btnAdmin.HoverImage = ImageResources.Access_blue_32;
            this._btnAdmin.NormalImage = ImageResources.Access_grey_32;
            this._btnAdmin.OnButtonClick = null;
            this._btnAdmin.Size = new Size(32, 32);
            this._btnAdmin.TabIndex = 16;
            this._btnAdmin.ToolTip = "Configure";
            // 
            // ShortcutToolbar
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._btnAdmin);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._btnInfo);
            this.Controls.Add(this._btnTwitter);
            this.Controls.Add(this._btnCopy);
            this.Controls.Add(this._btnSave);
            this.Controls.Add(this._btnOpen);
            this.Name = "SubControl";
            this.Size = new Size(387, 77);
            this.ResumeLayout(false);
        }

        private ImageButton _btnHelp;
        private ImageButton _btnInfo;
        private ImageButton _btnTwitter;
        private ImageButton _btnCopy;
        private ImageButton _btnSave;
        private ImageButton _btnOpen;
        private ImageButton _btnAdmin;
        #endregion
    }
}
