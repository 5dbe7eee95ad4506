/*
 * Turns clicks on the seven toolbar image buttons into ItemSelected notifications carrying a
 * MenuAction. The constructor runs the layout setup first, gathers the buttons into a list, clears
 * their hover state and wires each click to RaiseItemSelected with a fixed action. The access
 * button starts visible only when TempNameSource.IsAdminMode() returns true, and ShowAccessButton
 * and HideAccessButton can change that later.
 */
namespace App.Barcodes
{
    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;

    public partial class ShortcutToolbar : UserControl
    {
        private readonly List<ImageButton> _buttons;
        public EventHandler<ActionEventArgs> ItemSelected;

        public ShortcutToolbar()
        {
            this._buttons = new List<ImageButton>();
            // The button fields stay null until InitializeComponent creates them, so the list and
            // the click wiring must come after it.
            this.InitializeComponent();
            _buttons.Add(this._btnInfo);
            _buttons.Add(this._btnCopy);
            _buttons.Add(this._btnOpen);
            _buttons.Add(this._btnSave);
            _buttons.Add(this._btnTwitter);
            _buttons.Add(this._btnHelp);
            _buttons.Add(this._btnAdmin);
            // The layout sets IsHovered to true on every button, and this resets each one to
            // false.
            this._buttons.ForEach(button => button.IsHovered = false);
            this._btnInfo.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.About); };
            this._btnCopy.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.CopyImage); };
            this._btnOpen.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.OpenImage); };
            this._btnSave.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.SaveImage); };
            this._btnTwitter.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.ShareImage); };
            this._btnHelp.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.Help); };
            this._btnAdmin.OnButtonClick += delegate { this.RaiseItemSelected(MenuAction.Register); };
            this._btnAdmin.Visible = TempNameSource.IsAdminMode();
        }

        public void ShowAccessButton()
        {
            this._btnAdmin.Visible = true;
        }

        public void HideAccessButton()
        {
            this._btnAdmin.Visible = false;
        }

        private void RaiseItemSelected(MenuAction action)
        {
            // With no subscriber, the click is dropped and no event is raised.
            if (this.ItemSelected == null)
                return;
            ActionEventArgs args = new ActionEventArgs() { Item = action };
            this.ItemSelected(this, args);
        }
    }
}
