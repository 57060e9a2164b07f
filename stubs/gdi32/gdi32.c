/*
 * Stand-in for Windows' gdi32.dll CreateDC and DeleteDC, which libgdiplus (Mono's gdi32.dll)
 * lacks. For the driver "DISPLAY" CreateDC returns a libgdiplus graphics on the X display's root
 * window, which libgdiplus' BitBlt and Graphics.FromHdc take as an HDC; for anything else it
 * returns 0, as CreateDC does when it fails. DeleteDC frees that graphics. src/App.config maps
 * only these two entry points here.
 */
#include <string.h>
#include <X11/Xlib.h>

typedef struct _GpGraphics GpGraphics;
extern int GdipCreateFromXDrawable_linux (Drawable drawable, Display *display, GpGraphics **graphics);
extern int GdipDeleteGraphics (GpGraphics *graphics);

void *
CreateDC (const char *driver, const char *device, const char *output, const void *init_data)
{
	static Display *display;
	GpGraphics *graphics = NULL;

	if (driver == NULL || strcmp (driver, "DISPLAY") != 0)
		return NULL;
	if (display == NULL && (display = XOpenDisplay (NULL)) == NULL)
		return NULL;
	if (GdipCreateFromXDrawable_linux (DefaultRootWindow (display), display, &graphics) != 0)
		return NULL;
	return graphics;
}

int
DeleteDC (void *hdc)
{
	return hdc != NULL && GdipDeleteGraphics (hdc) == 0;
}
