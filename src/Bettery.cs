/*
 * Draws a battery gauge on a double-buffered control: a green outline with a solid cap on its
 * right, an inner bar sized by Percentage, and the percentage as centred text under the body.
 * Setting Percentage stores the value and invalidates, so the next OnPaint draws each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace newBettery
{
    /// <summary>
    /// A battery outline filled to Percentage, with the figure under it; MainForm uses it as the
    /// gauge of how full the log buffer is.
    /// </summary>
    public class Bettery : UserControl
    {
        private int percentage = 0;

        public Bettery()
        {
            this.DoubleBuffered = true;
        }

        public int Percentage
        {
            get { return percentage; }
            set
            {
                percentage = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // 外壳和正极
            int capWidth = Width / 12;
            // The body leaves room on the right for the cap and a margin, and 44 pixels below for
            // the label. For Width 120 the cap is 10 wide and the body 100.
            Rectangle body = new Rectangle(4, 8, Width - capWidth - 10, Height - 44);
            Rectangle cap = new Rectangle(body.Right, body.Top + body.Height / 3, capWidth, body.Height / 3);
            using (Pen pen = new Pen(Color.LimeGreen, 2))
            {
                g.DrawRectangle(pen, body);
            }
            using (Brush brush = new SolidBrush(Color.LimeGreen))
            {
                g.FillRectangle(brush, cap);
                // 按百分比填充
                int fill = (body.Width - 6) * Math.Min(percentage, 100) / 100;
                // For that 100-wide body at 50 percent, the bar is (100 − 6) × 50 / 100 = 47
                // pixels, inset 3 pixels from the outline. Above 100 the bar stays full while the
                // text shows the real number.
                g.FillRectangle(brush, body.X + 3, body.Y + 3, fill, body.Height - 6);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                g.DrawString(percentage.ToString() + "%", this.Font, brush, new RectangleF(0, body.Bottom + 8, Width, Height - body.Bottom - 8), format);
            }
        }
    }
}
