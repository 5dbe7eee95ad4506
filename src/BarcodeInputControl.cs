/*
 * A WinForms user control that implements IBarcodeInput with eleven DevExpress text edits, each
 * paired with a label. Its methods clear the edits, check the two name fields, join every edit's
 * text with resource strings into one string, and return a configured BarcodeFormat. Positions,
 * sizes, captions and control names all come from ConfigValues and StringResources when the
 * control is constructed.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;
namespace App.Barcodes
{
    public class BarcodeInputControl : System.Windows.Forms.UserControl, IBarcodeInput
    {
        private System.ComponentModel.IContainer components;
        private Label firstNameLabel;
        private TextEdit firstNameTextEdit;
        private TextEdit lastNameTextEdit;
        private Label lastNameLabel;
        private TextEdit addressTextEdit;
        private Label addressLabel;
        private TextEdit emailTextEdit;
        private Label emailLabel;
        private TextEdit websiteTextEdit;
        private Label websiteLabel;
        private TextEdit mobileTextEdit;
        private Label mobileLabel;
        private TextEdit titleTextEdit;
        private Label titleLabel;
        private TextEdit revisionTextEdit;
        private Label revisionLabel;
        private TextEdit notesTextEdit;
        private Label notesLabel;
        private TextEdit birthdayTextEdit;
        private Label birthdayLabel;
        private Label organizationLabel;
        private TextEdit organizationTextEdit;

        public BarcodeInputControl()
        {
            InitializeComponent();
        }

        #region Custom Methods
        public void ClearInputs()
        {
            // The chained assignment empties all eleven text edits in one statement, and the
            // labels keep their captions.
            firstNameTextEdit.Text = lastNameTextEdit.Text = mobileTextEdit.Text = emailTextEdit.Text = websiteTextEdit.Text = addressTextEdit.Text = titleTextEdit.Text = revisionTextEdit.Text = notesTextEdit.Text = birthdayTextEdit.Text = organizationTextEdit.Text = string.Empty;
        }
        public string GetText()
        {
            // Builds the string in a fixed field order: first and last name, mobile, email,
            // website, address, then organization, title, birthday, notes and revision. Resource
            // 12709 follows each group, and 12761 sits between the last five fields. Empty edits
            // still add their surrounding resource text.
            string result = StringResources.ReadString(12686);
            result = result + StringResources.ReadString(12701) + firstNameTextEdit.Text + StringResources.ReadString(12706) + lastNameTextEdit.Text + StringResources.ReadString(12709);
            result = string.Concat(result, StringResources.ReadString(12712) + mobileTextEdit.Text + StringResources.ReadString(12709));
            result = string.Concat(result, StringResources.ReadString(12721) + emailTextEdit.Text + StringResources.ReadString(12709));
            result = string.Concat(result, StringResources.ReadString(12730) + websiteTextEdit.Text + StringResources.ReadString(12709));
            result = string.Concat(result, StringResources.ReadString(12739) + addressTextEdit.Text + StringResources.ReadString(12709));
            result = result + StringResources.ReadString(12752) + organizationTextEdit.Text + StringResources.ReadString(12761) + titleTextEdit.Text + StringResources.ReadString(12761) + birthdayTextEdit.Text + StringResources.ReadString(12761) + notesTextEdit.Text + StringResources.ReadString(12761) + revisionTextEdit.Text + StringResources.ReadString(12709);
            return result;
        }
        public bool IsInputValid()
        {
            // The result starts as one configured flag and is replaced by another configured flag
            // only when a name is missing. Last name is checked only if first name is filled, so
            // each call shows at most one notice.
            var isValid = ConfigValues.GetInt(5180) != 0;
            if (string.IsNullOrEmpty(firstNameTextEdit.Text))
            {
                UiExtensions.ShowNoticeMessage(StringResources.ReadString(12764));
                isValid = ConfigValues.GetInt(5184) != 0;
            }
            else
            {
                if (string.IsNullOrEmpty(lastNameTextEdit.Text))
                {
                    UiExtensions.ShowNoticeMessage(StringResources.ReadString(12815));
                    isValid = ConfigValues.GetInt(5188) != 0;
                }
            }
            return isValid;
        }
        public BarcodeFormat GetBarcodeFormat()
        {
            // The configured integer is cast to BarcodeFormat without a range check.
            return (BarcodeFormat)ConfigValues.GetInt(5192);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, and base.Dispose
            // runs in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit is called on each edit's Properties and layout is suspended before any
        /// property is set, so the settings apply as a batch. The matching EndInit calls,
        /// ResumeLayout and PerformLayout must stay after all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            firstNameLabel = new Label();
            firstNameTextEdit = new TextEdit();
            lastNameTextEdit = new TextEdit();
            lastNameLabel = new Label();
            addressTextEdit = new TextEdit();
            addressLabel = new Label();
            emailTextEdit = new TextEdit();
            emailLabel = new Label();
            websiteTextEdit = new TextEdit();
            websiteLabel = new Label();
            mobileTextEdit = new TextEdit();
            mobileLabel = new Label();
            titleTextEdit = new TextEdit();
            titleLabel = new Label();
            revisionTextEdit = new TextEdit();
            revisionLabel = new Label();
            notesTextEdit = new TextEdit();
            notesLabel = new Label();
            birthdayTextEdit = new TextEdit();
            birthdayLabel = new Label();
            organizationLabel = new Label();
            organizationTextEdit = new TextEdit();
            ((System.ComponentModel.ISupportInitialize)(firstNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lastNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(addressTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emailTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(websiteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mobileTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(titleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(revisionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(notesTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(birthdayTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(organizationTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // firstNameLabel
            firstNameLabel.AutoSize = ConfigValues.GetInt(5196) != 0;
            firstNameLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5200), ConfigValues.GetInt(5204));
            firstNameLabel.Name = StringResources.ReadString(12864);
            firstNameLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5208), ConfigValues.GetInt(5212));
            firstNameLabel.TabIndex = ConfigValues.GetInt(5216);
            firstNameLabel.Text = StringResources.ReadString(12889);
            // firstNameTextEdit
            firstNameTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5220), ConfigValues.GetInt(5224));
            firstNameTextEdit.Name = StringResources.ReadString(12912);
            firstNameTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5228), ConfigValues.GetInt(5232));
            firstNameTextEdit.TabIndex = ConfigValues.GetInt(5236);
            // lastNameTextEdit
            lastNameTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5240), ConfigValues.GetInt(5244));
            lastNameTextEdit.Name = StringResources.ReadString(12937);
            lastNameTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5248), ConfigValues.GetInt(5252));
            lastNameTextEdit.TabIndex = ConfigValues.GetInt(5256);
            // lastNameLabel
            lastNameLabel.AutoSize = ConfigValues.GetInt(5260) != 0;
            lastNameLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5264), ConfigValues.GetInt(5268));
            lastNameLabel.Name = StringResources.ReadString(12960);
            lastNameLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5272), ConfigValues.GetInt(5276));
            lastNameLabel.TabIndex = ConfigValues.GetInt(5280);
            lastNameLabel.Text = StringResources.ReadString(12983);
            // addressTextEdit
            addressTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5284), ConfigValues.GetInt(5288));
            addressTextEdit.Name = StringResources.ReadString(13004);
            addressTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5292), ConfigValues.GetInt(5296));
            addressTextEdit.TabIndex = ConfigValues.GetInt(5300);
            // addressLabel
            addressLabel.AutoSize = ConfigValues.GetInt(5304) != 0;
            addressLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5308), ConfigValues.GetInt(5312));
            addressLabel.Name = StringResources.ReadString(13021);
            addressLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5316), ConfigValues.GetInt(5320));
            addressLabel.TabIndex = ConfigValues.GetInt(5324);
            addressLabel.Text = StringResources.ReadString(13038);
            // emailTextEdit
            emailTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5328), ConfigValues.GetInt(5332));
            emailTextEdit.Name = StringResources.ReadString(13051);
            emailTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5336), ConfigValues.GetInt(5340));
            emailTextEdit.TabIndex = ConfigValues.GetInt(5344);
            // emailLabel
            emailLabel.AutoSize = ConfigValues.GetInt(5348) != 0;
            emailLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5352), ConfigValues.GetInt(5356));
            emailLabel.Name = StringResources.ReadString(13068);
            emailLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5360), ConfigValues.GetInt(5364));
            emailLabel.TabIndex = ConfigValues.GetInt(5368);
            emailLabel.Text = StringResources.ReadString(13085);
            // websiteTextEdit
            websiteTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5372), ConfigValues.GetInt(5376));
            websiteTextEdit.Name = StringResources.ReadString(13098);
            websiteTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5380), ConfigValues.GetInt(5384));
            websiteTextEdit.TabIndex = ConfigValues.GetInt(5388);
            // websiteLabel
            websiteLabel.AutoSize = ConfigValues.GetInt(5392) != 0;
            websiteLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5396), ConfigValues.GetInt(5400));
            websiteLabel.Name = StringResources.ReadString(13119);
            websiteLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5404), ConfigValues.GetInt(5408));
            websiteLabel.TabIndex = ConfigValues.GetInt(5412);
            websiteLabel.Text = StringResources.ReadString(13140);
            // mobileTextEdit
            mobileTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5416), ConfigValues.GetInt(5420));
            mobileTextEdit.Name = StringResources.ReadString(13157);
            mobileTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5424), ConfigValues.GetInt(5428));
            mobileTextEdit.TabIndex = ConfigValues.GetInt(5432);
            // mobileLabel
            mobileLabel.AutoSize = ConfigValues.GetInt(5436) != 0;
            mobileLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5440), ConfigValues.GetInt(5444));
            mobileLabel.Name = StringResources.ReadString(13188);
            mobileLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5448), ConfigValues.GetInt(5452));
            mobileLabel.TabIndex = ConfigValues.GetInt(5456);
            mobileLabel.Text = StringResources.ReadString(13219);
            // titleTextEdit
            titleTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5460), ConfigValues.GetInt(5464));
            titleTextEdit.Name = StringResources.ReadString(13246);
            titleTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5468), ConfigValues.GetInt(5472));
            titleTextEdit.TabIndex = ConfigValues.GetInt(5476);
            // titleLabel
            titleLabel.AutoSize = ConfigValues.GetInt(5480) != 0;
            titleLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5484), ConfigValues.GetInt(5488));
            titleLabel.Name = StringResources.ReadString(13261);
            titleLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5492), ConfigValues.GetInt(5496));
            titleLabel.TabIndex = ConfigValues.GetInt(5500);
            titleLabel.Text = StringResources.ReadString(13276);
            // revisionTextEdit
            revisionTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5504), ConfigValues.GetInt(5508));
            revisionTextEdit.Name = StringResources.ReadString(13287);
            revisionTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5512), ConfigValues.GetInt(5516));
            revisionTextEdit.TabIndex = ConfigValues.GetInt(5520);
            // revisionLabel
            revisionLabel.AutoSize = ConfigValues.GetInt(5524) != 0;
            revisionLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5528), ConfigValues.GetInt(5532));
            revisionLabel.Name = StringResources.ReadString(13308);
            revisionLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5536), ConfigValues.GetInt(5540));
            revisionLabel.TabIndex = ConfigValues.GetInt(5544);
            revisionLabel.Text = StringResources.ReadString(13329);
            // notesTextEdit
            notesTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5548), ConfigValues.GetInt(5552));
            notesTextEdit.Name = StringResources.ReadString(13346);
            notesTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5556), ConfigValues.GetInt(5560));
            notesTextEdit.TabIndex = ConfigValues.GetInt(5564);
            // notesLabel
            notesLabel.AutoSize = ConfigValues.GetInt(5568) != 0;
            notesLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5572), ConfigValues.GetInt(5576));
            notesLabel.Name = StringResources.ReadString(13359);
            notesLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5580), ConfigValues.GetInt(5584));
            notesLabel.TabIndex = ConfigValues.GetInt(5588);
            notesLabel.Text = StringResources.ReadString(13372);
            // birthdayTextEdit
            birthdayTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5592), ConfigValues.GetInt(5596));
            birthdayTextEdit.Name = StringResources.ReadString(13381);
            birthdayTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5600), ConfigValues.GetInt(5604));
            birthdayTextEdit.TabIndex = ConfigValues.GetInt(5608);
            // birthdayLabel
            birthdayLabel.AutoSize = ConfigValues.GetInt(5612) != 0;
            birthdayLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5616), ConfigValues.GetInt(5620));
            birthdayLabel.Name = StringResources.ReadString(13398);
            birthdayLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5624), ConfigValues.GetInt(5628));
            birthdayLabel.TabIndex = ConfigValues.GetInt(5632);
            birthdayLabel.Text = StringResources.ReadString(13415);
            // organizationLabel
            organizationLabel.AutoSize = ConfigValues.GetInt(5636) != 0;
            organizationLabel.Location = new System.Drawing.Point(ConfigValues.GetInt(5640), ConfigValues.GetInt(5644));
            organizationLabel.Name = StringResources.ReadString(13428);
            organizationLabel.Size = new System.Drawing.Size(ConfigValues.GetInt(5648), ConfigValues.GetInt(5652));
            organizationLabel.TabIndex = ConfigValues.GetInt(5656);
            organizationLabel.Text = StringResources.ReadString(13449);
            // organizationTextEdit
            organizationTextEdit.Location = new System.Drawing.Point(ConfigValues.GetInt(5660), ConfigValues.GetInt(5664));
            organizationTextEdit.Name = StringResources.ReadString(13466);
            organizationTextEdit.Size = new System.Drawing.Size(ConfigValues.GetInt(5668), ConfigValues.GetInt(5672));
            organizationTextEdit.TabIndex = ConfigValues.GetInt(5676);
            this.AutoScaleDimensions = new System.Drawing.SizeF(ConfigValues.GetFloat(5680), ConfigValues.GetFloat(5684));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)ConfigValues.GetInt(5688);
            this.Controls.Add(organizationTextEdit);
            this.Controls.Add(organizationLabel);
            this.Controls.Add(notesTextEdit);
            this.Controls.Add(notesLabel);
            this.Controls.Add(birthdayTextEdit);
            this.Controls.Add(birthdayLabel);
            this.Controls.Add(titleTextEdit);
            this.Controls.Add(titleLabel);
            this.Controls.Add(revisionTextEdit);
            this.Controls.Add(revisionLabel);
            this.Controls.Add(websiteTextEdit);
            this.Controls.Add(websiteLabel);
            this.Controls.Add(mobileTextEdit);
            this.Controls.Add(mobileLabel);
            this.Controls.Add(addressTextEdit);
            this.Controls.Add(addressLabel);
            this.Controls.Add(emailTextEdit);
            this.Controls.Add(emailLabel);
            this.Controls.Add(lastNameTextEdit);
            this.Controls.Add(lastNameLabel);
            this.Controls.Add(firstNameTextEdit);
            this.Controls.Add(firstNameLabel);
            this.Name = StringResources.ReadString(13487);
            this.Size = new System.Drawing.Size(ConfigValues.GetInt(5692), ConfigValues.GetInt(5696));
            ((System.ComponentModel.ISupportInitialize)(firstNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lastNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(addressTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emailTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(websiteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mobileTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(titleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(revisionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(notesTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(birthdayTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(organizationTextEdit.Properties)).EndInit();
            this.ResumeLayout(ConfigValues.GetInt(5700) != 0);
            this.PerformLayout();
        }
    }
}
