/* Replacement for the Windows screen device-context calls of gdi32.dll and user32.dll, which
   Mono's dllmap in App.config points here. The screen is this X display (the one in DISPLAY).
   A bitmap is a libgdiplus bitmap over pixels of its own, because Mono's Image.FromHbitmap hands
   the handle to libgdiplus, which copies it as one of its bitmaps. BitBlt copies an area of the
   screen into the bitmap selected into a memory DC. On Windows a window that was covered is seen
   at once when the cover is hidden; here X's Composite extension is asked to keep every top-level
   window's picture, so that a copy taken right after hiding a window holds what lies under it.
   A window manager's frame stays on screen with the hidden window's last picture until the
   manager has handled the hiding; the copy shows what lies under such a frame instead. */
#include <stdint.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <X11/extensions/Xcomposite.h>

typedef void *HANDLE;

#define PIXEL_FORMAT_32BPP_RGB 0x00022009
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDisposeImage(void *image);

struct bitmap
{
    void *image;
    int width, height;
    uint32_t *pixels;
    struct bitmap *next;
};

struct memory_dc
{
    struct bitmap *selected;
};

static Display *display;
static struct bitmap *bitmaps;
static int screen_dc, composite;

static Display *screen(void)
{
    int event_base, error_base;
    if (!display && (display = XOpenDisplay(NULL)) && XCompositeQueryExtension(display, &event_base, &error_base))
    {
        XCompositeRedirectSubwindows(display, DefaultRootWindow(display), CompositeRedirectAutomatic);
        composite = 1;
        XSync(display, False);
    }
    return display;
}

static struct bitmap *find(HANDLE image)
{
    struct bitmap *b = bitmaps;
    while (b && b->image != image)
    {
        b = b->next;
    }
    return b;
}

HANDLE GetDesktopWindow(void)
{
    return screen() ? (HANDLE)DefaultRootWindow(display) : 0;
}

HANDLE GetDC(HANDLE window)
{
    return screen() ? &screen_dc : 0;
}

int ReleaseDC(HANDLE window, HANDLE dc)
{
    return dc == &screen_dc;
}

int GetSystemMetrics(int index)
{
    if (!screen())
    {
        return 0;
    }
    switch (index)
    {
    case 0: return DisplayWidth(display, DefaultScreen(display));
    case 1: return DisplayHeight(display, DefaultScreen(display));
    default: return 0;
    }
}

HANDLE CreateCompatibleDC(HANDLE dc)
{
    return calloc(1, sizeof(struct memory_dc));
}

HANDLE CreateCompatibleBitmap(HANDLE dc, int width, int height)
{
    struct bitmap *b;
    if (width <= 0 || height <= 0 || !(b = calloc(1, sizeof(struct bitmap))))
    {
        return 0;
    }
    b->width = width;
    b->height = height;
    b->pixels = calloc((size_t)width * height, 4);
    if (!b->pixels || GdipCreateBitmapFromScan0(width, height, width * 4, PIXEL_FORMAT_32BPP_RGB, b->pixels, &b->image) != 0)
    {
        free(b->pixels);
        free(b);
        return 0;
    }
    b->next = bitmaps;
    bitmaps = b;
    return b->image;
}

HANDLE SelectObject(HANDLE dc, HANDLE object)
{
    struct memory_dc *memory = dc;
    struct bitmap *before = memory->selected;
    memory->selected = find(object);
    return before ? before->image : 0;
}

/* Whether a top-level window has windows inside it and shows none of them: the frame of a
   window that the program has hidden. */
static int hidden_frame(Window window)
{
    Window root, parent, *children;
    unsigned int count, i;
    XWindowAttributes attributes;
    int hidden;
    if (!XQueryTree(display, window, &root, &parent, &children, &count))
    {
        return 0;
    }
    hidden = count > 0;
    for (i = 0; i < count && hidden; i++)
    {
        hidden = XGetWindowAttributes(display, children[i], &attributes) && attributes.map_state == IsUnmapped;
    }
    if (children)
    {
        XFree(children);
    }
    return hidden;
}

/* Paints over each hidden frame in the copy of the screen at (left, top) the root's background
   (black) and, from the bottom up, the pictures that Composite keeps of the other top-level
   windows. */
static void uncover(XImage *image, int left, int top)
{
    Window root, parent, *windows;
    unsigned int count, i, j;
    XWindowAttributes *attributes;
    char *hidden;
    int x, y, x0, y0, x1, y1;
    XImage *picture;
    if (!XQueryTree(display, DefaultRootWindow(display), &root, &parent, &windows, &count) || !count)
    {
        return;
    }
    attributes = calloc(count, sizeof(XWindowAttributes));
    hidden = calloc(count, 1);
    for (i = 0; attributes && hidden && i < count; i++)
    {
        if (!XGetWindowAttributes(display, windows[i], &attributes[i]) || attributes[i].class != InputOutput)
        {
            attributes[i].map_state = IsUnmapped;
        }
        hidden[i] = attributes[i].map_state == IsViewable && hidden_frame(windows[i]);
    }
    for (i = 0; attributes && hidden && i < count; i++)
    {
        if (!hidden[i])
        {
            continue;
        }
        x0 = attributes[i].x > left ? attributes[i].x : left;
        y0 = attributes[i].y > top ? attributes[i].y : top;
        x1 = attributes[i].x + attributes[i].width + 2 * attributes[i].border_width;
        y1 = attributes[i].y + attributes[i].height + 2 * attributes[i].border_width;
        if (x1 > left + image->width) x1 = left + image->width;
        if (y1 > top + image->height) y1 = top + image->height;
        for (y = y0; y < y1; y++)
        {
            for (x = x0; x < x1; x++)
            {
                XPutPixel(image, x - left, y - top, 0);
            }
        }
        for (j = 0; j < count; j++)
        {
            XWindowAttributes *w = &attributes[j];
            int wx0 = w->x + w->border_width, wy0 = w->y + w->border_width;
            int px0 = x0 > wx0 ? x0 : wx0, py0 = y0 > wy0 ? y0 : wy0;
            int px1 = x1 < wx0 + w->width ? x1 : wx0 + w->width, py1 = y1 < wy0 + w->height ? y1 : wy0 + w->height;
            if (hidden[j] || w->map_state != IsViewable || px0 >= px1 || py0 >= py1
                || !(picture = XGetImage(display, windows[j], px0 - wx0, py0 - wy0, px1 - px0, py1 - py0, AllPlanes, ZPixmap)))
            {
                continue;
            }
            for (y = py0; y < py1; y++)
            {
                for (x = px0; x < px1; x++)
                {
                    XPutPixel(image, x - left, y - top, XGetPixel(picture, x - px0, y - py0));
                }
            }
            XDestroyImage(picture);
        }
    }
    free(attributes);
    free(hidden);
    XFree(windows);
}

/* Copies the screen area at (sourceX, sourceY) into the selected bitmap at (x, y), clipped to the
   bitmap and to the screen. Only SRCCOPY is asked for. */
int BitBlt(HANDLE dest, int x, int y, int width, int height, HANDLE source, int sourceX, int sourceY, int rop)
{
    struct bitmap *b = dest ? ((struct memory_dc *)dest)->selected : 0;
    int screenWidth = GetSystemMetrics(0), screenHeight = GetSystemMetrics(1), row, column;
    XImage *image;
    if (!b || source != &screen_dc)
    {
        return 0;
    }
    if (x < 0) { sourceX -= x; width += x; x = 0; }
    if (y < 0) { sourceY -= y; height += y; y = 0; }
    if (sourceX < 0) { x -= sourceX; width += sourceX; sourceX = 0; }
    if (sourceY < 0) { y -= sourceY; height += sourceY; sourceY = 0; }
    if (width > b->width - x) width = b->width - x;
    if (height > b->height - y) height = b->height - y;
    if (width > screenWidth - sourceX) width = screenWidth - sourceX;
    if (height > screenHeight - sourceY) height = screenHeight - sourceY;
    if (width <= 0 || height <= 0)
    {
        return 1;
    }
    /* The server is held so that no window changes or goes while the copy is made. */
    XGrabServer(display);
    image = XGetImage(display, DefaultRootWindow(display), sourceX, sourceY, width, height, AllPlanes, ZPixmap);
    if (image && composite)
    {
        uncover(image, sourceX, sourceY);
    }
    XUngrabServer(display);
    XFlush(display);
    if (!image)
    {
        return 0;
    }
    for (row = 0; row < height; row++)
    {
        for (column = 0; column < width; column++)
        {
            b->pixels[(size_t)(y + row) * b->width + x + column] = 0xff000000 | XGetPixel(image, column, row);
        }
    }
    XDestroyImage(image);
    return 1;
}

HANDLE DeleteDC(HANDLE dc)
{
    free(dc);
    return (HANDLE)1;
}

HANDLE DeleteObject(HANDLE object)
{
    struct bitmap **link = &bitmaps, *b;
    while (*link && (*link)->image != object)
    {
        link = &(*link)->next;
    }
    if (!(b = *link))
    {
        return 0;
    }
    *link = b->next;
    GdipDisposeImage(b->image);
    free(b->pixels);
    free(b);
    return (HANDLE)1;
}
