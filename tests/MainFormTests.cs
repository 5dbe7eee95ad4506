/*
 * Drives MainForm through its own fields and handlers: generating on the text page, refusing an
 * empty text, and switching pages from the navigation bar, the type selector and the Ctrl+1
 * shortcut. xUnit builds a new instance for each test, so the constructor's
 * selectPage(ContentKey.Text) runs before every test, and each test starts on the text page
 * whatever the last one left shown. Page and Options are read afresh on each use, so after a
 * switch they give the newly shown controls.
 */
using System;
using System.Windows.Forms;
using App.Barcodes;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        private readonly MainForm form = Ui.Form;

        public MainFormTests()
        {
            Ui.Call(form, "selectPage", ContentKey.Text);
        }

        private Control Page { get { return Ui.Field<Panel>(form, "contentPanel").Controls[0]; } }
        private Control Options { get { return Ui.Field<Panel>(form, "optionsPanel").Controls[0]; } }

        [Fact]
        public void TextPageGeneratesAWatermarkedQrCodeThatDecodesToTheText()
        {
            Ui.Field<MemoEdit>(Page, "memo_edit").Text = "Hello from the text page";
            Ui.Field<SimpleButton>(form, "generateButton").PerformClick();

            var image = Ui.Field<System.Drawing.Image>(form, "barcodeImage");
            var result = Ui.Decode(image);
            Assert.Equal("Hello from the text page", result.Text);
            Assert.Equal(MessagingToolkit.Barcode.BarcodeFormat.QR_CODE, result.BarcodeFormat);
            Assert.NotNull(Ui.Field<PictureBox>(form, "previewBox").Image);
        }

        [Fact]
        public void EmptyTextPageGivesItsNoticeAndNoImage()
        {
            Ui.Field<MemoEdit>(Page, "memo_edit").Text = "";
            var before = Ui.Field<System.Drawing.Image>(form, "barcodeImage");
            var messages = Ui.Modals(() => Ui.Field<SimpleButton>(form, "generateButton").PerformClick());
            Assert.Contains(messages, m => m.Contains("Please provide some text for the QR Code"));
            // Same rather than Equal: the refused click must leave the very image object that was
            // there, neither replaced nor cleared.
            Assert.Same(before, Ui.Field<System.Drawing.Image>(form, "barcodeImage"));
        }

        [Fact]
        public void NavigationBarAndTypeSelectorShowTheirPageAndOptions()
        {
            var tabs = Ui.Field<NavigationBar>(form, "tabs");
            // The handler is called with a null sender, so it must not need one; it has to move
            // tabs.SelectedPage as well as swap both panels.
            Ui.Field<ImageButton>(tabs, "phoneButton").OnButtonClick(null, EventArgs.Empty);
            Assert.IsType<BarcodeTextPanel>(Page);
            Assert.IsType<BarcodeSettingsPanel>(Options);
            Assert.Equal(ContentKey.Phone, tabs.SelectedPage);

            // An unregistered copy generates only the text page.
            var messages = Ui.Modals(() => Ui.Field<SimpleButton>(form, "generateButton").PerformClick());
            Assert.Contains(messages, m => m.Contains("Please register to use this feature."));

            var type = Ui.Field<TypeSelector>(form, "type");
            Ui.Call(type, "OnSecondLabelClick", Ui.Field<StateColorLabel>(type, "secondLabel"), EventArgs.Empty);
            Assert.IsType<BarcodeFormatPanel>(Page);
            Assert.IsType<BarcodeSettingsControl>(Options);
            Assert.True(Ui.Field<StateColorLabel>(type, "secondLabel").Active);

            Ui.Call(type, "OnFourthLabelClick", Ui.Field<StateColorLabel>(type, "fourthLabel"), EventArgs.Empty);
            Assert.IsType<ShareLinkPanel>(Page);
            Assert.IsType<BarcodeSettingsPanel>(Options);

            // A navigation shortcut goes back through selectPage and moves the type selector.
            Ui.Call(form, "ProcessCmdKey", new Message(), Keys.Control | Keys.D1);
            Assert.IsType<MemoEntryControl>(Page);
            Assert.True(Ui.Field<StateColorLabel>(type, "firstLabel").Active);
            Assert.Equal(ContentKey.Text, tabs.SelectedPage);
        }
    }
}
