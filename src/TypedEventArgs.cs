/*
 * Event arguments that carry a ContentKey value in a settable Type property.
 */
using System;

namespace App.Barcodes
{
    public class TypedEventArgs : EventArgs
    {
        private ContentKey type;

        public ContentKey Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
