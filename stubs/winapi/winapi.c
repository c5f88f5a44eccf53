/*
 * Stand-in for the Windows API functions (user32.dll, gdi32.dll) that keys2xinput imports, for
 * running under Mono away from Windows. The program's App.config maps both DLL names to this
 * library. Regions are libgdiplus regions, which is what Mono's Region.FromHrgn takes.
 */
#include <stdint.h>
#include <string.h>

typedef void GpPath;
typedef void GpRegion;
extern int GdipCreatePath(int fillMode, GpPath **path);
extern int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
extern int GdipClosePathFigure(GpPath *path);
extern int GdipCreateRegionPath(GpPath *path, GpRegion **region);
extern int GdipDeletePath(GpPath *path);
extern int GdipDeleteRegion(GpRegion *region);

/* A rectangle (right and bottom excluded) with corners rounded by an ellipse of w by h. */
void *CreateRoundRectRgn(int left, int top, int right, int bottom, int w, int h)
{
    GpPath *path = NULL;
    GpRegion *region = NULL;
    if (GdipCreatePath(0, &path) != 0)
        return NULL;
    GdipAddPathArcI(path, left, top, w, h, 180.0f, 90.0f);
    GdipAddPathArcI(path, right - w, top, w, h, 270.0f, 90.0f);
    GdipAddPathArcI(path, right - w, bottom - h, w, h, 0.0f, 90.0f);
    GdipAddPathArcI(path, left, bottom - h, w, h, 90.0f, 90.0f);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

/* Only regions are handed out as GDI objects here. */
int DeleteObject(void *object)
{
    return object != NULL && GdipDeleteRegion(object) == 0;
}

/* Mono's windows are not registered window classes: every one reports the WinForms class. */
int GetClassNameW(void *hwnd, uint16_t *name, int max)
{
    const char *cls = "WindowsForms10.Window.8.app.0";
    int n = 0;
    (void)hwnd;
    if (max <= 0)
        return 0;
    for (; cls[n] && n < max - 1; n++)
        name[n] = (uint16_t)cls[n];
    name[n] = 0;
    return n;
}
