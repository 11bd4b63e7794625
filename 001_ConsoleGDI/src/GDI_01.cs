/*
 * Shows a window holding one button; clicking it fills the form's whole client area blue, drawing
 * directly through a Graphics object created on demand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConsoleGDI_
{
    class GDI_01 : Form
    {
        private Button btn = null;
        public GDI_01()
        {
            btn = new Button();
            btn.Text = "검색";
            btn.Location = new System.Drawing.Point(10, 10);
            btn.Size = new Size(200, 100);
            btn.Click += new EventHandler(btn_Click);
            Text = "GDI+ 예제 첫번째";
            Controls.Add(btn);
        }

        static void Main(string[] args)
        {
            // Runs the message loop until this form closes.
            Application.Run(new GDI_01());
        }

        protected void btn_Click(object sender, EventArgs e)
        {
            // Drawn once outside the Paint event, so any later repaint of the form clears the blue
            // fill.
            Graphics g = CreateGraphics();
            SolidBrush b = new SolidBrush(Color.Blue);
            g.FillRectangle(b, ClientRectangle);
            // Frees the brush's and surface's GDI resources right after drawing.
            b.Dispose();
            g.Dispose();
        }
    }
}
