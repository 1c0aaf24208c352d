/*
 * Draws a solid border of one color and width on all four sides, on top of the normal panel
 * painting. Changing either border property repaints the panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyroTec
{
    /// <summary>
    /// A panel painted with a border of BorderColor, BorderSize pixels wide.
    /// </summary>
    public class PanelEx : Panel
    {
        private Color borderColor = SystemColors.ActiveBorder;
        private int borderSize = 1;

        public PanelEx(IContainer container)
        {
            // Registers the panel with the given container so it is disposed along with it; a null
            // container throws here.
            container.Add(this);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Invalidate queues a repaint, so the new color shows without waiting for some
                // other paint.
                Invalidate();
            }
        }

        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base.OnPaint so the background does not cover the border; the border
            // sits inside ClientRectangle, so a width of 3 takes 3 pixels from each edge.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                borderColor, borderSize, ButtonBorderStyle.Solid,
                borderColor, borderSize, ButtonBorderStyle.Solid,
                borderColor, borderSize, ButtonBorderStyle.Solid,
                borderColor, borderSize, ButtonBorderStyle.Solid);
        }
    }
}
