/*
 * Maps a content kind to a newly built input control, turns an error-correction label into a QR
 * level, and shows message boxes. Their caption, buttons and icon come from string resources and
 * integer config values.
 */
using MessagingToolkit.Barcode.QRCode.Decoder;
using System;
using System.Windows.Forms;
namespace App.Barcodes
{
    public static class UiExtensions
    {
        /// <summary>
        /// Builds a new control on each call, so every caller gets its own instance; any kind not
        /// listed in the switch leaves control null, and null is returned.
        /// </summary>
        public static Control CreateControl(this ContentKey kind)
        {
            Control control = null;
            switch (kind)
            {
                case ContentKey.Contact:
                    control = new BarcodeInputControl();
                    break;
                case ContentKey.Email:
                    control = new BarcodeFormPanel();
                    break;
                case ContentKey.Sms:
                    control = new BarcodeEntryPanel();
                    break;
                case ContentKey.Wifi:
                    control = new WifiEntryControl();
                    break;
                case ContentKey.Url:
                    control = new SingleEntryControl();
                    break;
                case ContentKey.Event:
                    control = new DualEntryControl();
                    break;
                case ContentKey.Text:
                    control = new MemoEntryControl();
                    break;
                case ContentKey.Link:
                    control = new ShareLinkPanel();
                    break;
                case ContentKey.Location:
                    control = new BarcodeInputPanel();
                    break;
                // Text and QrCode share the same control type, but each call still creates a
                // separate instance.
                case ContentKey.QrCode:
                    control = new MemoEntryControl();
                    break;
                case ContentKey.Barcodes:
                    control = new BarcodeFormatPanel();
                    break;
                case ContentKey.Phone:
                    control = new BarcodeTextPanel();
                    break;
                case ContentKey.DataMatrix:
                    control = new MemoInputPanel();
                    break;
            }
            return control;
        }

        /// <summary>
        /// Compares the input with four resource strings using ordinal, case-sensitive equality and
        /// returns the first match in the order L, H, M, Q. A null value, or any other text
        /// including one that differs only in case or spacing, throws NotSupportedException.
        /// </summary>
        public static ErrorCorrectionLevel ToErrorCorrectionLevel(this string value)
        {
            if (value != null)
            {
                if (value == StringResources.ReadString(2623))
                {
                    return ErrorCorrectionLevel.L;
                }
                if (value == StringResources.ReadString(2669))
                {
                    return ErrorCorrectionLevel.H;
                }
                if (value == StringResources.ReadString(2663))
                {
                    return ErrorCorrectionLevel.M;
                }
                if (value == StringResources.ReadString(2666))
                {
                    return ErrorCorrectionLevel.Q;
                }
            }
            throw new NotSupportedException(StringResources.ReadString(5442));
        }

        /// <summary>
        /// Shows a modal box with the shared caption resource. The button set and the icon are read
        /// as integers from config and cast to the enums without any range check.
        /// </summary>
        public static void ShowNoticeMessage(this string message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(message, StringResources.ReadString(5547), (MessageBoxButtons)ConfigValues.GetInt(3480), (MessageBoxIcon)ConfigValues.GetInt(3484));
        }

        /// <summary>
        /// Differs from ShowNoticeMessage only in the config keys it reads for buttons and icon.
        /// The button the user presses is not returned to the caller.
        /// </summary>
        public static void ShowConfirmMessage(this string message)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(message, StringResources.ReadString(5547), (MessageBoxButtons)ConfigValues.GetInt(3488), (MessageBoxIcon)ConfigValues.GetInt(3492));
        }
    }
}
