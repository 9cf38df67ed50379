/* Stand-in for the Win32 calls that NativeMethods makes (user32.dll, and gdi32.dll's
   GetDeviceCaps): a small library over Xlib that answers them for the real windows of the X
   server. A handle is an X window id; the desktop is the root window. */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <string.h>

typedef int (*EnumWindowsProc)(Window hWnd, long lParam);

typedef struct
{
    int left, top, right, bottom;
} RECT;

static Display *display;
static XErrorHandler previous;

/* Ignores X errors, such as a handle that names no window (any more). */
static int IgnoreError(Display *d, XErrorEvent *e)
{
    return 0;
}

/* Opens the display once and ignores X errors until End. */
static void Begin(void)
{
    if (display == NULL)
    {
        display = XOpenDisplay(NULL);
    }
    previous = XSetErrorHandler(IgnoreError);
}

/* Sends the requests, takes in their errors and puts back the previous error handler. */
static void End(void)
{
    XSync(display, False);
    XSetErrorHandler(previous);
}

/* Returns the window's title (_NET_WM_NAME, else WM_NAME) for XFree, or NULL. */
static char *Title(Window hWnd)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *text = NULL;
    XGetWindowProperty(display, hWnd, XInternAtom(display, "_NET_WM_NAME", False), 0, 4096, False,
        XInternAtom(display, "UTF8_STRING", False), &type, &format, &count, &after, &text);
    if (text == NULL)
    {
        XFetchName(display, hWnd, (char **)&text);
    }
    return (char *)text;
}

/* Copies text into buffer (size chars with the terminating null) and returns the length copied. */
static int Copy(const char *text, char *buffer, int size)
{
    int length = text == NULL ? 0 : (int)strlen(text);
    if (size <= 0)
    {
        return 0;
    }
    if (length > size - 1)
    {
        length = size - 1;
    }
    memcpy(buffer, text, length);
    buffer[length] = 0;
    return length;
}

/* Calls proc for each child of the root window, topmost first, until it returns 0. */
int EnumWindows(EnumWindowsProc proc, long lParam)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0;
    Begin();
    XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count);
    End();
    while (count > 0 && proc(children[count - 1], lParam))
    {
        count--;
    }
    if (children != NULL)
    {
        XFree(children);
    }
    return 1;
}

int IsWindow(Window hWnd)
{
    XWindowAttributes attributes;
    int found;
    Begin();
    found = XGetWindowAttributes(display, hWnd, &attributes) != 0;
    End();
    return found;
}

int GetWindowTextLength(Window hWnd)
{
    char *text;
    int length;
    Begin();
    text = Title(hWnd);
    End();
    length = text == NULL ? 0 : (int)strlen(text);
    XFree(text);
    return length;
}

int GetWindowText(Window hWnd, char *buffer, int size)
{
    char *text;
    int length;
    Begin();
    text = Title(hWnd);
    End();
    length = Copy(text, buffer, size);
    XFree(text);
    return length;
}

/* The class name is the class part of WM_CLASS. */
int GetClassName(Window hWnd, char *buffer, int size)
{
    XClassHint hint = { NULL, NULL };
    int length;
    Begin();
    XGetClassHint(display, hWnd, &hint);
    End();
    length = Copy(hint.res_class, buffer, size);
    XFree(hint.res_name);
    XFree(hint.res_class);
    return length;
}

Window GetDesktopWindow(void)
{
    Window root;
    Begin();
    root = DefaultRootWindow(display);
    End();
    return root;
}

/* A window is iconic when its WM_STATE, set by the window manager, says IconicState. */
int IsIconic(Window hWnd)
{
    Atom type;
    int format;
    unsigned long count, after;
    unsigned char *state = NULL;
    int iconic;
    Begin();
    XGetWindowProperty(display, hWnd, XInternAtom(display, "WM_STATE", False), 0, 2, False,
        AnyPropertyType, &type, &format, &count, &after, &state);
    End();
    iconic = state != NULL && count > 0 && *(long *)state == IconicState;
    XFree(state);
    return iconic;
}

/* A window is visible when it and all its ancestors are mapped, and also when it is iconic, as
   minimized windows are under Windows. */
int IsWindowVisible(Window hWnd)
{
    XWindowAttributes attributes;
    int visible;
    Begin();
    visible = XGetWindowAttributes(display, hWnd, &attributes) != 0 && attributes.map_state == IsViewable;
    End();
    return visible || IsIconic(hWnd);
}

/* SW_HIDE (0) unmaps the window; every other command maps it, which per ICCCM also takes an
   iconic window back to the normal state. Returns whether it was visible before. */
int ShowWindow(Window hWnd, int command)
{
    int visible = IsWindowVisible(hWnd);
    Begin();
    if (command == 0)
    {
        XUnmapWindow(display, hWnd);
    }
    else
    {
        XMapWindow(display, hWnd);
    }
    End();
    return visible;
}

/* Raises the window above its siblings and gives it the keyboard focus. */
int SetForegroundWindow(Window hWnd)
{
    Begin();
    XRaiseWindow(display, hWnd);
    XSetInputFocus(display, hWnd, RevertToParent, CurrentTime);
    End();
    return IsWindow(hWnd);
}

/* The window's rectangle in screen coordinates, right and bottom exclusive. */
int GetWindowRect(Window hWnd, RECT *rect)
{
    XWindowAttributes attributes;
    Window child;
    int found;
    Begin();
    found = XGetWindowAttributes(display, hWnd, &attributes) != 0
        && XTranslateCoordinates(display, hWnd, DefaultRootWindow(display), 0, 0, &rect->left, &rect->top, &child);
    End();
    if (found)
    {
        rect->right = rect->left + attributes.width;
        rect->bottom = rect->top + attributes.height;
    }
    return found;
}

/* gdi32: DESKTOPHORZRES (118) and DESKTOPVERTRES (117) are the screen's width and height; the
   device context is not looked at. */
int GetDeviceCaps(void *hdc, int index)
{
    int size = 0;
    Begin();
    if (index == 118)
    {
        size = DisplayWidth(display, DefaultScreen(display));
    }
    else if (index == 117)
    {
        size = DisplayHeight(display, DefaultScreen(display));
    }
    End();
    return size;
}
