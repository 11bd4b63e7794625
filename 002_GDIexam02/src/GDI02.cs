/*
 * Shows a window with a three-item list box whose items are painted by hand. The constructor
 * builds and fills the list and attaches the draw and measure handlers. The load handler then
 * switches the list to variable-height owner drawing, and from then on each item's text is drawn
 * in a color chosen by its position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GDIexam_02
{
    class GDI02 : Form
    {
        ListBox lb = null;

        public GDI02()
        {
            this.Text = "리스트박스 예제";

            // 리스트박스 객체 생성
            lb = new ListBox();
            // Places the list at x 100, y 100 in form client coordinates, 80 wide and 100 high.
            lb.SetBounds(100, 100, 80, 100);

            // 폼에 부착
            this.Controls.Add(lb);

            // 항목 추가
            lb.Items.Add("사과");
            lb.Items.Add("포도");
            lb.Items.Add("수박");

            // 이벤트 연결
            lb.DrawItem += new DrawItemEventHandler(lb_DrawItem);
            lb.MeasureItem += new MeasureItemEventHandler(lb_MeasureItem);

            // 폼 로드 이벤트 연결
            Load += new EventHandler(GDI02_Load);

        }

        static void Main(string[] args)
        {
            // 실행
            Application.Run(new GDI02());
        }

        // 폼 로드 이벤트 핸들러

        void GDI02_Load(object sender, EventArgs e)
        {
            // OwnerDraw 스타일 속성 응용 프로그램에서 할당
            lb.DrawMode = DrawMode.OwnerDrawVariable;
        }

        void lb_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush b = Brushes.Aqua;
            // The item index picks the brush: 0 is red, 1 violet and 2 gray, while any other index
            // keeps aqua.
            switch (e.Index)
            {
                case 0:
                    b = Brushes.Red;
                    break;
                case 1:
                    b = Brushes.Violet;
                    break;
                case 2:
                    b = Brushes.Gray;
                    break;

            }
            // 텍스트 그리기
            g.DrawString(lb.Items[e.Index].ToString(), e.Font, b, e.Bounds, StringFormat.GenericDefault);
        }

        /// <summary>
        /// Left empty, so each item keeps the height the list box proposes.
        /// </summary>
        void lb_MeasureItem(object sender, MeasureItemEventArgs e)
        {
        }
    }
}
