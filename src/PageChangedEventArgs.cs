using System;

namespace App.Barcodes
{
    /// <summary>Carries the content page chosen on the navigation bar.</summary>
    public class PageChangedEventArgs : EventArgs
    {
        public ContentKey Page { get; set; }
    }
}
