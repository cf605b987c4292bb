/*
 * Shows a scaled-down minimap of a large image, with a yellow rectangle marking the part visible
 * in the owner window and blinking squares marking a list of points. setPreview stores the
 * thumbnail and sizes the client area to it. setPos redraws the yellow rectangle onto a fresh copy
 * of the thumbnail whenever the owner's view moves. Markers are given in full-image coordinates,
 * scaled by tiffW and tiffH, and are drawn on Paint and on every timer tick; each tick alternates
 * between drawing them and erasing them with thumbnail pixels. A click outside the rectangle is
 * converted to image coordinates, clamped, and passed to the owning PosterImage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace VeryLargeImageManager
{
    public partial class Preview : Form
    {
        /// <summary>
        /// The caller's list is kept by reference, so items the caller adds later are drawn too.
        /// </summary>
        private System.Collections.Generic.List<ObjToPaint> objsToPaint;
        /// <summary>
        /// Last visible-area rectangle in client pixels, written by setPos and read by MouseClick
        /// to ignore clicks inside it.
        /// </summary>
        private Rectangle recVis=new Rectangle();
        /// <summary>
        /// Current frame carrying the yellow rectangle; it is disposed on the next setPos or on
        /// closing.
        /// </summary>
        public Bitmap tempb;
        /// <summary>
        /// Visible area as percentages of the full image, kept so the timer can redraw the
        /// rectangle without the setPos arguments.
        /// </summary>
        private double px, py, pw, ph;
        private int tiffW, tiffH;
        /// <summary>
        /// Unmarked thumbnail. Each frame and each erase copies from it, so it is never drawn on.
        /// </summary>
        public Bitmap background;
        /// <summary>
        /// Blink phase flipped on every tick: when true, the tick erases the markers instead of
        /// drawing them.
        /// </summary>
        bool colorB = false;

        

        public Preview(Bitmap background, int tiffW, int tiffH, List<ObjToPaint> objsToPaint)
        {
            this.tiffW = tiffW;
            this.tiffH = tiffH;
            this.objsToPaint = objsToPaint;
            InitializeComponent();
            this.Opacity = General.OPACITY;
            // The thumbnail's own pixel size becomes the client size.
            setPreview(background);
        }

        public void setPreview(Bitmap background)
        {
            this.background = background;
            // BackgroundImage gets its own clone so setPos can dispose it without touching
            // background.
            this.BackgroundImage = (Bitmap)(background.Clone());
            this.ClientSize = new Size(this.background.Width, this.background.Height);
        }

        public void setPos(int x, int y, int w, int h, int wt, int ht, int zoomPerc)
        {
            // The old frame, or on the first call the clone from setPreview, stays the
            // BackgroundImage until it is replaced below, so nothing may paint in between.
            if(tempb != null)
                tempb.Dispose();
            else
                this.BackgroundImage.Dispose();
            
            tempb = (Bitmap)background.Clone();
            Graphics g = Graphics.FromImage(tempb);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Converts the view offset to a percentage of the full image. With wt 10000, x 2000
            // and zoomPerc 50 this gives 40, which is 80 pixels on a 200-pixel-wide client.
            // zoomPerc, wt and ht must be nonzero.
            px = (100d / wt)*x / zoomPerc*100;
            py = (100d / ht)*y / zoomPerc*100;
            pw = (100d / wt*w) / zoomPerc*100;
            ph = (100d / ht*h)/  zoomPerc*100;
            // Percentages are mapped back to client pixels, and the int casts truncate, so an
            // offset of 79.9 becomes 79.
            recVis = new Rectangle((int)(this.ClientSize.Width/100d* px), (int)(this.ClientSize.Height/100d * py), (int)(this.ClientSize.Width/100d * pw), (int)(this.ClientSize.Height/100d * ph));
            g.DrawRectangle(Pens.Yellow, recVis);
            g.Dispose();
            // Refresh repaints at once, and Preview_Paint then draws the markers over the new
            // frame.
            this.BackgroundImage = tempb;
            this.Refresh();
            
        }

        private void Preview_Load(object sender, EventArgs e)
        {
        }

        private void Preview_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
        }

        private void Preview_Paint(object sender, PaintEventArgs e)
        {
            
            foreach (ObjToPaint obj in objsToPaint)
            {
                // Maps an image point to client pixels: on a 200-pixel-wide client with tiffW
                // 10000, obj.x 5000 lands at 100.
                int px = (int)((this.ClientSize.Width / 100d) * (100d / tiffW) * obj.x);
                int py = (int)((this.ClientSize.Height / 100d) * (100d / tiffH) * obj.y);
                // The half-size uses the vertical scale for both axes, so the marker stays square.
                int delta = (int)((this.ClientSize.Height / 100d) * (100d / tiffH) * obj.delta);
                //the minimum size is 4 pixel
                if (delta < 2)
                    delta = 2;
                using (Pen pen = new Pen(obj.color, 1))
                    e.Graphics.DrawRectangle(pen, new Rectangle(px - delta, py - delta, delta * 2, delta * 2));
            }
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            
            // Draws straight onto the window rather than invalidating it, so the form is not
            // repainted every 500 ms.
            Graphics g = Graphics.FromHwnd(this.Handle);
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            foreach (ObjToPaint obj in objsToPaint)
            {
                int px = (int)((this.ClientSize.Width / 100d) * (100d / tiffW) * obj.x);
                int py = (int)((this.ClientSize.Height / 100d) * (100d / tiffH) * obj.y);
                int delta = (int)((this.ClientSize.Height / 100d) * (100d / tiffH) * obj.delta);
                //the minimum size
                if (delta < 2)
                    delta = 2;

                if (colorB)
                {
                    // Erases a marker by copying thumbnail pixels one pixel beyond the square on
                    // every side, which covers the pen stroke. This relies on background matching
                    // the client size, as setPreview arranges.
                    g.DrawImage(background, px - delta - 1, py - delta - 1, new Rectangle(px - delta - 1, py - delta - 1, delta * 2 + 2, delta * 2 + 2), GraphicsUnit.Pixel);
                }
                else {
                    using (Pen pen = new Pen(obj.color, 1))
                        g.DrawRectangle(pen, new Rectangle(px - delta, py - delta, delta * 2, delta * 2));
                    
                }
                // Redrawn on each pass because an erase can overwrite the parts of the yellow
                // rectangle that cross a marker.
                g.DrawRectangle(Pens.Yellow, new Rectangle((int)(this.ClientSize.Width / 100d * this.px), (int)(this.ClientSize.Height / 100d * this.py), (int)(this.ClientSize.Width / 100d * this.pw), (int)(this.ClientSize.Height / 100d * this.ph)));
               
            }
            g.Dispose();
            colorB = !colorB;

        }

        private void Preview_Activated(object sender, EventArgs e)
        {
            
            // Fully opaque while active, and back to the shared General.OPACITY once another
            // window takes focus.
            this.Opacity = 1;
        }

        private void Preview_Deactivate(object sender, EventArgs e)
        {
            this.Opacity = General.OPACITY;
        }

        private void Preview_Shown(object sender, EventArgs e)
        {
        }

        private void Preview_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // Puts the minimap at the top right of the owner's client area, 10 pixels in from
                // the right edge and 10 pixels below the tool strip. Half the gap between outer
                // width and client width stands in for one side border.
                int x = ((PosterImage)this.Owner).Left + (((PosterImage)this.Owner).Width - ((PosterImage)this.Owner).ClientSize.Width) / 2 + (((PosterImage)this.Owner).ClientSize.Width - this.Width) - 10;
                int y = ((PosterImage)this.Owner).Top + (((PosterImage)this.Owner).Height - ((PosterImage)this.Owner).ClientSize.Height) / 2 + 10 + ((PosterImage)this.Owner).toolStrip1.Height;
                this.Location = new Point(x,y);
            }
        }
        
        private void Preview_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on or inside the visible rectangle do nothing.
            if (e.X < recVis.Left || e.X > recVis.Left + recVis.Width || e.Y < recVis.Top || e.Y > recVis.Top + recVis.Height)
            {
                
                // Converts client pixels back to image pixels: on a 200-pixel-wide client with
                // tiffW 10000, a click at X 50 gives x 2500.
                int x = (int)(tiffW / 100d * (100 / (double)this.ClientSize.Width * e.X));
                int y = (int)(tiffH / 100d * (100 / (double)this.ClientSize.Height * e.Y));
                // Half of the owner's view in image pixels: an 800-pixel view at zoomPerc 50 gives
                // 800.
                int w = (int)(((PosterImage)this.Owner).picImg.ClientSize.Width / ((PosterImage)this.Owner).zoomPerc * 100d / 2d);
                int h = (int)(((PosterImage)this.Owner).picImg.ClientSize.Height / ((PosterImage)this.Owner).zoomPerc * 100d / 2d);
                //bordo sinistro
                if (x - w < 0)
                    x = w;
                //bordo destro
                else if(x + w > tiffW)
                {
                    // The clamps keep the centre at least w from each edge. When the image is
                    // narrower than the view, the left clamp wins and x becomes w.
                    x = tiffW - w;
                    if (x - w < 0)
                        x = w;
                }
                //bordo sopra
                if (y - h < 0)
                    y = h;
                //bordo sotto
                else if(y + h > tiffH)
                {
                    y = tiffH - h;
                    if (y - h < 0)
                        y = h;
                }
                ((PosterImage)this.Owner).moveTo(x,y);
            }
         
            
        }

        private void Preview_MouseHover(object sender, EventArgs e)
        {
            this.Focus();
        }

        private void Preview_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases all three bitmaps. If setPos never ran, tempb is null, and the empty catch
            // absorbs the exception after the first two are already disposed.
            try
            {

                background.Dispose();
                background = null;
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
                tempb.Dispose();
                tempb = null;
            }
            catch (Exception)
            {
            }
        }
        
    }
}
