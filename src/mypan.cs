/*
 * Paints a half-circle dial with 21 ticks spanning MinMain to MaxMain, labels every fifth tick
 * with its value, and draws a red needle at V's fraction of that span. pointOf maps a fraction
 * from 0 to 1 onto the upper half-circle, so ticks, labels and needle share it. Each property
 * setter stores its value and invalidates, so OnPaint redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pany
{
    /// <summary>
    /// An analogue panel meter: a half-circle dial scaled from MinMain to MaxMain, with tick labels,
    /// and a needle at V. Setting any of the three redraws it.
    /// </summary>
    public class mypan : UserControl
    {
        private int maxMain = 4;
        private int minMain = -4;
        private double v = 0;

        public mypan()
        {
            this.DoubleBuffered = true;
        }

        public int MaxMain
        {
            get { return maxMain; }
            set { maxMain = value; this.Invalidate(); }
        }

        public int MinMain
        {
            get { return minMain; }
            set { minMain = value; this.Invalidate(); }
        }

        public double V
        {
            get { return v; }
            set { v = value; this.Invalidate(); }
        }

        //刻度值在表盘上的点，part为0时在左端，为1时在右端
        private PointF pointOf(PointF center, float radius, double part)
        {
            // The angle runs from π to 2π. Screen y grows downward, so part 0.5 gives cos 0 and
            // sin −1, which is the top of the dial.
            double angle = Math.PI * (1 + part);
            return new PointF(center.X + (float)(radius * Math.Cos(angle)), center.Y + (float)(radius * Math.Sin(angle)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            PointF center = new PointF(Width / 2f, Height - 12);
            // The pivot sits 12 pixels above the bottom edge. The radius keeps 30 pixels free at
            // each side and above for the tick labels, which are drawn 12 pixels outside the arc.
            float radius = Math.Min(Width / 2f - 30, Height - 30);
            using (Pen pen = new Pen(Color.LimeGreen, 2))
            using (Brush brush = new SolidBrush(Color.LimeGreen))
            {
                g.DrawArc(pen, center.X - radius, center.Y - radius, 2 * radius, 2 * radius, 180, 180);
                // 20格刻度，每5格一个标注
                for (int i = 0; i <= 20; i++)
                {
                    double part = i / 20.0;
                    float tick = i % 5 == 0 ? 10 : 5;
                    g.DrawLine(pen, pointOf(center, radius, part), pointOf(center, radius - tick, part));
                    if (i % 5 == 0)
                    {
                        // With the defaults −4 and 4, tick i = 5 gives part 0.25 and the label −2.
                        // The format "0.##" drops trailing zeros and keeps at most two decimals.
                        string text = (minMain + (maxMain - minMain) * part).ToString("0.##");
                        SizeF size = g.MeasureString(text, this.Font);
                        PointF at = pointOf(center, radius + 12, part);
                        g.DrawString(text, this.Font, brush, at.X - size.Width / 2, at.Y - size.Height / 2);
                    }
                }
                // 指针停在表盘两端之内
                double needle = maxMain == minMain ? 0 : (v - minMain) / (maxMain - minMain);
                // An empty span puts the needle at the left end. V = 6 on −4 to 4 gives 10 / 8 =
                // 1.25, which is clamped to the right end.
                needle = Math.Max(0, Math.Min(1, needle));
                using (Pen needlePen = new Pen(Color.Red, 2))
                {
                    g.DrawLine(needlePen, center, pointOf(center, radius - 4, needle));
                }
                g.FillEllipse(brush, center.X - 4, center.Y - 4, 8, 8);
            }
        }
    }
}
