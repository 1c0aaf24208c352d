/*
 * Shows one of three bitmaps by mouse state: PressImage while a button is held, otherwise
 * HoverImage while the pointer is over it, otherwise NormalImage. NormalImage is used whenever the
 * chosen one is null. Mouse handlers set a flag and call Redraw. With a Transparent BackColor,
 * OnPaint copies the parent's pixels under the control and draws the image unscaled on top.
 * Otherwise it sets the image as BackgroundImage, which the designer lays out with Zoom.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MivoZa
{
    public partial class ImageButton : UserControl
    {
        public ImageButton()
        {
            InitializeComponent(); 
        }

        public Bitmap NormalImage { get; set; }
        public Bitmap HoverImage { get; set; }
        public Bitmap PressImage { get; set; }

        private void Redraw()
        {
            if (this.BackColor == Color.Transparent)
            {
                // Repaints the parent area under the button at once, children included, so OnPaint
                // copies fresh parent pixels.
                this.Parent.Invalidate(RegionInParent, true);
                this.Parent.Update();
                
            }
            else
            {
                this.Invalidate();
            }
        }

        private bool IsHover { get; set; }
        private bool IsPressed { get; set; }

        
        private Rectangle RegionInParent
        {
            get
            {
                // Maps the client origin through screen coordinates into the parent's client
                // space. A client origin at (40, 12) in the parent gives (40, 12, 72, 58) at the
                // designer size.
                Point point = new Point(0, 0);
                point = this.PointToScreen(point);
                point = this.Parent.PointToClient(point);
                return new Rectangle(point, this.ClientSize);
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Image img = NormalImage;
            if (IsPressed)
            {
                img = PressImage == null ? NormalImage : PressImage;
            }
            else if (IsHover)
            {
                img = HoverImage == null ? NormalImage : HoverImage;                
            }

            if (this.BackColor == Color.Transparent)
            {
                IntPtr p = Win32Ex.WindowAPI.GetDC(this.Parent.Handle);
                Rectangle rect = this.RegionInParent;
                Win32Ex.WindowAPI.BitBlt(e.Graphics.GetHdc(), 0, 0, this.ClientSize.Width, this.ClientSize.Height, p, rect.Left, rect.Top, Win32Ex.TernaryRasterOperations.SRCCOPY);
                // The HDC is released before drawing the image, because the Graphics cannot draw
                // while its HDC is held.
                e.Graphics.ReleaseHdc();
                Win32Ex.WindowAPI.ReleaseDC(this.Parent.Handle, p);

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;  // set antialias mode
                if (img != null)
                {
                    e.Graphics.DrawImage(img, 0, 0);
                }
                   
            }
            else
            {
                this.BackgroundImage = img;
            }

        }

        //Remove flick because of drawing
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x20;
                return createParams;
            }
        }

        private void onMouseHover(object sender, EventArgs e)
        {
            IsHover = true;
            Redraw();
        }

        private void onMouseLeave(object sender, EventArgs e)
        {
            IsHover = false;
            Redraw();
        }

        private void onMouseDown(object sender, MouseEventArgs e)
        {
            IsPressed = true;
            Redraw();
        }

        private void onMouseUp(object sender, MouseEventArgs e)
        {
            IsPressed = false;
            Redraw();
        }

 

    }
}
