/*
 * Opens a 500 by 500 window that, on each repaint, draws a five-point polygon with a red outline
 * and a violet fill.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ConsoleApplication1
{
    class GDI04 : Form
    {
        Point[] pnt = new Point[5];

        public GDI04()
        {
            this.Text = "GDI폴리곤";
            Size = new Size(500, 500);
            pnt[0] = new Point(80, 20);
            pnt[1] = new Point(30, 50);
            pnt[2] = new Point(50, 100);
            pnt[3] = new Point(100, 100);
            pnt[4] = new Point(130, 55);
        }

        static void Main(string[] args)
        {
            Application.Run(new GDI04());
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen p = new Pen(Color.Red, 3);
            Brush b = Brushes.Violet;
            g.DrawPolygon(p, pnt);
            // The fill comes after the outline, so it paints over the inner half of the 3-pixel
            // red border.
            g.FillPolygon(b, pnt);

            // A new pen is made on each paint and freed here; the shared stock brush is not
            // disposed.
            p.Dispose();
            base.OnPaint(e);
        }
    }
}
