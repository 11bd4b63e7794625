/* Stand-in for Windows' gdi32.dll under Mono: only Ellipse, the one call EllipseExam makes.
   It draws on the hdc that Graphics.GetHdc hands out under Mono, through libgdiplus's flat API,
   with the default brush and pen of a new Windows DC: white fill, black one-pixel outline. */
#include <stdlib.h>

typedef void *GpObject;
int GdipCreateFromHDC(void *hdc, GpObject *graphics);
int GdipCreateSolidFill(unsigned int argb, GpObject *brush);
int GdipCreatePen1(unsigned int argb, float width, int unit, GpObject *pen);
int GdipFillEllipseI(GpObject graphics, GpObject brush, int x, int y, int width, int height);
int GdipDrawEllipseI(GpObject graphics, GpObject pen, int x, int y, int width, int height);
int GdipDeletePen(GpObject pen);
int GdipDeleteBrush(GpObject brush);
int GdipDeleteGraphics(GpObject graphics);

int Ellipse(void *hdc, int left, int top, int right, int bottom)
{
	GpObject graphics, brush, pen;
	int x = left < right ? left : right, y = top < bottom ? top : bottom;
	int width = abs(right - left), height = abs(bottom - top);

	if (GdipCreateFromHDC(hdc, &graphics) != 0)
		return 0;
	GdipCreateSolidFill(0xFFFFFFFF, &brush);
	GdipCreatePen1(0xFF000000, 1, 2 /* UnitPixel */, &pen);
	GdipFillEllipseI(graphics, brush, x, y, width, height);
	GdipDrawEllipseI(graphics, pen, x, y, width, height);
	GdipDeletePen(pen);
	GdipDeleteBrush(brush);
	GdipDeleteGraphics(graphics);
	return 1;
}
