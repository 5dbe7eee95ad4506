/*
 * A WinForms user control that implements IBarcodeInput by pairing a drop-down of barcode format
 * names with a multi-line text field. The constructor builds the controls, then fills a
 * name-to-format dictionary and loads its keys into the drop-down. Callers read the text and the
 * format from the editors, and can check or reset them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MessagingToolkit.Barcode;

namespace App.Barcodes
{
    public class BarcodeFormatPanel : UserControl, IBarcodeInput
    {
        /// <summary>
        /// Keys are the exact strings added to the drop-down, so GetBarcodeFormat can turn the
        /// selected item back into its format. A duplicate key in the initializer makes
        /// Dictionary.Add throw ArgumentException, which would fail the constructor.
        /// </summary>
        private readonly Dictionary<string, BarcodeFormat> formats;
        private IContainer components;
        private Label formatLabel;
        private ComboBoxEdit formatComboBox;
        private Label dataLabel;
        private MemoEdit dataMemoEdit;

        public BarcodeFormatPanel()
        {
            // This must come before the dictionary fill and the item loop, because it creates
            // formatComboBox; with the calls swapped, the loop would dereference null.
            InitializeComponent();

            formats = new Dictionary<string, BarcodeFormat>
                                       {
                                           {StringResources.ReadString(15670), (BarcodeFormat)ConfigValues.GetInt(6972)},
                                           {StringResources.ReadString(15697), (BarcodeFormat)ConfigValues.GetInt(6976)},
                                           {StringResources.ReadString(15712), (BarcodeFormat)ConfigValues.GetInt(6980)},
                                           {StringResources.ReadString(15727), (BarcodeFormat)ConfigValues.GetInt(6984)},
                                           {StringResources.ReadString(15744), (BarcodeFormat)ConfigValues.GetInt(6988)},
                                           {StringResources.ReadString(15765), (BarcodeFormat)ConfigValues.GetInt(6992)},
                                           {StringResources.ReadString(15786), (BarcodeFormat)ConfigValues.GetInt(6996)},
                                           {StringResources.ReadString(15807), (BarcodeFormat)ConfigValues.GetInt(7000)},
                                           {StringResources.ReadString(15822), (BarcodeFormat)ConfigValues.GetInt(7004)},
                                           {StringResources.ReadString(15855), (BarcodeFormat)ConfigValues.GetInt(7008)},
                                           {StringResources.ReadString(15870), (BarcodeFormat)ConfigValues.GetInt(7012)},
                                           {StringResources.ReadString(15883), (BarcodeFormat)ConfigValues.GetInt(7016)},
                                           {StringResources.ReadString(15894), (BarcodeFormat)ConfigValues.GetInt(7020)},
                                           {StringResources.ReadString(15901), (BarcodeFormat)ConfigValues.GetInt(7024)},
                                           {StringResources.ReadString(15938), (BarcodeFormat)ConfigValues.GetInt(7028)},
                                           {StringResources.ReadString(15951), (BarcodeFormat)ConfigValues.GetInt(7032)},
                                           {StringResources.ReadString(15966), (BarcodeFormat)ConfigValues.GetInt(7036)},
                                           {StringResources.ReadString(15991), (BarcodeFormat)ConfigValues.GetInt(7040)},
                                           {StringResources.ReadString(16012), (BarcodeFormat)ConfigValues.GetInt(7044)},
                                           {StringResources.ReadString(16033), (BarcodeFormat)ConfigValues.GetInt(7048)},
                                           {StringResources.ReadString(16068), (BarcodeFormat)ConfigValues.GetInt(7052)},
                                           {StringResources.ReadString(16083), (BarcodeFormat)ConfigValues.GetInt(7056)},
                                           {StringResources.ReadString(16114), (BarcodeFormat)ConfigValues.GetInt(7060)},
                                           {StringResources.ReadString(16129), (BarcodeFormat)ConfigValues.GetInt(7064)},
                                           {StringResources.ReadString(16162), (BarcodeFormat)ConfigValues.GetInt(7068)},
                                           {StringResources.ReadString(16195), (BarcodeFormat)ConfigValues.GetInt(7072)},
                                           {StringResources.ReadString(16206), (BarcodeFormat)ConfigValues.GetInt(7076)}
                                       };

            // Items go in the dictionary's enumeration order, so every SelectedIndex set on this
            // control means a position in that order.
            foreach (var kvp in formats)
            {
                formatComboBox.Properties.Items.Add(kvp.Key);
            }
            // The starting selection is an index looked up from ConfigValues, not a format name.
            formatComboBox.SelectedIndex = ConfigValues.GetInt(7080);
        }

        public void ClearInputs()
        {
            dataMemoEdit.Text = string.Empty;
            // The reset index comes from a different ConfigValues key than the one the constructor
            // uses, so the cleared selection need not match the first one shown.
            formatComboBox.SelectedIndex = ConfigValues.GetInt(6832);
        }

        public string GetText()
        {
            return this.dataMemoEdit.Text;
        }

        /// <summary>
        /// Null or empty text shows a notice before returning. Whitespace-only text counts as
        /// non-empty and takes the second branch. Both results are nonzero tests on ConfigValues
        /// lookups.
        /// </summary>
        public bool IsInputValid()
        {
            if (string.IsNullOrEmpty(this.dataMemoEdit.Text))
            {
                UiExtensions.ShowNoticeMessage(StringResources.ReadString(13510));
                return ConfigValues.GetInt(6836) != 0;
            }
            return ConfigValues.GetInt(6840) != 0;
        }

        public BarcodeFormat GetBarcodeFormat()
        {
            // With no item selected, SelectedItem is null, and the dictionary indexer throws
            // ArgumentNullException for a null key.
            return formats[(string)formatComboBox.SelectedItem];
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released
            // through base.Dispose as members of Controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/EndInit on the editor properties and SuspendLayout/ResumeLayout bracket the
        /// setup, so that property changes are applied together and layout runs once at the end.
        /// Every position, size, tab index and flag is read from ConfigValues by key.
        /// </summary>
        private void InitializeComponent()
        {
            formatLabel = new Label();
            formatComboBox = new ComboBoxEdit();
            dataLabel = new Label();
            dataMemoEdit = new MemoEdit();
            ((ISupportInitialize)formatComboBox.Properties).BeginInit();
            ((ISupportInitialize)dataMemoEdit.Properties).BeginInit();
            this.SuspendLayout();

            formatLabel.AutoSize = ConfigValues.GetInt(6844) != 0;
            formatLabel.Location = new Point(ConfigValues.GetInt(6848), ConfigValues.GetInt(6852));
            formatLabel.Name = StringResources.ReadString(15582);
            formatLabel.Size = new Size(ConfigValues.GetInt(6856), ConfigValues.GetInt(6860));
            formatLabel.TabIndex = ConfigValues.GetInt(6864);
            formatLabel.Text = StringResources.ReadString(15601);

            formatComboBox.EditValue = "";
            formatComboBox.Location = new Point(ConfigValues.GetInt(6868), ConfigValues.GetInt(6872));
            formatComboBox.Name = StringResources.ReadString(15616);
            EditorButton[] buttons = new EditorButton[ConfigValues.GetInt(6876)];
            buttons[ConfigValues.GetInt(6880)] = new EditorButton((ButtonPredefines)ConfigValues.GetInt(6884));
            formatComboBox.Properties.Buttons.AddRange(buttons);
            formatComboBox.Properties.TextEditStyle = (TextEditStyles)ConfigValues.GetInt(6888);
            formatComboBox.Size = new Size(ConfigValues.GetInt(6892), ConfigValues.GetInt(6896));
            formatComboBox.TabIndex = ConfigValues.GetInt(6900);

            dataLabel.AutoSize = ConfigValues.GetInt(6904) != 0;
            dataLabel.Location = new Point(ConfigValues.GetInt(6908), ConfigValues.GetInt(6912));
            dataLabel.Name = StringResources.ReadString(13569);
            dataLabel.Size = new Size(ConfigValues.GetInt(6916), ConfigValues.GetInt(6920));
            dataLabel.TabIndex = ConfigValues.GetInt(6924);
            dataLabel.Text = StringResources.ReadString(13584);

            dataMemoEdit.Location = new Point(ConfigValues.GetInt(6928), ConfigValues.GetInt(6932));
            dataMemoEdit.Name = StringResources.ReadString(13595);
            dataMemoEdit.Size = new Size(ConfigValues.GetInt(6936), ConfigValues.GetInt(6940));
            dataMemoEdit.TabIndex = ConfigValues.GetInt(6944);

            this.AutoScaleDimensions = new SizeF(ConfigValues.GetFloat(6948), ConfigValues.GetFloat(6952));
            this.AutoScaleMode = (AutoScaleMode)ConfigValues.GetInt(6956);
            this.Controls.Add(dataMemoEdit);
            this.Controls.Add(dataLabel);
            this.Controls.Add(formatComboBox);
            this.Controls.Add(formatLabel);
            this.Name = StringResources.ReadString(15635);
            this.Size = new Size(ConfigValues.GetInt(6960), ConfigValues.GetInt(6964));
            ((ISupportInitialize)formatComboBox.Properties).EndInit();
            ((ISupportInitialize)dataMemoEdit.Properties).EndInit();
            this.ResumeLayout(ConfigValues.GetInt(6968) != 0);
            this.PerformLayout();
        }
    }
}
