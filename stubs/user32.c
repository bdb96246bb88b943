/* Stand-in for user32.dll's SetCursorPos, which MouseDPI calls: built into libuser32.so beside
 * the program when the build is not on Windows. It moves the pointer with XWarpPointer on the
 * default X display. */
#include <X11/Xlib.h>

int SetCursorPos(int x, int y)
{
    Display *display = XOpenDisplay(NULL);
    if (display == NULL)
        return 0;
    XWarpPointer(display, None, DefaultRootWindow(display), 0, 0, 0, 0, x, y);
    XCloseDisplay(display);
    return 1;
}
