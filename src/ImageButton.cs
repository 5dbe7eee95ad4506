/*
 * A clickable picture control that shows NormalImage by default, swaps to HoverImage while the
 * pointer is over it, and forwards clicks to the OnButtonClick delegate. The mouse handlers and
 * the IsHovered property share the _selected flag. Once IsHovered is set true, the hover image
 * stays in place and pointer movement no longer changes it until IsHovered is set false. Layout
 * positions, sizes and tooltip styling are read from ConfigValues during construction.
 */
namespace App.Barcodes
{
    using DevExpress.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ImageButton : UserControl
    {
        private string _tooltip;
        private bool _selected;
        private IContainer components;
        private PictureBox pictureButton;
        private ToolTipController toolTipController;

        public ImageButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Invoked with the picture box as sender, not this control; when it is null, clicks are
        /// ignored.
        /// </summary>
        public EventHandler<EventArgs> OnButtonClick { get; set; }
        #region Properties

        public string ToolTip
        {
            get
            {
                return this._tooltip;
            }
            set
            {
                this._tooltip = value;
                this.toolTipController.SetToolTip(this.pictureButton, value);
            }
        }

        public Image NormalImage { get; set; }

        public Image HoverImage { get; set; }

        public Image DisplayedImage
        {
            get
            {
                return this.pictureButton.Image;
            }
            set
            {
                this.pictureButton.Image = value;
            }
        }

        public bool IsHovered
        {
            get
            {
                return this._selected;
            }
            set
            {
                _selected = value;
                // Setting the flag also applies the matching image at once, so a null HoverImage
                // or NormalImage clears the picture.
                pictureButton.Image = value ? HoverImage : NormalImage;
            }
        }
        #endregion

        #region Event handlers
        private void panelButton_MouseLeave(object sender, EventArgs e)
        {
            if (!this._selected)
            {
                this.pictureButton.Image = this.NormalImage;
            }
        }

        /// <summary>
        /// Wired to MouseEnter, so the swap happens as soon as the pointer enters rather than after
        /// a hover delay.
        /// </summary>
        private void panelButton_MouseHover(object sender, EventArgs e)
        {
            if (!this._selected)
            {
                this.pictureButton.Image = this.HoverImage;
            }
        }

        private void panelButton_Click(object sender, EventArgs e)
        {
            if (this.OnButtonClick != null)
            {
                this.OnButtonClick(sender, e);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new Container();
            this.pictureButton = new PictureBox();
            this.toolTipController = new ToolTipController(this.components);
            ((ISupportInitialize)this.pictureButton).BeginInit();
            base.SuspendLayout();
            this.pictureButton.BackColor = Color.White;
            this.pictureButton.Location = new Point(ConfigValues.GetInt(2048), ConfigValues.GetInt(2052));
            this.pictureButton.Name = "panelButton";
            this.pictureButton.Size = new Size(ConfigValues.GetInt(2056), ConfigValues.GetInt(2060));
            this.pictureButton.TabIndex = ConfigValues.GetInt(2064);
            this.pictureButton.TabStop = ConfigValues.GetInt(2068) != 0;
            this.toolTipController.SetToolTip(this.pictureButton, "Add an Image");
            this.pictureButton.Click += new EventHandler(this.panelButton_Click);
            this.pictureButton.MouseEnter += new EventHandler(this.panelButton_MouseHover);
            this.pictureButton.MouseLeave += new EventHandler(this.panelButton_MouseLeave);
            this.toolTipController.RoundRadius = ConfigValues.GetInt(2072);
            this.toolTipController.ToolTipType = (ToolTipType)ConfigValues.GetInt(2076);
            base.AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(2080), ConfigValues.GetFloat(2084));
            base.AutoScaleMode = (AutoScaleMode)ConfigValues.GetInt(2088);
            BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.pictureButton);
            base.Name = "UserControl1";
            base.Size = new Size(ConfigValues.GetInt(2092), ConfigValues.GetInt(2096));
            ((ISupportInitialize)this.pictureButton).EndInit();
            base.ResumeLayout(ConfigValues.GetInt(2100) != 0);
        }
    }
}
