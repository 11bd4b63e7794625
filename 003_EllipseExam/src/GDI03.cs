/*
 * Shows a form with one button; each click takes the form's GDI device context, calls native GDI
 * Ellipse many times, then releases it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EllipseExam
{
	class GDI03 : Form
	{
		[DllImport("gdi32.dll")]
		private static extern bool Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottmRect);
		private Button btnDraw = null;
		private int x = 30;

		public GDI03()
		{
			btnDraw = new Button();
			btnDraw.Location = new Point(10, 10);
			btnDraw.Size = new Size(50, 50);
			btnDraw.Text = "타원그리기";
			btnDraw.Click += new EventHandler(btnDraw_Click);
			this.Text = "타원그리기 예제";
			this.Controls.Add(btnDraw);
		}
		static void Main(string[] args)
		{
			Application.Run(new GDI03());
		}

		private void btnDraw_Click(object sender, EventArgs e)
		{
			Graphics g = this.CreateGraphics();
			// Between GetHdc and ReleaseHdc the Graphics object cannot draw itself.
			IntPtr hdc = g.GetHdc();
			for (int i = 0; i < 10000; i++)
			{
				// Only the left edge moves, from 50 up to 10049; top, right and bottom stay 0, 0
				// and 1024.
				Ellipse(hdc, i + 50, 0, 0, 1024);
			}
			g.ReleaseHdc(hdc);
			g.Dispose();
		}
	}
}
