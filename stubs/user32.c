/* Stand-in for the two user32.dll functions that PosterImage calls to drag the borderless window
 * by its tool strip (ReleaseCapture, then SendMessage with WM_NCLBUTTONDOWN and HT_CAPTION).
 * Mono has no user32.dll; it loads this library instead, built as libuser32.dll.so beside the
 * program. Under X11 the window is moved with the pointer until the left button is released. */
#include <X11/Xlib.h>
#include <unistd.h>

#define WM_NCLBUTTONDOWN 0xA1
#define HT_CAPTION 0x2

static Display *display;

static Display *open_display(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    return display;
}

int ReleaseCapture(void)
{
    Display *d = open_display();
    if (d == NULL)
        return 0;
    XUngrabPointer(d, CurrentTime);
    XFlush(d);
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    Display *d = open_display();
    Window window = (Window)hWnd, root, parent, *children, child;
    unsigned int count, mask;
    int px, py, wx, wy, ignored;
    XWindowAttributes attributes;

    if (d == NULL || msg != WM_NCLBUTTONDOWN || wParam != HT_CAPTION)
        return 0;
    /* The handle may be a window inside the form's frame: climb to the top-level one. */
    while (XQueryTree(d, window, &root, &parent, &children, &count))
    {
        if (children != NULL)
            XFree(children);
        if (parent == root)
            break;
        window = parent;
    }
    XGetWindowAttributes(d, window, &attributes);
    XQueryPointer(d, root, &root, &child, &px, &py, &ignored, &ignored, &mask);
    wx = px - attributes.x;
    wy = py - attributes.y;
    while (XQueryPointer(d, root, &root, &child, &px, &py, &ignored, &ignored, &mask) && (mask & Button1Mask))
    {
        XMoveWindow(d, window, px - wx, py - wy);
        XFlush(d);
        usleep(10000);
    }
    return 0;
}
