using System;

namespace App.Barcodes
{
    /// <summary>Carries the toolbar action that was chosen.</summary>
    public class ActionEventArgs : EventArgs
    {
        public MenuAction Item { get; set; }
    }
}
