/*
 * Stand-in for the seven Windows GDI calls with which ZedGraph draws the outline of its zoom box
 * (ZedGraph.ReversibleFrame, [DllImport("gdi32.dll")]): Mono sends gdi32 to libgdiplus, which has
 * none of them. Built with gcc into libgdi32.so beside Meter_View.exe, where ZedGraph.dll.config
 * maps gdi32.dll to it. The calls draw nothing, so the box's outline is not drawn here; they
 * answer as the real calls do when they succeed, so that the drag goes on and ZedGraph zooms.
 */
#include <stdint.h>

typedef void *HANDLE;

static int32_t drawMode = 13;       /* R2_COPYPEN, a device context's first mode */
static int32_t backColor = 0xFFFFFF; /* white, a device context's first background */

HANDLE CreatePen(int32_t style, int32_t width, int32_t color) { return (HANDLE)1; }

HANDLE GetStockObject(int32_t index) { return (HANDLE)1; }

HANDLE SelectObject(HANDLE dc, HANDLE obj) { return (HANDLE)1; }

int32_t Rectangle(HANDLE dc, int32_t left, int32_t top, int32_t right, int32_t bottom) { return 1; }

int32_t DeleteObject(HANDLE obj) { return 1; }

int32_t SetROP2(HANDLE dc, int32_t mode)
{
    int32_t previous = drawMode;
    drawMode = mode;
    return previous;
}

int32_t SetBkColor(HANDLE dc, int32_t color)
{
    int32_t previous = backColor;
    backColor = color;
    return previous;
}
