/*
 * Shows a form where the user picks a content key from a navigation bar or a type selector. It
 * swaps the matching input control into contentPanel and a settings control into optionsPanel. On
 * generate, it encodes the input's text with an encoder built by that settings control. The result
 * is kept full-size in barcodeImage and as a thumbnail in previewBox, and the save, copy and share
 * actions read barcodeImage. currentType is the shared state that selectPage and selectType check
 * and set, so a repeated selection does not rebuild anything. Toolbar items, the preview's context
 * menu, buttons and keyboard shortcuts all route into the same private methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace App.Barcodes
{
    /// <summary>
    /// Main window that ties key selection, input, settings, encoding and image export together
    /// through the fields below.
    /// </summary>
    public class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key last chosen through the tabs, the selector or a shortcut. It is compared by
        /// selectPage and selectType to skip repeats, and generateBarcode reads it to decide
        /// whether an unregistered user may generate.
        /// </summary>
        private ContentKey currentType;
        /// <summary>
        /// Full-size image from the last successful encode, null until then. generateBarcode
        /// disposes the one it replaces; save_png, copyToClipboard and shareImage only read it.
        /// </summary>
        private Image barcodeImage;
        private IContainer components;
        private NavigationBar tabs;
        private Panel contentPanel;
        private ContextMenuStrip imageMenu;
        private ToolStripMenuItem m_SaveToPNG;
        private ToolStripMenuItem m_CopyToClipboard;
        private ToolStripMenuItem m_Share;
        private Panel typePanel;
        private TypeSelector type;
        private SimpleButton clearButton;
        private SimpleButton generateButton;
        private Panel optionsPanel;
        private PictureBox previewBox;
        private GroupControl previewGroup;
        private CheckEdit topMostCheck;
        private wyDay.Controls.AutomaticUpdater automaticUpdater;
        private ShortcutToolbar toolbar;

        public MainForm()
        {
            // Must run first: every field used below is created there.
            InitializeComponent();

            // The switcher needs its placeholder before ShowContent can place a control anywhere.
            ContentSwitcher.ContentPlaceholder = contentPanel;
            ContentSwitcher.Instance.ShowContent(new MemoEntryControl(), (ContentKey)ConfigValues.GetInt(4756));

            // Attached before SelectedPage is assigned below. If that setter raises OnPageChanged,
            // the call goes through selectPage, whose guard compares against currentType, which
            // still holds its default value at that point.
            tabs.OnPageChanged = (s, e) =>
            {
                selectPage(e.Page);
            };
            tabs.SelectedPage = (ContentKey)ConfigValues.GetInt(4760);

            // Assigned directly instead of through selectPage or selectType, so a later selection
            // of this same key returns at their guard and does not rebuild the content.
            currentType = (ContentKey)ConfigValues.GetInt(4764);
            // Fills optionsPanel for the starting key without going through selectType, so neither
            // the tabs nor the selector are touched.
            selectOptions((ContentKey)ConfigValues.GetInt(4768));

            // Wired only after currentType is set, so a selection of that same key stops at
            // selectType's guard.
            type.SelectionChanged = (s, e) =>
            {
                selectType(e.Type);
            };
            toolbar.ItemSelected += new EventHandler<ActionEventArgs>(toolbar_ItemSelected);
        }

        //Form Events

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Only an unregistered copy whose trial state is 0 enters this branch. The user must
            // enter a key or the process ends. Registered copies and any other trial state go
            // straight to the update check.
            if (!TempNameSource.IsRegistered())
            {
                if (TempNameSource.GetTrialState() == 0)
                {
                    if (XtraMessageBox.Show(StringResources.ReadString(10288), StringResources.ReadString(5547), MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        // Shown borderless, without a taskbar entry or maximize box, as a modal
                        // step before the main form is usable.
                        var f = new KeyEntryForm();
                        f.FormBorderStyle = FormBorderStyle.None;
                        f.ShowInTaskbar = false;
                        f.MaximizeBox = false;
                        // An OK result from the key form is taken as a valid key. Any other result
                        // ends the process just as dismissing the message does.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            TempNameSource.SaveRegistration();
                            toolbar.ShowAccessButton();
                        }
                        else
                        {
                            // Kill terminates the process at once instead of closing the form, so
                            // no form closing events run.
                            Process.GetCurrentProcess().Kill();
                        }

                    }
                    else
                    {
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
            
            // Reached on every load that was not ended above, so the update check runs at each
            // start.
            automaticUpdater.ForceCheckForUpdate();
        }

        /// <summary>
        /// Maps each toolbar action to the same method the menu, buttons or shortcuts use. Actions
        /// not listed are ignored.
        /// </summary>
        private void toolbar_ItemSelected(object sender, ActionEventArgs e)
        {
            switch (e.Item)
            {
                case MenuAction.About:
                    showAboutDialog();
                    break;
                case MenuAction.CopyImage:
                    copyToClipboard();
                    break;
                case MenuAction.OpenImage:
                    load_picture();
                    break;
                case MenuAction.SaveImage:
                    save_png();
                    break;
                case MenuAction.ShareImage:
                    shareImage();
                    break;
                case MenuAction.Help:
                    showHelpDialog();
                    break;
                case MenuAction.Register:
                    showRegistration();
                    break;
                default:
                    break;
            }
        }


        //Methods

        private void showHelpDialog()
        {
            var f = new HelpDialog();
            f.ShowDialog();
        }

        private void showRegistration()
        {
            // Unlike the startup path, cancelling here only closes the dialog. On OK the toolbar
            // is updated before the registration is saved.
            var f = new KeyEntryForm();
            if (f.ShowDialog() == DialogResult.OK)
            {
                toolbar.ShowAccessButton();
                TempNameSource.SaveRegistration();
            }
        }

        /// <summary>
        /// Selection entry point for the type selector and the later shortcuts. It rebuilds the
        /// input and options controls and then syncs both navigation widgets to the new key.
        /// </summary>
        private void selectType(ContentKey key)
        {
            // currentType is updated before the tabs and the selector are changed. If their
            // setters raise OnPageChanged or SelectionChanged, the call comes back here or to
            // selectPage and stops at this guard.
            if (currentType == key)
            {
                return;
            }
            
            currentType = key;

            // Example: key 0 calls ResetSelection on the tabs, and any other key calls
            // ClearActiveButtons, so no tab appears selected for a type chosen outside the tabs.
            if (key != 0)
            {
                tabs.ClearActiveButtons();
            }
            else
            {
                tabs.ResetSelection();
            }
            
            // CreateControl builds a fresh input control on every real change, so text typed into
            // the previous one is not carried over.
            ContentSwitcher.Instance.ShowContent(UiExtensions.CreateControl(key), key);

            selectOptions(key);

            type.SelectedType = key;
            type.UpdateLinks();
        }

        /// <summary>
        /// Selection entry point for the tabs and the earlier shortcuts. It mirrors selectType but
        /// moves the tabs to the key and only refreshes the selector's default link.
        /// </summary>
        private void selectPage(ContentKey key)
        {
            // This guard does the same for selectPage: re-selecting the current key does not
            // recreate the input control.
            if (currentType == key)
            {
                return;
            }
            currentType = key;
            type.UpdateDefaultLink();
            ContentSwitcher.Instance.ShowContent(UiExtensions.CreateControl(key), key);
            tabs.SelectedPage = key;
            tabs.UpdateButtonStates();
            selectOptions(key);

        }

        private void showAboutDialog()
        {
            var f = new AboutDialog();
            f.ShowDialog();
        }

        /// <summary>
        /// Decodes a barcode from a chosen image file. The result form is shown only if
        /// TryDecodeBarcode reports success, and both dialogs are disposed by their using
        /// declarations.
        /// </summary>
        private void load_picture()
        {
            using System.Windows.Forms.OpenFileDialog f = new System.Windows.Forms.OpenFileDialog();
            f.Filter = ImageResources.ImagesFilter;
            if (f.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using BarcodeScanForm form = new BarcodeScanForm();
            form.FileName = f.FileName;
            if (form.TryDecodeBarcode())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Registration is checked before the image, so an unregistered user sees the registration
        /// message even when nothing has been generated yet.
        /// </summary>
        private void shareImage()
        {
            if (TempNameSource.IsRegistered() == false)
            {
                UiExtensions.ShowConfirmMessage(StringResources.ReadString(10401));
                return;
            }
            if (barcodeImage == null)
            {
                UiExtensions.ShowNoticeMessage(StringResources.ReadString(10500));
                return;
            }

            using var f = new ShareImageForm();
            f.ImageToShare = barcodeImage;

            // The share form opens only when EnsureAuthorized returns true; otherwise it is
            // disposed without being shown.
            if (f.EnsureAuthorized())
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Writes barcodeImage to a user-chosen file. Any exception, from the dialog, the format
        /// lookup or the write, is shown as a notice instead of propagating.
        /// </summary>
        private void save_png()
        {
            try
            {
                if (barcodeImage != null)
                {
                    using System.Windows.Forms.SaveFileDialog f = new System.Windows.Forms.SaveFileDialog();
                    f.Filter = ImageResources.ImagesFilter;
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // FilterIndex is 1-based and counts entries of ImagesFilter, so the format
                        // follows the filter the user picked, not the file extension typed.
                        var format = ImageHelper.ToImageFormat(f.FilterIndex);
                        using Bitmap copy = new Bitmap(barcodeImage);
                        copy.Save(f.FileName, format);
                        UiExtensions.ShowConfirmMessage(StringResources.ReadString(10555));
                    }
                }
                else
                {
                    UiExtensions.ShowNoticeMessage(StringResources.ReadString(10604));
                }
            }
            catch (Exception e)
            {
                UiExtensions.ShowNoticeMessage(e.Message);
            }
        }

        /// <summary>
        /// Same gate order as shareImage: registration first, then a null check on the image.
        /// </summary>
        private void copyToClipboard()
        {
            if (!TempNameSource.IsRegistered())
            {
                UiExtensions.ShowConfirmMessage(StringResources.ReadString(10401));
                return;
            }
            if (barcodeImage != null)
            {
                Clipboard.SetImage(barcodeImage);
                UiExtensions.ShowConfirmMessage(StringResources.ReadString(10683));
                return;
            }
            UiExtensions.ShowNoticeMessage(StringResources.ReadString(10734));
        }

        /// <summary>
        /// Leaves exactly one child in optionsPanel, which generateBarcode reads by index as
        /// IBarcodeSettings. The first two keys get a BarcodeSettingsControl, and the third and
        /// every other key get a BarcodeSettingsPanel.
        /// </summary>
        private void selectOptions(ContentKey key)
        {
            optionsPanel.Controls.Clear();
            if (key == (ContentKey)ConfigValues.GetInt(4144))
            {
                optionsPanel.Controls.Add(new BarcodeSettingsControl());
                return;
            }
            else if (key == (ContentKey)ConfigValues.GetInt(4148))
            {
                optionsPanel.Controls.Add(new BarcodeSettingsControl());
                return;
            }
            else if (key == (ContentKey)ConfigValues.GetInt(4152))
            {
                optionsPanel.Controls.Add(new BarcodeSettingsPanel());
                return;
            }
            optionsPanel.Controls.Add(new BarcodeSettingsPanel());
        }

        private void clearInputs()
        {
            // The cast requires the child at this index of contentPanel to implement
            // IBarcodeInput.
            IBarcodeInput input = (IBarcodeInput)contentPanel.Controls[ConfigValues.GetInt(4156)];
            input.ClearInputs();
        }

        private void generateBarcode()
        {
            // An unregistered user may generate only while currentType equals the one configured
            // key. Every other key shows the registration message.
            if (!TempNameSource.IsRegistered())
            {
                if (currentType != (ContentKey)ConfigValues.GetInt(4160))
                {
                    UiExtensions.ShowConfirmMessage(StringResources.ReadString(10401));
                    return;
                }
            }
            IBarcodeInput input = (IBarcodeInput)contentPanel.Controls[ConfigValues.GetInt(4164)];
            // Invalid input ends here, leaving barcodeImage and the preview unchanged.
            if (!input.IsInputValid())
            {
                return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // Read after the input check, so the encoder is only built when there is valid
                // text to encode.
                IBarcodeSettings settings = (IBarcodeSettings)optionsPanel.Controls[ConfigValues.GetInt(4168)];
                BarcodeEncoder encoder = settings.CreateEncoder();
                // PNG is set regardless of the settings control, so every stored image uses that
                // format.
                encoder.ImageFormat = ImageFormat.Png;
                // If Encode throws, barcodeImage and the preview keep the previous result; a
                // replaced image or preview is released.
                Image previousImage = barcodeImage;
                barcodeImage = encoder.Encode(input.GetBarcodeFormat(), input.GetText());
                previousImage?.Dispose();
                if (!TempNameSource.IsRegistered())
                {
                    // Applied to the full-size image, so the preview, saved files and clipboard
                    // copies all carry the watermark.
                    ImageHelper.ApplyWatermark(barcodeImage);
                }
                Image previousPreview = previewBox.Image;
                // The thumbnail is scaled between the settings' minimum and maximum sizes.
                // barcodeImage keeps the full size for export.
                previewBox.Image = ImageHelper.ThumbnailImage(barcodeImage, settings.MinimumSize, settings.MaximumSize);
                previousPreview?.Dispose();
            }
            catch (Exception e)
            {
                UiExtensions.ShowNoticeMessage(e.Message);
            }
            finally
            {
                // Restores the cursor on success and after a reported exception alike.
                Cursor = Cursors.Default;
            }
        }

        //Button Events

        private void clearButton_Click(object sender, EventArgs e)
        {
            clearInputs();
        }

        private void generateButton_Click(object sender, EventArgs e)
        {
            generateBarcode();
        }

        private void topMostCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the check box onto the form's TopMost each time it changes.
            this.TopMost = topMostCheck.Checked;
        }

        private void m_SaveToPNG_Click(object sender, EventArgs e)
        {
            save_png();
        }

        private void m_CopyToClipboard_Click(object sender, EventArgs e)
        {
            copyToClipboard();
        }

        private void m_Share_Click(object sender, EventArgs e)
        {
            shareImage();
        }

        /// <summary>
        /// Compares keyData with each configured shortcut in turn. The first match runs its action
        /// and returns true to mark the key handled. A key matching none goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys)ConfigValues.GetInt(4172))
            {
                load_picture();
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4180))
            {
                save_png();
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4188))
            {
                copyToClipboard();
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4196))
            {
                shareImage();
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4204))
            {
                generateBarcode();
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4212))
            {
                clearInputs();
                return true;
            }
            // These shortcuts go through selectPage, which moves the tabs. The later ones go
            // through selectType, which moves the type selector.
            if (keyData == (Keys)ConfigValues.GetInt(4220))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4224));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4232))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4236));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4244))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4248));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4256))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4260));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4268))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4272));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4280))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4284));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4292))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4296));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4304))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4308));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4316))
            {
                selectPage((ContentKey)ConfigValues.GetInt(4320));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4328))
            {
                selectType((ContentKey)ConfigValues.GetInt(4332));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4340))
            {
                selectType((ContentKey)ConfigValues.GetInt(4344));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4352))
            {
                selectType((ContentKey)ConfigValues.GetInt(4356));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4364))
            {
                selectType((ContentKey)ConfigValues.GetInt(4368));
                return true;
            }
            if (keyData == (Keys)ConfigValues.GetInt(4376))
            {
                showAboutDialog();
                return true;
            }
            // Unmatched keys keep the default handling, such as focus movement and mnemonics.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Disposing components also disposes imageMenu, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Builds the controls with layout suspended and init begun, sets their properties, adds
        /// them to the form and then resumes. tabs.SelectedPage and type.SelectedType are set here
        /// before the constructor attaches any handler, so these first values cannot reach
        /// selectPage or selectType.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            imageMenu = new ContextMenuStrip(components);
            m_SaveToPNG = new ToolStripMenuItem();
            m_CopyToClipboard = new ToolStripMenuItem();
            m_Share = new ToolStripMenuItem();
            contentPanel = new Panel();
            typePanel = new Panel();
            clearButton = new SimpleButton();
            generateButton = new SimpleButton();
            optionsPanel = new Panel();
            previewBox = new PictureBox();
            previewGroup = new GroupControl();
            topMostCheck = new CheckEdit();
            automaticUpdater = new wyDay.Controls.AutomaticUpdater();
            toolbar = new ShortcutToolbar();
            type = new TypeSelector();
            tabs = new NavigationBar();
            imageMenu.SuspendLayout();
            typePanel.SuspendLayout();
            ((ISupportInitialize)previewBox).BeginInit();
            ((ISupportInitialize)previewGroup).BeginInit();
            previewGroup.SuspendLayout();
            ((ISupportInitialize)topMostCheck.Properties).BeginInit();
            ((ISupportInitialize)automaticUpdater).BeginInit();
            SuspendLayout();
            // 
            // imageMenu
            // 
            imageMenu.Items.AddRange(new ToolStripItem[] { m_SaveToPNG, m_CopyToClipboard, m_Share });
            imageMenu.Name = StringResources.ReadString(10815);
            imageMenu.RenderMode = (ToolStripRenderMode)ConfigValues.GetInt(4400);
            imageMenu.Size = new Size(ConfigValues.GetInt(4404), ConfigValues.GetInt(4408));
            // 
            // m_SaveToPNG
            // 
            m_SaveToPNG.Name = StringResources.ReadString(10834);
            m_SaveToPNG.Size = new Size(ConfigValues.GetInt(4412), ConfigValues.GetInt(4416));
            m_SaveToPNG.Text = StringResources.ReadString(10877);
            m_SaveToPNG.Click += new EventHandler(m_SaveToPNG_Click);
            // 
            // m_CopyToClipboard
            // 
            m_CopyToClipboard.Name = StringResources.ReadString(10886);
            m_CopyToClipboard.Size = new Size(ConfigValues.GetInt(4420), ConfigValues.GetInt(4424));
            m_CopyToClipboard.Text = StringResources.ReadString(10929);
            m_CopyToClipboard.Click += new EventHandler(m_CopyToClipboard_Click);
            // 
            // m_Share
            // 
            m_Share.Name = StringResources.ReadString(10938);
            m_Share.Size = new Size(ConfigValues.GetInt(4428), ConfigValues.GetInt(4432));
            m_Share.Text = StringResources.ReadString(1459);
            m_Share.Click += new EventHandler(m_Share_Click);
            // 
            // contentPanel
            // 
            contentPanel.Location = new Point(ConfigValues.GetInt(4436), ConfigValues.GetInt(4440));
            contentPanel.Name = StringResources.ReadString(10987);
            contentPanel.Size = new Size(ConfigValues.GetInt(4444), ConfigValues.GetInt(4448));
            contentPanel.TabIndex = ConfigValues.GetInt(4452);
            // 
            // typePanel
            // 
            typePanel.Controls.Add(type);
            typePanel.Location = new Point(ConfigValues.GetInt(4456), ConfigValues.GetInt(4460));
            typePanel.Name = StringResources.ReadString(11008);
            typePanel.Size = new Size(ConfigValues.GetInt(4464), ConfigValues.GetInt(4468));
            typePanel.TabIndex = ConfigValues.GetInt(4472);
            // 
            // clearButton
            // 
            clearButton.Location = new Point(ConfigValues.GetInt(4476), ConfigValues.GetInt(4480));
            clearButton.Name = StringResources.ReadString(11021);
            clearButton.Size = new Size(ConfigValues.GetInt(4484), ConfigValues.GetInt(4488));
            clearButton.TabIndex = ConfigValues.GetInt(4492);
            clearButton.Text = StringResources.ReadString(11038);
            clearButton.Click += new EventHandler(clearButton_Click);
            // 
            // generateButton
            // 
            generateButton.Location = new Point(ConfigValues.GetInt(4496), ConfigValues.GetInt(4500));
            generateButton.Name = StringResources.ReadString(11049);
            generateButton.Size = new Size(ConfigValues.GetInt(4504), ConfigValues.GetInt(4508));
            generateButton.TabIndex = ConfigValues.GetInt(4512);
            generateButton.Text = StringResources.ReadString(11072);
            generateButton.Click += new EventHandler(generateButton_Click);
            // 
            // optionsPanel
            // 
            optionsPanel.BackColor = Color.Transparent;
            optionsPanel.Location = new Point(ConfigValues.GetInt(4516), ConfigValues.GetInt(4520));
            optionsPanel.Name = StringResources.ReadString(11089);
            optionsPanel.Size = new Size(ConfigValues.GetInt(4524), ConfigValues.GetInt(4528));
            optionsPanel.TabIndex = ConfigValues.GetInt(4532);
            // 
            // previewBox
            // 
            previewBox.ContextMenuStrip = imageMenu;
            previewBox.Location = new Point(ConfigValues.GetInt(4536), ConfigValues.GetInt(4540));
            previewBox.Name = StringResources.ReadString(9768);
            previewBox.Size = new Size(ConfigValues.GetInt(4544), ConfigValues.GetInt(4548));
            previewBox.SizeMode = (PictureBoxSizeMode)ConfigValues.GetInt(4552);
            previewBox.TabIndex = ConfigValues.GetInt(4556);
            previewBox.TabStop = false;
            // 
            // previewGroup
            // 
            previewGroup.Controls.Add(previewBox);
            previewGroup.Location = new Point(ConfigValues.GetInt(4564), ConfigValues.GetInt(4568));
            previewGroup.Name = StringResources.ReadString(11112);
            previewGroup.Size = new Size(ConfigValues.GetInt(4572), ConfigValues.GetInt(4576));
            previewGroup.TabIndex = ConfigValues.GetInt(4580);
            previewGroup.Text = StringResources.ReadString(11139);
            // 
            // topMostCheck
            // 
            topMostCheck.Location = new Point(ConfigValues.GetInt(4584), ConfigValues.GetInt(4588));
            topMostCheck.Name = StringResources.ReadString(11154);
            topMostCheck.Properties.Caption = StringResources.ReadString(11183);
            topMostCheck.Size = new Size(ConfigValues.GetInt(4592), ConfigValues.GetInt(4596));
            topMostCheck.TabIndex = ConfigValues.GetInt(4600);
            topMostCheck.CheckedChanged += new EventHandler(topMostCheck_CheckedChanged);
            // 
            // automaticUpdater
            // 
            automaticUpdater.ContainerForm = this;
            automaticUpdater.DaysBetweenChecks = ConfigValues.GetInt(4604);
            automaticUpdater.GUID = StringResources.ReadString(11210);
            automaticUpdater.Location = new Point(ConfigValues.GetInt(4608), ConfigValues.GetInt(4612));
            automaticUpdater.Name = StringResources.ReadString(11283);
            automaticUpdater.Size = new Size(ConfigValues.GetInt(4616), ConfigValues.GetInt(4620));
            automaticUpdater.TabIndex = ConfigValues.GetInt(4624);
            automaticUpdater.UpdateType = (wyDay.Controls.UpdateType)ConfigValues.GetInt(4628);
            automaticUpdater.wyUpdateCommandline = null;
            // 
            // toolbar
            // 
            toolbar.Location = new Point(ConfigValues.GetInt(4632), ConfigValues.GetInt(4636));
            toolbar.Name = StringResources.ReadString(11298);
            toolbar.Size = new Size(ConfigValues.GetInt(4640), ConfigValues.GetInt(4644));
            toolbar.TabIndex = ConfigValues.GetInt(4648);
            // 
            // type
            // 
            type.Location = new Point(ConfigValues.GetInt(4652), ConfigValues.GetInt(4656));
            type.Name = StringResources.ReadString(11311);
            type.SelectedType = (ContentKey)ConfigValues.GetInt(4660);
            type.Size = new Size(ConfigValues.GetInt(4664), ConfigValues.GetInt(4668));
            type.TabIndex = ConfigValues.GetInt(4672);
            // 
            // tabs
            // 
            tabs.BackColor = Color.White;
            tabs.Location = new Point(ConfigValues.GetInt(4676), ConfigValues.GetInt(4680));
            tabs.Name = StringResources.ReadString(11362);
            tabs.OnPageChanged = null;
            tabs.SelectedPage = (ContentKey)ConfigValues.GetInt(4684);
            tabs.Size = new Size(ConfigValues.GetInt(4688), ConfigValues.GetInt(4692));
            tabs.TabIndex = ConfigValues.GetInt(4696);
            // 
            // MainForm
            // 
            Appearance.BackColor = Color.White;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(4704), ConfigValues.GetFloat(4708));
            AutoScaleMode = (AutoScaleMode)ConfigValues.GetInt(4712);
            ClientSize = new Size(ConfigValues.GetInt(4716), ConfigValues.GetInt(4720));
            Controls.Add(toolbar);
            Controls.Add(automaticUpdater);
            Controls.Add(topMostCheck);
            Controls.Add(clearButton);
            Controls.Add(generateButton);
            Controls.Add(typePanel);
            Controls.Add(contentPanel);
            Controls.Add(tabs);
            Controls.Add(optionsPanel);
            Controls.Add(previewGroup);
            FormBorderStyle = (FormBorderStyle)ConfigValues.GetInt(4724);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResources.ReadString(11395);
            StartPosition = (FormStartPosition)ConfigValues.GetInt(4736);
            this.Text = StringResources.ReadString(5547);
            Load += new EventHandler(MainForm_Load);
            imageMenu.ResumeLayout(false);
            typePanel.ResumeLayout(false);
            ((ISupportInitialize)previewBox).EndInit();
            ((ISupportInitialize)previewGroup).EndInit();
            previewGroup.ResumeLayout(false);
            ((ISupportInitialize)topMostCheck.Properties).EndInit();
            ((ISupportInitialize)automaticUpdater).EndInit();
            ResumeLayout(false);
        }
    }
}
