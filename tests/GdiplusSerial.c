/* Test-run helper, not part of the programs: libgdiplus (6.1, as Debian builds it, with Pango) measures and draws text
 * through one Pango font map for the whole process, and Pango's font maps are not safe on two threads at once. Nor is
 * cairo's list of a display's X11 surfaces: cairo_xlib_surface_create adds a surface to it without the display's lock
 * that destroying a surface takes, so a window painted on one thread while a Graphics is deleted on another left a
 * freed surface in the list, and later surfaces were linked through its freed memory. The programs show message boxes
 * from their worker threads while the test thread paints their windows, and the two threads' calls corrupted the heap
 * (aborts in a Font's finaliser, in malloc_consolidate, in free). Mono's dllmap (mono.config, written by Tests.csproj)
 * sends System.Drawing's calls here; the calls below take one lock and go on to libgdiplus, every other call resolves
 * to libgdiplus itself (and to libX11, below). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <unistd.h>

static pthread_mutex_t serial_lock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;

#define SERIAL(name, params, args) \
	int name params \
	{ \
		static int (*real) params; \
		int status; \
		if (!real) \
			real = dlsym (RTLD_NEXT, #name); \
		pthread_mutex_lock (&serial_lock); \
		status = real args; \
		pthread_mutex_unlock (&serial_lock); \
		return status; \
	}

typedef void *P;
SERIAL (GdipDrawString, (P g, P s, int n, P f, P r, P fmt, P b), (g, s, n, f, r, fmt, b))
SERIAL (GdipMeasureString, (P g, P s, int n, P f, P r, P fmt, P box, P fitted, P lines), (g, s, n, f, r, fmt, box, fitted, lines))
SERIAL (GdipMeasureCharacterRanges, (P g, P s, int n, P f, P r, P fmt, int count, P regions), (g, s, n, f, r, fmt, count, regions))
SERIAL (GdipGetEmHeight, (P family, int style, P out), (family, style, out))
SERIAL (GdipGetCellAscent, (P family, int style, P out), (family, style, out))
SERIAL (GdipGetCellDescent, (P family, int style, P out), (family, style, out))
SERIAL (GdipGetLineSpacing, (P family, int style, P out), (family, style, out))
SERIAL (GdipGetFontHeight, (P f, P g, P out), (f, g, out))
SERIAL (GdipGetFontHeightGivenDPI, (P f, float dpi, P out), (f, dpi, out))
SERIAL (GdipAddPathString, (P path, P s, int n, P family, int style, float em, P r, P fmt), (path, s, n, family, style, em, r, fmt))
SERIAL (GdipAddPathStringI, (P path, P s, int n, P family, int style, float em, P r, P fmt), (path, s, n, family, style, em, r, fmt))
SERIAL (GdipCreateFromXDrawable_linux, (P drawable, P display, P graphics), (drawable, display, graphics))
SERIAL (GdipCreateFromHDC, (P hdc, P graphics), (hdc, graphics))
SERIAL (GdipDeleteGraphics, (P g), (g))

/* Mono's X11 driver waits in XIfEvent, after scrolling a window (a TreeView expanding), for that window's GraphicsExpose
 * or NoExpose event. A worker thread's message box runs a second message loop on the same display, and when that loop
 * read the event first the wait never ended. The dllmap sends libX11's calls here too: the wait polls, and after two
 * seconds it gives up as if the event were NoExpose (the scrolled area is then not repainted). */
int XCheckIfEvent (P display, int *event, int (*predicate) (P, P, P), P arg);

int
XIfEvent (P display, int *event, int (*predicate) (P, P, P), P arg)
{
	int i;
	for (i = 0; i < 400; i++) {
		if (XCheckIfEvent (display, event, predicate, arg))
			return 0;
		usleep (5000);
	}
	*event = 14; /* the event's type: NoExpose */
	return 0;
}
