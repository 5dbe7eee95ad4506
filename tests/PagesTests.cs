/*
 * Checks the input pages and their helpers apart from MainForm's registration check. It covers the
 * text each page builds and its notice when emptied, and an encode and decode of every page's text
 * with the options panel MainForm pairs with it. It also covers the format list, the location and
 * meeting fields, the save formats and the scan form. Fill takes the place of typing, and most
 * tests judge a result by decoding what the encoder drew.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Barcodes;
using DevExpress.XtraEditors;
using MessagingToolkit.Barcode;
using Xunit;

namespace Tests
{
    public class PagesTests
    {
        public PagesTests() { Ui.Start(); }

        /// <summary>
        /// Only direct children are filled, in TabIndex order, and values that run out give way to
        /// "v" plus the edit's position. For a page with three edits, Fill(page, "+441234") sets
        /// "+441234", "v1" and "v2", and values beyond the edit count are ignored.
        /// </summary>
        private static void Fill(Control page, params string[] values)
        {
            var edits = page.Controls.OfType<TextEdit>().OrderBy(c => c.TabIndex).ToList();
            for (int i = 0; i < edits.Count; i++) edits[i].Text = i < values.Length ? values[i] : "v" + i;
        }

        public static IEnumerable<object[]> NewPages()
        {
            // Each row holds a fresh page, the values for its edits in tab order, the text GetText
            // must build, and the words that follow "Please provide the " in its notice.
            yield return new object[] { new BarcodeTextPanel(), new[] { "+441234" }, "TEL:+441234", "phone number" };
            yield return new object[] { new BarcodeEntryPanel(), new[] { "+441234", "Hi there" }, "SMSTO:+441234:Hi there", "phone number" };
            yield return new object[] { new BarcodeFormPanel(), new[] { "a@b.example", "Sub", "Body" }, "MATMSG:TO:a@b.example;SUB:Sub;BODY:Body;;", "e-mail address" };
            yield return new object[] { new WifiEntryControl(), new[] { "home", "secret" }, "WIFI:T:WPA;S:home;P:secret;;", "network name" };
        }

        [Theory]
        [MemberData(nameof(NewPages))]
        public void NewPagesBuildTheirTextAndRequireTheirFirstField(IBarcodeInput page, string[] values, string expected, string notice)
        {
            Fill((Control)page, values);
            Assert.True(page.IsInputValid());
            Assert.Equal(expected, page.GetText());

            page.ClearInputs();
            // Starts true, so Assert.False passes only if IsInputValid really ran and returned
            // false.
            bool valid = true;
            var messages = Ui.Modals(() => valid = page.IsInputValid());
            Assert.False(valid);
            Assert.Contains(messages, m => m.Contains("Please provide the " + notice));
        }

        public static IEnumerable<object[]> EveryPage()
        {
            foreach (ContentKey key in new[] { ContentKey.Text, ContentKey.Contact, ContentKey.Event, ContentKey.Location, ContentKey.Phone,
                ContentKey.Sms, ContentKey.Email, ContentKey.Wifi, ContentKey.Url, ContentKey.Barcodes, ContentKey.DataMatrix, ContentKey.Link })
                yield return new object[] { key };
        }

        /// <summary>Behind the registration check: the page and options MainForm shows, run as generateBarcode runs them.</summary>
        [Theory]
        [MemberData(nameof(EveryPage))]
        public void EveryPageGeneratesACodeOfItsOwnText(ContentKey key)
        {
            var form = Ui.Form;
            // Keys from Barcodes upward in ContentKey's order are reached through selectType, and
            // the others through selectPage.
            Ui.Call(form, key >= ContentKey.Barcodes ? "selectType" : "selectPage", key);
            var input = (IBarcodeInput)Ui.Field<Panel>(form, "contentPanel").Controls[0];
            var settings = (IBarcodeSettings)Ui.Field<Panel>(form, "optionsPanel").Controls[0];
            // These two values suit the location page's latitude and longitude. Every other page
            // takes them in its first two edits and fillers after, so each page has text to
            // encode.
            Fill((Control)input, "51.5", "-0.12");

            Assert.True(input.IsInputValid());
            BarcodeEncoder encoder = settings.CreateEncoder();
            // Fixed to Png whatever the options panel chose, so every page is decoded from the
            // same lossless file.
            encoder.ImageFormat = ImageFormat.Png;
            Result result = Ui.Decode(encoder.Encode(input.GetBarcodeFormat(), input.GetText()));
            Assert.Equal(input.GetText(), result.Text);
            Assert.Equal(key == ContentKey.DataMatrix ? BarcodeFormat.DATA_MATRIX : BarcodeFormat.QR_CODE, result.BarcodeFormat);
        }

        [Fact]
        public void FormatListLocationOptionsAndEventLabelsTakeEffect()
        {
            var panel = new BarcodeFormatPanel();
            // The last digit is the EAN-13 check digit. Weighting the first twelve digits 1, 3, 1,
            // 3… gives 83, and 10 − 3 = 7, so the encoder accepts the number.
            Fill(panel, "5901234123457");
            Ui.Field<ComboBoxEdit>(panel, "formatComboBox").SelectedItem = "EAN-13";
            Assert.Equal(BarcodeFormat.EAN_13, panel.GetBarcodeFormat());
            var encoder = new BarcodeSettingsControl().CreateEncoder();
            Assert.Equal(BarcodeFormat.EAN_13, Ui.Decode(encoder.Encode(panel.GetBarcodeFormat(), panel.GetText())).BarcodeFormat);

            var location = new BarcodeInputPanel();
            Fill(location, "51.5");
            // The second entry needs only the latitude: the later edits hold Fill's fillers, yet
            // the text carries 51.5 alone. With the first entry both values are joined as
            // latitude,longitude.
            Ui.Field<ComboBoxEdit>(location, "comboBoxEdit1").SelectedIndex = 1;
            Assert.True(location.IsInputValid());
            Assert.Equal("GEO:51.5", location.GetText());
            Fill(location, "51.5", "-0.12");
            Ui.Field<ComboBoxEdit>(location, "comboBoxEdit1").SelectedIndex = 0;
            Assert.Equal("GEO:51.5,-0.12", location.GetText());

            // Filled as the labels say: the field under "Website Address:" is the website.
            var meeting = new DualEntryControl();
            var website = meeting.Controls.OfType<Label>().Single(l => l.Text == "Website Address:");
            // The website edit is the nearest TextEdit below the label by Top, so moving fields on
            // the form changes which one is picked; every other edit gets the note.
            var under = meeting.Controls.OfType<TextEdit>().Where(e => e.Top > website.Top).OrderBy(e => e.Top).First();
            foreach (var edit in meeting.Controls.OfType<TextEdit>()) edit.Text = edit == under ? "example.org" : "Lunch at noon";
            Assert.Equal("MECARDBeginNAME:example.org NOTE:Lunch at noon ENDEND", meeting.GetText());
        }

        [Fact]
        public void SavingInEachFilterEntryWritesThatFormat()
        {
            string[] filter = ImageResourcesFilter().Split('|');
            // A dialog filter alternates description and pattern, so 10 pieces make five entries.
            Assert.Equal(10, filter.Length);
            var expected = new Dictionary<string, ImageFormat> { { "png", ImageFormat.Png }, { "jpg", ImageFormat.Jpeg }, { "bmp", ImageFormat.Bmp }, { "gif", ImageFormat.Gif }, { "tiff", ImageFormat.Tiff } };
            for (int index = 1; index <= 5; index++)
            {
                // FilterIndex counts from 1, so entry index has its pattern at 2 × index − 1;
                // index 2, for example, reads filter[3]. The saved file's real format must match
                // that pattern's extension, so the filter's order and ToImageFormat's order must
                // agree.
                string path = Path.Combine(Path.GetTempPath(), "saved" + Path.GetExtension(filter[2 * index - 1]));
                new Bitmap(20, 20).Save(path, ImageHelper.ToImageFormat(index));
                using (var saved = Image.FromFile(path))
                    Assert.Equal(expected[Path.GetExtension(path).TrimStart('.')].Guid, saved.RawFormat.Guid);
            }
            Assert.Throws<NotSupportedException>(() => ImageHelper.ToImageFormat(6));
        }

        private static string ImageResourcesFilter()
        {
            var type = typeof(MainForm).Assembly.GetType("App.Barcodes.ImageResources");
            // Read through reflection because ImagesFilter is a non-public static property. If the
            // type is not found, GetType gives null and the test fails with a
            // NullReferenceException.
            return (string)type.GetProperty("ImagesFilter", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void ScanFormDecodesAnImageAndRefusesOneWithNoCode()
        {
            string path = Path.Combine(Path.GetTempPath(), "scan.png");
            new BarcodeEncoder().Encode(BarcodeFormat.QR_CODE, "scan me").Save(path, ImageFormat.Png);
            var form = new BarcodeScanForm { FileName = path };
            Assert.True(form.TryDecodeBarcode());
            Assert.Equal("scan me", Ui.Field<MemoEdit>(form, "contentMemoEdit").Text);
            Assert.Equal("QR_CODE", Ui.Field<TextEdit>(form, "typeTextEdit").Text);

            // The same path is overwritten with a new 200 × 200 bitmap, whose pixels are all
            // transparent, so there is nothing in it to read.
            new Bitmap(200, 200).Save(path, ImageFormat.Png);
            bool decoded = true;
            var messages = Ui.Modals(() => decoded = new BarcodeScanForm { FileName = path }.TryDecodeBarcode());
            Assert.False(decoded);
            Assert.Contains(messages, m => m.Contains("No barcode found in image."));
        }
    }
}
