/*
 * A user control whose four clickable labels act as a selector for a ContentKey value. Each click
 * handler stores a ContentKey read from ConfigValues, calls Activate to reset all labels and flag
 * the clicked one, then raises SelectionChanged with the stored type. UpdateLinks resyncs the
 * labels to SelectedType, and UpdateDefaultLink flags the first label. Sizes, colours, fonts,
 * flags and texts come from ConfigValues and StringResources lookups, not literals.
 */
namespace App.Barcodes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TypeSelector : UserControl
    {
        private readonly List<StateColorLabel> labels;
        /// <summary>
        /// A public delegate field rather than an event, so any holder can assign or invoke it. It
        /// stays null until someone subscribes, which RaiseSelectionChanged checks.
        /// </summary>
        public EventHandler<TypedEventArgs> SelectionChanged;
        private IContainer components;
        private StateColorLabel firstLabel;
        private StateColorLabel thirdLabel;
        private StateColorLabel fourthLabel;
        private StateColorLabel secondLabel;
        private ContentKey selectedType;

        public TypeSelector()
        {
            this.InitializeComponent();
            // Built after InitializeComponent because the label fields are null before it runs.
            // DeactivateAll touches only the labels in this list.
            this.labels = new List<StateColorLabel> { this.firstLabel, this.secondLabel, this.thirdLabel, this.fourthLabel };
            // Marks the first label at startup without raising SelectionChanged, and leaves
            // selectedType at its default.
            this.Activate(this.firstLabel);
        }

        private void OnFirstLabelClick(object sender, EventArgs e)
        {
            // SelectedType is set before raising, so subscribers read the new value.
            this.SelectedType = (ContentKey) ConfigValues.GetInt(0x1d0);
            this.Activate((StateColorLabel) sender);
            this.RaiseSelectionChanged();
        }

        private void OnSecondLabelClick(object sender, EventArgs e)
        {
            this.SelectedType = (ContentKey) ConfigValues.GetInt(468);
            this.Activate((StateColorLabel) sender);
            this.RaiseSelectionChanged();
        }

        private static void Deactivate(StateColorLabel label)
        {
            label.Active = ConfigValues.GetInt(800) != 0;
        }

        private void DeactivateAll()
        {
            this.labels.ForEach(Deactivate);
        }

        /// <summary>
        /// Property changes run between SuspendLayout and ResumeLayout, so layout is deferred until
        /// all four labels are configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            this.fourthLabel = new StateColorLabel();
            this.thirdLabel = new StateColorLabel();
            this.secondLabel = new StateColorLabel();
            this.firstLabel = new StateColorLabel();
            base.SuspendLayout();
            this.fourthLabel.ActiveForeColor = Color.FromArgb(ConfigValues.GetInt(504), ConfigValues.GetInt(508), ConfigValues.GetInt(512));
            this.fourthLabel.AutoSize = ConfigValues.GetInt(516) != 0;
            this.fourthLabel.Font = new System.Drawing.Font(StringResources.ReadString(1139), ConfigValues.GetFloat(0x208), (FontStyle) ConfigValues.GetInt(524), (GraphicsUnit) ConfigValues.GetInt(528), (byte) ConfigValues.GetInt(532));
            this.fourthLabel.HoverForeColor = Color.FromArgb(ConfigValues.GetInt(536), ConfigValues.GetInt(540), ConfigValues.GetInt(544));
            this.fourthLabel.Active = ConfigValues.GetInt(548) != 0;
            this.fourthLabel.Location = new Point(ConfigValues.GetInt(552), ConfigValues.GetInt(556));
            this.fourthLabel.Name = StringResources.ReadString(1156);
            this.fourthLabel.NormalForeColor = Color.DarkGray;
            this.fourthLabel.Size = new Size(ConfigValues.GetInt(0x230), ConfigValues.GetInt(0x234));
            this.fourthLabel.TabIndex = ConfigValues.GetInt(0x238);
            this.fourthLabel.Text = StringResources.ReadString(0x497);
            this.fourthLabel.Click += new EventHandler(this.OnFourthLabelClick);
            this.thirdLabel.ActiveForeColor = Color.FromArgb(ConfigValues.GetInt(0x23c), ConfigValues.GetInt(0x240), ConfigValues.GetInt(580));
            this.thirdLabel.AutoSize = ConfigValues.GetInt(584) != 0;
            this.thirdLabel.Font = new System.Drawing.Font(StringResources.ReadString(1139), ConfigValues.GetFloat(588), (FontStyle) ConfigValues.GetInt(0x250), (GraphicsUnit) ConfigValues.GetInt(0x254), (byte) ConfigValues.GetInt(600));
            this.thirdLabel.HoverForeColor = Color.FromArgb(ConfigValues.GetInt(0x25c), ConfigValues.GetInt(0x260), ConfigValues.GetInt(0x264));
            this.thirdLabel.Active = ConfigValues.GetInt(0x268) != 0;
            this.thirdLabel.Location = new Point(ConfigValues.GetInt(620), ConfigValues.GetInt(624));
            this.thirdLabel.Name = StringResources.ReadString(1188);
            this.thirdLabel.NormalForeColor = Color.DarkGray;
            this.thirdLabel.Size = new Size(ConfigValues.GetInt(628), ConfigValues.GetInt(632));
            this.thirdLabel.TabIndex = ConfigValues.GetInt(636);
            this.thirdLabel.Text = StringResources.ReadString(1215);
            this.thirdLabel.Click += new EventHandler(this.OnThirdLabelClick);
            this.secondLabel.ActiveForeColor = Color.FromArgb(ConfigValues.GetInt(640), ConfigValues.GetInt(644), ConfigValues.GetInt(648));
            this.secondLabel.AutoSize = ConfigValues.GetInt(652) != 0;
            this.secondLabel.Font = new System.Drawing.Font(StringResources.ReadString(1139), ConfigValues.GetFloat(656), (FontStyle) ConfigValues.GetInt(660), (GraphicsUnit) ConfigValues.GetInt(664), (byte) ConfigValues.GetInt(668));
            this.secondLabel.HoverForeColor = Color.FromArgb(ConfigValues.GetInt(0x2a0), ConfigValues.GetInt(0x2a4), ConfigValues.GetInt(680));
            this.secondLabel.Active = ConfigValues.GetInt(0x2ac) != 0;
            this.secondLabel.Location = new Point(ConfigValues.GetInt(0x2b0), ConfigValues.GetInt(0x2b4));
            this.secondLabel.Name = StringResources.ReadString(1238);
            this.secondLabel.NormalForeColor = Color.DarkGray;
            this.secondLabel.Size = new Size(ConfigValues.GetInt(0x2b8), ConfigValues.GetInt(0x2bc));
            this.secondLabel.TabIndex = ConfigValues.GetInt(0x2c0);
            this.secondLabel.Text = StringResources.ReadString(1269);
            this.secondLabel.Click += new EventHandler(this.OnSecondLabelClick);
            this.firstLabel.ActiveForeColor = Color.FromArgb(ConfigValues.GetInt(0x2c4), ConfigValues.GetInt(0x2c8), ConfigValues.GetInt(0x2cc));
            this.firstLabel.AutoSize = ConfigValues.GetInt(0x2d0) != 0;
            this.firstLabel.Font = new System.Drawing.Font(StringResources.ReadString(1139), ConfigValues.GetFloat(0x2d4), (FontStyle) ConfigValues.GetInt(0x2d8), (GraphicsUnit) ConfigValues.GetInt(0x2dc), (byte) ConfigValues.GetInt(0x2e0));
            this.firstLabel.HoverForeColor = Color.FromArgb(ConfigValues.GetInt(740), ConfigValues.GetInt(0x2e8), ConfigValues.GetInt(0x2ec));
            this.firstLabel.Active = ConfigValues.GetInt(0x2f0) != 0;
            this.firstLabel.Location = new Point(ConfigValues.GetInt(0x2f4), ConfigValues.GetInt(760));
            this.firstLabel.Name = StringResources.ReadString(1296);
            this.firstLabel.NormalForeColor = Color.DarkGray;
            this.firstLabel.Size = new Size(ConfigValues.GetInt(764), ConfigValues.GetInt(768));
            this.firstLabel.TabIndex = ConfigValues.GetInt(772);
            this.firstLabel.Text = StringResources.ReadString(1315);
            this.firstLabel.Click += new EventHandler(this.OnFirstLabelClick);
            this.AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(776), ConfigValues.GetFloat(780));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode) ConfigValues.GetInt(0x310);
            this.Controls.Add(this.fourthLabel);
            this.Controls.Add(this.thirdLabel);
            this.Controls.Add(this.secondLabel);
            this.Controls.Add(this.firstLabel);
            this.Name = StringResources.ReadString(1330);
            this.Size = new Size(ConfigValues.GetInt(0x314), ConfigValues.GetInt(0x318));
            base.ResumeLayout(ConfigValues.GetInt(0x31c) != 0);
            base.PerformLayout();
        }

        private void Activate(StateColorLabel label)
        {
            this.DeactivateAll();
            // Resets every label first, so the previous selection's state does not linger beside
            // the new one.
            label.Active = ConfigValues.GetInt(480) != 0;
        }

        private void RaiseSelectionChanged()
        {
            if (this.SelectionChanged != null)
            {
                TypedEventArgs e = new TypedEventArgs();
                e.Type = this.SelectedType;
                this.SelectionChanged(this, e);
            }
        }

        public void UpdateDefaultLink()
        {
            this.DeactivateAll();
            this.firstLabel.Active = ConfigValues.GetInt(484) != 0;
        }

        private void OnThirdLabelClick(object sender, EventArgs e)
        {
            this.SelectedType = (ContentKey) ConfigValues.GetInt(472);
            this.Activate((StateColorLabel) sender);
            this.RaiseSelectionChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnFourthLabelClick(object sender, EventArgs e)
        {
            this.SelectedType = (ContentKey) ConfigValues.GetInt(0x1dc);
            this.Activate((StateColorLabel) sender);
            this.RaiseSelectionChanged();
        }

        public void UpdateLinks()
        {
            this.DeactivateAll();
            // Only the four listed ContentKey values flag a label. Any other value leaves all
            // labels as DeactivateAll set them.
            switch (this.SelectedType)
            {
                case ContentKey.QrCode:
                    this.firstLabel.Active = ConfigValues.GetInt(0x1e8) != 0;
                    break;

                case ContentKey.Barcodes:
                    this.secondLabel.Active = ConfigValues.GetInt(0x1ec) != 0;
                    break;

                case ContentKey.DataMatrix:
                    this.thirdLabel.Active = ConfigValues.GetInt(0x1f0) != 0;
                    break;

                case ContentKey.Link:
                    this.fourthLabel.Active = ConfigValues.GetInt(500) != 0;
                    break;
            }
        }

        /// <summary>
        /// The setter only stores the value. It neither updates the labels nor raises
        /// SelectionChanged, so callers use UpdateLinks to refresh the display.
        /// </summary>
        public ContentKey SelectedType
        {
            get => 
                this.selectedType;
            set
            {
                this.selectedType = value;
            }
        }
    }
}
