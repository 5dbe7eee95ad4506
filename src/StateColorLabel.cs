/*
 * A label that switches its text color among three set colors: the active color while Active is
 * true, and otherwise the hover color while the pointer is over it and the normal color once it
 * leaves. Setting Active writes ForeColor at once, and the mouse handlers leave ForeColor alone
 * while Active is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace App.Barcodes
{
    public sealed class StateColorLabel : Label
    {
        private bool active;

        /// <summary>
        /// The three color fields start as Color.Empty, and changing one does not update ForeColor
        /// until Active is set or a mouse event applies it.
        /// </summary>
        private Color normalForeColor;

        private Color hoverForeColor;

        private Color activeForeColor;

        public Color NormalForeColor
        {
            get
            {
                return this.normalForeColor;
            }
            set
            {
                this.normalForeColor = value;
            }
        }

        public Color HoverForeColor
        {
            get
            {
                return this.hoverForeColor;
            }
            set
            {
                this.hoverForeColor = value;
            }
        }

        public Color ActiveForeColor
        {
            get
            {
                return this.activeForeColor;
            }
            set
            {
                this.activeForeColor = value;
            }
        }

        public bool Active
        {
            get
            {
                return this.active;
            }
            set
            {
                this.active = value;
                // Turning Active off restores the normal color even while the pointer is still
                // over the label; the hover color returns on the next mouse enter.
                this.ForeColor = ((!value)?this.NormalForeColor:this.ActiveForeColor);
            }
        }

        public StateColorLabel()
        {
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            if (!this.Active)
            {
                this.ForeColor = this.HoverForeColor;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!this.Active)
            {
                this.ForeColor = this.NormalForeColor;
            }
            base.OnMouseLeave(e);
        }
    }
}
