// Stand-in for the DevExpress WinForms controls and helpers that src/ uses, built on
// System.Windows.Forms: only the members the program calls. Skins are a plain stand-in.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>
        /// Does nothing in this stub, so forms keep the standard Windows frame; DevExpress turns on
        /// skinned form borders here.
        /// </summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers no skins here, whereas DevExpress adds its bonus skin set.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        /// <summary>
        /// The skin name is ignored, so the look never changes, unlike DevExpress, which applies
        /// the named skin.
        /// </summary>
        public void SetSkinStyle(string skinName) { }
    }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    public enum ToolTipType { Default, Standard, SuperTip }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor;
        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set { useBackColor = value; owner.Apply(); }
        }
    }

    /// <summary>Colours and font of a control, applied to that control as they are set.</summary>
    public class AppearanceObject
    {
        private readonly Control control;
        private Color backColor;
        public AppearanceObject(Control control)
        {
            this.control = control;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Color BackColor
        {
            get { return backColor; }
            // Here the colour reaches the control only while Options.UseBackColor is true;
            // DevExpress sets UseBackColor itself when BackColor is assigned.
            set { backColor = value; Apply(); }
        }

        public Font Font
        {
            get { return control.Font; }
            set { control.Font = value; }
        }

        internal void Apply()
        {
            if (Options.UseBackColor) control.BackColor = backColor;
        }
    }

    /// <summary>Shows a tooltip over each control it is given.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container.Add(this); }
        /// <summary>
        /// Stored but ignored by the plain ToolTip, whereas DevExpress draws its tooltips by these
        /// settings.
        /// </summary>
        public int RoundRadius { get; set; }
        public ToolTipType ToolTipType { get; set; }

        public void SetToolTip(Control control, string text)
        {
            toolTip.SetToolTip(control, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) Add(button);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The editor settings that the designer code reaches through Properties.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem()
        {
            Buttons = new EditorButtonCollection();
            // DisplayFormat and EditFormat are kept but never used to format text in this stub;
            // DevExpress editors format their values by them.
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
        }

        public EditorButtonCollection Buttons { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBoxBase owner;
        public RepositoryItemTextEdit(TextBoxBase owner) { this.owner = owner; }

        public bool ReadOnly
        {
            get { return owner.ReadOnly; }
            set { owner.ReadOnly = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;
        public RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }

        public ComboBox.ObjectCollection Items { get { return owner.Items; } }

        public TextEditStyles TextEditStyle
        {
            get { return owner.DropDownStyle == ComboBoxStyle.DropDownList ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
            set { owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;
        public RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; private set; }
    }

    public class XtraUserControl : UserControl { }

    public class SimpleButton : Button { }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }
        public AppearanceObject Appearance { get; private set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            // Shows the standard Windows message box rather than the skinned DevExpress one.
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }
        public RepositoryItemTextEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; private set; }

        /// <summary>The item whose text is shown, or the typed text when no item has it.</summary>
        public object EditValue
        {
            get { return SelectedItem ?? Text; }
            set
            {
                int index = Items.IndexOf(value);
                if (index >= 0 || DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = index;
                else Text = Convert.ToString(value);
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItem();
            Maximum = 100000;
        }
        public RepositoryItem Properties { get; private set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }
    }

    /// <summary>Shows its colour; a click opens the colour dialog to choose another.</summary>
    public class ColorEdit : Button
    {
        private Color color = Color.Black;
        public ColorEdit() { Properties = new RepositoryItem(); }
        public RepositoryItem Properties { get; private set; }

        public object EditValue
        {
            get { return color; }
            set
            {
                color = (Color)value;
                BackColor = color;
                Text = color.IsNamedColor ? color.Name : ColorTranslator.ToHtml(color);
                ForeColor = color.GetBrightness() < 0.5f ? Color.White : Color.Black;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog { Color = color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) EditValue = dialog.Color;
            }
        }
    }
}
