/* Stand-in for the Windows user32.dll (the desktop): the few calls the program
 * makes, done for real on the X display. Built as lib/libuser32.so.
 *
 * A window handle (HWND) is an X window id. The library opens its own X
 * connection on first use; one mutex guards it. X errors on that connection
 * (a bad window id, a key grabbed by another client) are caught and turn into
 * a FALSE / 0 result; errors of other connections go to the previous handler.
 */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/keysym.h>
#include <X11/extensions/XRes.h>
#include <X11/extensions/XTest.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef int BOOL;
typedef struct { int left, top, right, bottom; } RECT;

#define MOD_ALT          1
#define MOD_CONTROL      2
#define MOD_SHIFT        4
#define WM_HOTKEY        0x0312
#define WM_LBUTTONDOWN   0x0201
#define WM_LBUTTONUP     0x0202
#define KEYEVENTF_KEYUP  2

/* ---- the X connection, its lock, and error trapping ---- */

static Display *dpy;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static XErrorHandler old_handler;
static int x_error;

static int on_error(Display *d, XErrorEvent *e)
{
    if (d != dpy)
        return old_handler ? old_handler(d, e) : 0;
    x_error = e->error_code;
    return 0;
}

/* Lock the connection (opening it on first use) and trap its X errors.
 * Returns NULL when there is no display; end() must follow either way. */
static Display *begin(void)
{
    pthread_mutex_lock(&lock);
    if (!dpy)
        dpy = XOpenDisplay(NULL);
    if (dpy) {
        x_error = 0;
        old_handler = XSetErrorHandler(on_error);
    }
    return dpy;
}

/* Wait for the server to process what was sent; true if no X error came. */
static int x_ok(void)
{
    if (!dpy)
        return 0;
    XSync(dpy, False);
    return x_error == 0;
}

static void end(void)
{
    if (dpy)
        XSetErrorHandler(old_handler);
    pthread_mutex_unlock(&lock);
}

/* ---- Windows virtual-key codes ---- */

static KeySym vk_to_keysym(int vk)
{
    if (vk >= 'A' && vk <= 'Z') return XK_a + (vk - 'A');
    if (vk >= '0' && vk <= '9') return XK_0 + (vk - '0');
    if (vk >= 0x70 && vk <= 0x7B) return XK_F1 + (vk - 0x70);
    switch (vk) {
    case 0x08: return XK_BackSpace;
    case 0x09: return XK_Tab;
    case 0x0D: return XK_Return;
    case 0x10: return XK_Shift_L;
    case 0x11: return XK_Control_L;
    case 0x12: return XK_Alt_L;
    case 0x1B: return XK_Escape;
    case 0x20: return XK_space;
    case 0x21: return XK_Prior;
    case 0x22: return XK_Next;
    case 0x23: return XK_End;
    case 0x24: return XK_Home;
    case 0x25: return XK_Left;
    case 0x26: return XK_Up;
    case 0x27: return XK_Right;
    case 0x28: return XK_Down;
    case 0x2D: return XK_Insert;
    case 0x2E: return XK_Delete;
    }
    return NoSymbol;
}

/* ---- hotkeys ---- */

#define MAX_HOTKEYS 64
static struct hotkey { Window hwnd; unsigned short id; KeyCode code; unsigned mods; } hotkeys[MAX_HOTKEYS];
static int n_hotkeys;
static pthread_t watcher;
/* A grab is made also with Caps Lock / Num Lock on, so they do not matter. */
static const unsigned lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
#define HOTKEY_MODS (ShiftMask | ControlMask | Mod1Mask)

static void grab(KeyCode code, unsigned mods, int on)
{
    Window root = DefaultRootWindow(dpy);
    int i;

    for (i = 0; i < 4; i++)
        if (on)
            XGrabKey(dpy, code, mods | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(dpy, code, mods | lock_masks[i], root);
}

/* A grabbed key went down: let go of the keyboard at once (a Windows hotkey
 * does not grab it) and post WM_HOTKEY to the window, the way Mono's
 * PostMessage does: a ClientMessage of type _SWF_PostMessageAtom. */
static void hotkey_pressed(XKeyEvent *key)
{
    XClientMessageEvent cm;
    int i;

    XUngrabKeyboard(dpy, CurrentTime);
    for (i = 0; i < n_hotkeys; i++) {
        if (hotkeys[i].code != key->keycode || hotkeys[i].mods != (key->state & HOTKEY_MODS))
            continue;
        memset(&cm, 0, sizeof cm);
        cm.type = ClientMessage;
        cm.window = hotkeys[i].hwnd;
        cm.message_type = XInternAtom(dpy, "_SWF_PostMessageAtom", False);
        cm.format = 32;
        cm.data.l[0] = hotkeys[i].hwnd;
        cm.data.l[1] = WM_HOTKEY;
        cm.data.l[2] = hotkeys[i].id;
        cm.data.l[3] = 0;
        XSendEvent(dpy, hotkeys[i].hwnd, False, NoEventMask, (XEvent *)&cm);
        break;
    }
    x_ok();
}

/* Releases the window's hotkey with that id, or all its hotkeys when any_id is set: a
 * destroyed window's hotkeys go with it, so its keys are free again. */
static int drop(Window hwnd, int any_id, unsigned short id)
{
    int i = 0, found = 0;

    while (i < n_hotkeys)
        if (hotkeys[i].hwnd == hwnd && (any_id || hotkeys[i].id == id)) {
            grab(hotkeys[i].code, hotkeys[i].mods, 0);
            hotkeys[i] = hotkeys[--n_hotkeys];
            found = 1;
        } else {
            i++;
        }
    x_ok();
    return found;
}

static void *watch(void *unused)
{
    XEvent ev;

    for (;;) {
        begin();
        while (XPending(dpy)) {
            XNextEvent(dpy, &ev);
            if (ev.type == KeyPress)
                hotkey_pressed(&ev.xkey);
            else if (ev.type == DestroyNotify)
                drop(ev.xdestroywindow.window, 1, 0);
        }
        end();
        usleep(10000);
    }
    return unused;
}

BOOL RegisterHotKey(Window hWnd, short id, int fsModifiers, int vlc)
{
    Display *d = begin();
    KeySym sym = vk_to_keysym(vlc);
    KeyCode code = d && sym ? XKeysymToKeycode(d, sym) : 0;
    unsigned mods = (fsModifiers & MOD_ALT ? Mod1Mask : 0) | (fsModifiers & MOD_CONTROL ? ControlMask : 0)
                  | (fsModifiers & MOD_SHIFT ? ShiftMask : 0);
    int i, ok = code && n_hotkeys < MAX_HOTKEYS;

    for (i = 0; ok && i < n_hotkeys; i++)
        if (hotkeys[i].code == code && hotkeys[i].mods == mods)
            ok = 0;                                 /* already registered */
    if (ok) {
        grab(code, mods, 1);
        if (!x_ok()) {                              /* BadAccess: another client has it */
            grab(code, mods, 0);
            x_ok();
            ok = 0;
        }
    }
    if (ok) {
        hotkeys[n_hotkeys++] = (struct hotkey){ hWnd, (unsigned short)id, code, mods };
        XSelectInput(d, hWnd, StructureNotifyMask);
        x_ok();
        if (!watcher && pthread_create(&watcher, NULL, watch, NULL) == 0)
            pthread_detach(watcher);
    }
    end();
    return ok;
}

int UnregisterHotKey(Window hwnd, int id)
{
    int found = 0;

    if (begin())
        found = drop(hwnd, 0, (unsigned short)id);
    end();
    return found;
}

/* ---- windows ---- */

BOOL DrawAnimatedRects(Window hwnd, int idAni, const RECT *from, const RECT *to)
{
    return 1;                                       /* nothing to animate */
}

/* The title: _NET_WM_NAME (UTF-8), else WM_NAME. Free the result with free(). */
static char *window_title(Window w)
{
    Atom type;
    int format;
    unsigned long n, after;
    unsigned char *data = NULL;
    char *title = NULL, *name = NULL;

    if (XGetWindowProperty(dpy, w, XInternAtom(dpy, "_NET_WM_NAME", False), 0, 1024, False,
                           XInternAtom(dpy, "UTF8_STRING", False), &type, &format, &n, &after,
                           &data) == Success && data && format == 8)
        title = strndup((char *)data, n);
    if (data)
        XFree(data);
    if (!title && XFetchName(dpy, w, &name) && name) {
        title = strdup(name);
        XFree(name);
    }
    return title;
}

/* Class is WM_CLASS's res_name or res_class; NULL matches anything. Windows
 * compares class names and titles without regard to case. */
static int window_matches(Window w, const char *cls, const char *title)
{
    XClassHint hint = { NULL, NULL };
    char *name;
    int ok = 1;

    if (cls) {
        ok = XGetClassHint(dpy, w, &hint)
             && ((hint.res_name && !strcasecmp(hint.res_name, cls))
                 || (hint.res_class && !strcasecmp(hint.res_class, cls)));
        if (hint.res_name) XFree(hint.res_name);
        if (hint.res_class) XFree(hint.res_class);
    }
    if (ok && title) {
        name = window_title(w);
        ok = name && !strcasecmp(name, title);
        free(name);
    }
    return ok;
}

/* Children of hwndParent (the root when 0) from the top of the stacking order,
 * starting after hwndChildAfter (from the first when 0). */
Window FindWindowEx(Window hwndParent, Window hwndChildAfter, const char *lpszClass, const char *lpszWindow)
{
    Display *d = begin();
    Window root, parent, *children = NULL, found = None;
    unsigned n = 0, i;
    int started = !hwndChildAfter;

    if (d && XQueryTree(d, hwndParent ? hwndParent : DefaultRootWindow(d), &root, &parent, &children, &n)) {
        for (i = n; i-- > 0 && !found;) {
            if (started && window_matches(children[i], lpszClass, lpszWindow))
                found = children[i];
            if (children[i] == hwndChildAfter)
                started = 1;
        }
    }
    if (children)
        XFree(children);
    end();
    return found;
}

Window FindWindow(const char *lpClassName, const char *lpWindowName)
{
    return FindWindowEx(0, 0, lpClassName, lpWindowName);
}

BOOL GetWindowRect(Window hWnd, RECT *r)
{
    Display *d = begin();
    XWindowAttributes a;
    Window child;
    int x, y, ok;

    ok = d && XGetWindowAttributes(d, hWnd, &a)
         && XTranslateCoordinates(d, hWnd, a.root, 0, 0, &x, &y, &child) && x_ok();
    if (ok) {
        r->left = x - a.border_width;
        r->top = y - a.border_width;
        r->right = x + a.width + a.border_width;
        r->bottom = y + a.height + a.border_width;
    }
    end();
    return ok;
}

/* The top-level window (child of the root) that holds w, or None. */
static Window toplevel(Window w)
{
    Window root, parent, *children;
    unsigned n;

    while (w != None && XQueryTree(dpy, w, &root, &parent, &children, &n)) {
        if (children)
            XFree(children);
        if (parent == root)
            return w;
        w = parent;
    }
    return None;
}

Window GetForegroundWindow(void)
{
    Display *d = begin();
    Window focus = None, root, child = None, result = None;
    int revert, rx, ry, x, y;
    unsigned mask;

    if (d) {
        root = DefaultRootWindow(d);
        XGetInputFocus(d, &focus, &revert);
        if (focus == None || focus == PointerRoot || focus == root)
            focus = XQueryPointer(d, root, &root, &child, &rx, &ry, &x, &y, &mask) ? child : None;
        result = toplevel(focus);
        if (!x_ok())
            result = None;
    }
    end();
    return result;
}

/* The PID of the X client that made the window (X-Resource extension). */
unsigned GetWindowThreadProcessId(Window hWnd, unsigned *lpdwProcessId)
{
    Display *d = begin();
    XResClientIdSpec spec = { hWnd, XRES_CLIENT_ID_PID_MASK };
    XResClientIdValue *ids = NULL;
    long n = 0, i;
    pid_t pid = -1;
    int ev, err;

    if (d && XResQueryExtension(d, &ev, &err)
        && XResQueryClientIds(d, 1, &spec, &n, &ids) == Success) {
        for (i = 0; i < n && pid == -1; i++)
            pid = XResGetClientPid(&ids[i]);
        XResClientIdsDestroy(n, ids);
    }
    if (!x_ok() || pid < 0)
        pid = 0;
    end();
    if (lpdwProcessId)
        *lpdwProcessId = pid;
    return pid;
}

/* Top-level windows, from the top of the stacking order as Windows does.
 * The callback runs without the lock held, so it may call back in here. */
BOOL EnumWindows(int (*lpEnumFunc)(void *hwnd, void *lParam), void *lParam)
{
    Display *d = begin();
    Window root, parent, *children = NULL;
    unsigned n = 0, i;
    int ok = d && XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &n);

    end();
    for (i = n; ok && i-- > 0;)
        ok = lpEnumFunc((void *)children[i], lParam);   /* 0 stops, and so returns 0 */
    if (children)
        XFree(children);
    return ok;
}

BOOL IsWindowVisible(Window hWnd)
{
    Display *d = begin();
    XWindowAttributes a;
    int visible = d && XGetWindowAttributes(d, hWnd, &a) && a.map_state == IsViewable;

    end();
    return visible;
}

BOOL SetForegroundWindow(Window hWnd)
{
    Display *d = begin();
    int ok = 0;

    if (d) {
        XRaiseWindow(d, hWnd);
        XSetInputFocus(d, hWnd, RevertToParent, CurrentTime);
        ok = x_ok();
    }
    end();
    return ok;
}

/* ---- input ---- */

void keybd_event(unsigned char bVk, unsigned char bScan, unsigned dwFlags, uintptr_t dwExtraInfo)
{
    Display *d = begin();
    KeySym sym = vk_to_keysym(bVk);
    KeyCode code = d && sym ? XKeysymToKeycode(d, sym) : 0;

    if (code) {
        XTestFakeKeyEvent(d, code, !(dwFlags & KEYEVENTF_KEYUP), CurrentTime);
        XFlush(d);
    }
    end();
}

/* Only the left-button messages: a button press/release at the point lParam
 * packs (client coordinates), sent to that window. */
BOOL PostMessage(Window hWnd, unsigned Msg, intptr_t wParam, intptr_t lParam)
{
    Display *d;
    XButtonEvent b;
    Window child;
    int down = Msg == WM_LBUTTONDOWN, ok = 0;

    if (Msg != WM_LBUTTONDOWN && Msg != WM_LBUTTONUP)
        return 0;
    memset(&b, 0, sizeof b);
    b.x = (short)(lParam & 0xFFFF);
    b.y = (short)((lParam >> 16) & 0xFFFF);
    if ((d = begin())) {
        b.type = down ? ButtonPress : ButtonRelease;
        b.display = d;
        b.window = hWnd;
        b.root = DefaultRootWindow(d);
        b.subwindow = None;
        b.time = CurrentTime;
        b.state = down ? 0 : Button1Mask;
        b.button = Button1;
        b.same_screen = True;
        ok = XTranslateCoordinates(d, hWnd, b.root, b.x, b.y, &b.x_root, &b.y_root, &child)
             && XSendEvent(d, hWnd, False, down ? ButtonPressMask : ButtonReleaseMask, (XEvent *)&b)
             && x_ok();
        XFlush(d);
    }
    end();
    return ok;
}
