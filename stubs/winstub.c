/* winstub.c: stands in for the Windows API calls that RalleRo imports (Module1.cs) from
 * user32, kernel32, shell32, shlwapi, ole32, hid and setupapi, and for the USB IR transmitter
 * behind hid/setupapi (DESIGN.md 2 and 3). Built with winamp.c into libwinstub.so; Mono's
 * <dllmap> sends those DLL names here (msvcrt.dll goes to libc).
 * Settings (environment, read at each call): IRSTUB_LOG = file that gets one line per call that
 * reaches a host; IRSTUB_DEVICES = comma list of plugged transmitters n (default "1", "" = none);
 * IRSTUB_CAPTURE = .fir file the receiver "sees" while frame detection is on. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <pthread.h>
#include <pwd.h>
#include <signal.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

#define HIDDEN __attribute__((visibility("hidden")))
#define INVALID_HANDLE ((void *)(intptr_t)-1)
typedef uint16_t WCHAR; /* C# char: UTF-16, not wchar_t */

HIDDEN void winamp_launch(void); /* winamp.c */

/* ---------- shared helpers: last error, log, strings ---------- */

/* Sets errno, which Mono's SetLastError=true hands to Marshal.GetLastWin32Error. */
HIDDEN void stub_seterr(uint32_t code) { errno = (int)code; }

static pthread_mutex_t log_lock = PTHREAD_MUTEX_INITIALIZER;

HIDDEN void stub_log(const char *fmt, ...)
{
	const char *name = getenv("IRSTUB_LOG");
	if (!name || !*name)
		return;
	char *line;
	va_list ap;
	va_start(ap, fmt);
	int n = vasprintf(&line, fmt, ap);
	va_end(ap);
	if (n < 0)
		return;
	pthread_mutex_lock(&log_lock);
	FILE *f = fopen(name, "a");
	if (f) {
		fprintf(f, "%s\n", line);
		fflush(f);
		fclose(f);
	}
	pthread_mutex_unlock(&log_lock);
	free(line);
}

/* UTF-16 -> malloc'd UTF-8 (NULL gives ""); with slash, every '\\' becomes '/'. */
static char *u8(const WCHAR *w, int slash)
{
	size_t n = 0;
	while (w && w[n])
		n++;
	char *s = malloc(n * 3 + 1), *p = s;
	for (size_t i = 0; i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
		else if (c >= 0xD800 && c < 0xE000)
			c = 0xFFFD;
		if (c == '\\' && slash)
			c = '/';
		if (c < 0x80) {
			*p++ = (char)c;
		} else if (c < 0x800) {
			*p++ = (char)(0xC0 | c >> 6);
			*p++ = (char)(0x80 | (c & 63));
		} else if (c < 0x10000) {
			*p++ = (char)(0xE0 | c >> 12);
			*p++ = (char)(0x80 | (c >> 6 & 63));
			*p++ = (char)(0x80 | (c & 63));
		} else {
			*p++ = (char)(0xF0 | c >> 18);
			*p++ = (char)(0x80 | (c >> 12 & 63));
			*p++ = (char)(0x80 | (c >> 6 & 63));
			*p++ = (char)(0x80 | (c & 63));
		}
	}
	*p = 0;
	return s;
}

/* ---------- kernel32 ---------- */

void Sleep(uint32_t ms)
{
	struct timespec ts = { ms / 1000, (long)(ms % 1000) * 1000000L };
	while (nanosleep(&ts, &ts) == -1 && errno == EINTR)
		; /* Mono's GC signals interrupt sleeps: sleep the rest */
}

int CloseHandle(void *h) { (void)h; return 1; }

/* ---------- shlwapi ---------- */

int PathFileExistsW(const WCHAR *name)
{
	char *path = u8(name, 1);
	int ok = *path && access(path, F_OK) == 0;
	if (!ok)
		stub_seterr(2);
	free(path);
	return ok;
}

/* ---------- shell32 ---------- */

int SHGetSpecialFolderPathA(void *hwnd, char *buf, int csidl, int create)
{
	(void)hwnd, (void)create;
	if (!buf || (csidl & 0xFF) != 5) { /* only CSIDL_PERSONAL, "My Documents" */
		stub_seterr(87);
		return 0;
	}
	const char *home = getenv("HOME");
	struct passwd *pw = home && *home ? NULL : getpwuid(getuid());
	snprintf(buf, 260, "%s", pw ? pw->pw_dir : home && *home ? home : "/");
	return 1;
}

/* "scheme:" with a scheme of two letters or more (so "C:" is a drive, not a URL). */
static int is_url(const char *s)
{
	size_t i = 0;
	while (isalnum((unsigned char)s[i]) || (s[i] && strchr("+.-", s[i])))
		i++;
	return i >= 2 && isalpha((unsigned char)s[0]) && s[i] == ':';
}

/* Full path of an executable on PATH (malloc'd), or NULL. */
static char *on_path(const char *name)
{
	const char *p = getenv("PATH");
	while (p && *p) {
		size_t n = strcspn(p, ":");
		char *full;
		if (n && asprintf(&full, "%.*s/%s", (int)n, p, name) > 0) {
			if (access(full, X_OK) == 0)
				return full;
			free(full);
		}
		p += n + (p[n] == ':');
	}
	return NULL;
}

/* Starts argv[0] detached (own session, reaped at once through a middle process); 1 when forked. */
static int spawn(char **argv, const char *dir)
{
	long maxfd = sysconf(_SC_OPEN_MAX);
	if (maxfd < 0 || maxfd > 65536)
		maxfd = 65536;
	pid_t pid = fork();
	if (pid < 0)
		return 0;
	if (pid == 0) {
		setsid();
		if (fork() == 0) {
			sigset_t none;
			sigemptyset(&none);
			sigprocmask(SIG_SETMASK, &none, NULL);
			signal(SIGPIPE, SIG_DFL); /* Mono ignores it; the program should not */
			for (int fd = 3; fd < maxfd; fd++)
				close(fd);
			if (dir && *dir && chdir(dir) != 0) {
				/* a bad working folder: stay in ours */
			}
			execv(argv[0], argv);
			_exit(127);
		}
		_exit(0);
	}
	waitpid(pid, NULL, 0);
	return 1;
}

static intptr_t shell_open(char *path, const char *params, const char *dir)
{
	const char *base = strrchr(path, '/');
	base = base ? base + 1 : path;
	if (!strcasecmp(base, "winamp.exe")) {
		winamp_launch();
		return 42;
	}
	struct stat st;
	int exists = *path && stat(path, &st) == 0;
	if (!exists && !is_url(path))
		return 2; /* SE_ERR_FNF */
	char *full = exists ? realpath(path, NULL) : NULL; /* still valid after chdir(dir) */
	if (full)
		path = full;
	int ok;
	if (exists && S_ISREG(st.st_mode) && access(path, X_OK) == 0) {
		char *copy = strdup(params), *save, *tok;
		char **argv = calloc((strlen(params) + 1) / 2 + 2, sizeof *argv);
		int argc = 0;
		argv[argc++] = path;
		for (tok = strtok_r(copy, " ", &save); tok; tok = strtok_r(NULL, " ", &save))
			argv[argc++] = tok;
		ok = spawn(argv, dir);
		free(argv);
		free(copy);
	} else {
		char *xdg = on_path("xdg-open");
		char *argv[] = { xdg, path, NULL };
		ok = xdg ? spawn(argv, dir) : -1;
		free(xdg);
	}
	free(full);
	return ok < 0 ? 31 : ok ? 42 : 8; /* 31 = SE_ERR_NOASSOC, 8 = SE_ERR_OOM */
}

void *ShellExecuteW(void *hwnd, const WCHAR *verb, const WCHAR *file, const WCHAR *params,
	const WCHAR *dir, int show)
{
	(void)hwnd, (void)show;
	char *v = u8(verb, 0), *f = u8(file, 0), *p = u8(params, 0), *path = u8(file, 1), *d = u8(dir, 1);
	stub_log("ShellExecute %s %s %s", v, f, p);
	intptr_t r = shell_open(path, p, d);
	free(v), free(f), free(p), free(path), free(d);
	return (void *)r;
}

/* ---------- ole32 ---------- */

int CoInitializeEx(void *reserved, uint32_t mode) { (void)reserved, (void)mode; return 0; }

void CoUninitialize(void) {}

/* ---------- user32: window manager on the X server, hotkeys, mouse through XTest ---------- */

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize; RECT rcMonitor, rcWork; uint32_t dwFlags; } MONITORINFO;
#define MONITOR ((void *)(uintptr_t)0x10001)
#define WM_HOTKEY 0x312

typedef unsigned long XID; /* Window, Atom, KeySym, Time */
/* The parts of Xlib's XEvent used here (a union of 24 longs). */
typedef union {
	int type;
	struct { int type; unsigned long serial; int send_event; void *display; XID window, root, subwindow, time;
		int x, y, x_root, y_root; unsigned state, keycode; int same_screen; } key;
	struct { int type; unsigned long serial; int send_event; void *display; XID window, message_type;
		int format; long l[5]; } client;
	long pad[24];
} XEvent;
typedef int (*XErrorHandler)(void *, void *);

/* The libX11 calls used here, loaded by the names in x_names (same order). */
static struct {
	void *(*OpenDisplay)(const char *);
	int (*DefaultScreen)(void *);
	int (*DisplayWidth)(void *, int);
	int (*DisplayHeight)(void *, int);
	XID (*DefaultRootWindow)(void *);
	int (*ConnectionNumber)(void *);
	int (*Flush)(void *);
	int (*Sync)(void *, int);
	XErrorHandler (*SetErrorHandler)(XErrorHandler);
	int (*QueryTree)(void *, XID, XID *, XID *, XID **, unsigned *);
	int (*FetchName)(void *, XID, char **);
	int (*Free)(void *);
	int (*GetGeometry)(void *, XID, XID *, int *, int *, unsigned *, unsigned *, unsigned *, unsigned *);
	int (*MoveWindow)(void *, XID, int, int);
	int (*ResizeWindow)(void *, XID, unsigned, unsigned);
	int (*MoveResizeWindow)(void *, XID, int, int, unsigned, unsigned);
	XID (*InternAtom)(void *, const char *, int);
	int (*SendEvent)(void *, XID, int, long, XEvent *);
	uint8_t (*KeysymToKeycode)(void *, XID);
	int (*GrabKey)(void *, int, unsigned, XID, int, int, int);
	int (*UngrabKey)(void *, int, unsigned, XID);
	int (*Pending)(void *);
	int (*NextEvent)(void *, XEvent *);
	int (*UngrabKeyboard)(void *, XID);
	int (*QueryPointer)(void *, XID, XID *, XID *, int *, int *, int *, int *, unsigned *);
} X;
static const char *const x_names[] = { "XOpenDisplay", "XDefaultScreen", "XDisplayWidth", "XDisplayHeight",
	"XDefaultRootWindow", "XConnectionNumber", "XFlush", "XSync", "XSetErrorHandler", "XQueryTree", "XFetchName",
	"XFree", "XGetGeometry", "XMoveWindow", "XResizeWindow", "XMoveResizeWindow", "XInternAtom", "XSendEvent",
	"XKeysymToKeycode", "XGrabKey", "XUngrabKey", "XPending", "XNextEvent", "XUngrabKeyboard",
	"XQueryPointer" };

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static void *x_dpy;
static XID x_root, x_post_atom;
static int x_tried, x_failed, x_width = 1024, x_height = 768;
static XErrorHandler x_prev;
static int (*x_button)(void *, unsigned, int, unsigned long);

/* An X error on our display (a window gone, a key another program grabbed) sets x_failed; those
 * of other displays (Mono's) go to the handler that was there before. */
static int x_error(void *d, void *e)
{
	if (d != x_dpy)
		return x_prev ? x_prev(d, e) : 0;
	x_failed = 1;
	return 0;
}

/* Opens $DISPLAY once through dlopen (no X headers); NULL when there is none. Call under x_lock.
 * Takes the error handler back each time (Mono sets its own when its first window comes). */
static void *x_display(void)
{
	if (!x_tried) {
		x_tried = 1;
		void *x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_LOCAL);
		for (size_t i = 0; i < sizeof x_names / sizeof *x_names; i++) {
			void *f = x11 ? dlsym(x11, x_names[i]) : NULL;
			if (!f)
				return NULL;
			memcpy((char *)&X + i * sizeof f, &f, sizeof f);
		}
		if (!(x_dpy = X.OpenDisplay(NULL)))
			return NULL;
		x_root = X.DefaultRootWindow(x_dpy);
		x_width = X.DisplayWidth(x_dpy, X.DefaultScreen(x_dpy));
		x_height = X.DisplayHeight(x_dpy, X.DefaultScreen(x_dpy));
		x_post_atom = X.InternAtom(x_dpy, "_SWF_PostMessageAtom", 0); /* Mono's posted messages */
		void *xtst = dlopen("libXtst.so.6", RTLD_NOW | RTLD_LOCAL);
		if (xtst)
			x_button = (int (*)(void *, unsigned, int, unsigned long))dlsym(xtst, "XTestFakeButtonEvent");
	}
	XErrorHandler h = x_dpy ? X.SetErrorHandler(x_error) : x_error;
	if (h != x_error)
		x_prev = h;
	return x_dpy;
}

static void screen_size(int *w, int *h)
{
	pthread_mutex_lock(&x_lock);
	x_display();
	*w = x_width, *h = x_height;
	pthread_mutex_unlock(&x_lock);
}

/* Posts a message to a Windows Forms window as Mono's X11 driver posts its own: a ClientMessage
 * "_SWF_PostMessageAtom" with hwnd, message, wParam, lParam; it reaches the Form's WndProc.
 * Under x_lock, with the display open. */
static void post(XID hwnd, uint32_t msg, long wp, long lp)
{
	XEvent e;
	memset(&e, 0, sizeof e);
	e.client.type = 33; /* ClientMessage */
	e.client.window = hwnd;
	e.client.message_type = x_post_atom;
	e.client.format = 32;
	e.client.l[0] = (long)hwnd, e.client.l[1] = msg, e.client.l[2] = wp, e.client.l[3] = lp;
	X.SendEvent(x_dpy, hwnd, 0, 0, &e);
	stub_log("PostMessage %#lx %u %ld %ld", hwnd, msg, wp, lp);
}

/* SendMessageA/W to a window that is not the player's (winamp.c): posted; 0 when there is none. */
HIDDEN int x_post(void *hwnd, uint32_t msg, uint32_t wp, int32_t lp)
{
	pthread_mutex_lock(&x_lock);
	void *d = x_display();
	x_failed = !d || !hwnd;
	if (!x_failed) {
		post((uintptr_t)hwnd, msg, wp, lp);
		X.Sync(d, 0);
	}
	int ok = !x_failed;
	pthread_mutex_unlock(&x_lock);
	return ok;
}

/* FindWindowW by title among the other programs (winamp.c): a top-level window so titled. A
 * Windows Forms window under Mono is answered by its only child, the client window that is the
 * Form's Handle (the hwnd its WndProc is given). */
HIDDEN void *x_find(const char *name)
{
	XID found = 0, unused, *top = NULL, *kids;
	unsigned n = 0, k;
	pthread_mutex_lock(&x_lock);
	void *d = x_display();
	if (d && X.QueryTree(d, x_root, &unused, &unused, &top, &n)) {
		for (unsigned i = 0; i < n && !found; i++) {
			char *t = NULL;
			if (X.FetchName(d, top[i], &t) && t && !strcmp(t, name)) {
				kids = NULL;
				found = X.QueryTree(d, top[i], &unused, &unused, &kids, &k) && k == 1 ? kids[0] : top[i];
				X.Free(kids);
			}
			X.Free(t);
		}
		X.Free(top);
	}
	pthread_mutex_unlock(&x_lock);
	return (void *)(uintptr_t)found;
}

/* The top-level window (a child of the root) that holds w, or 0. Under x_lock. */
static XID x_top(XID w)
{
	XID root, parent, *kids;
	unsigned n;
	while (w && X.QueryTree(x_dpy, w, &root, &parent, &kids, &n)) {
		X.Free(kids);
		if (parent == root)
			return w;
		w = parent;
	}
	return 0;
}

void mouse_event(uint32_t flags, uint32_t dx, uint32_t dy, uint32_t data, uint32_t extra)
{
	(void)data, (void)extra;
	static const struct { uint32_t flag; unsigned button; int press; } map[] = {
		{ 0x2, 1, 1 }, { 0x4, 1, 0 }, { 0x8, 3, 1 }, { 0x10, 3, 0 }, { 0x20, 2, 1 }, { 0x40, 2, 0 },
	};
	stub_log("mouse_event %u %d %d", flags, (int32_t)dx, (int32_t)dy);
	pthread_mutex_lock(&x_lock);
	void *d = x_display();
	if (d && x_button) {
		for (size_t i = 0; i < sizeof map / sizeof *map; i++)
			if (flags & map[i].flag)
				x_button(d, map[i].button, map[i].press, 0);
		X.Flush(d);
	}
	pthread_mutex_unlock(&x_lock);
}

/* The rectangle of the window's top-level X window on the screen. */
int GetWindowRect(void *hwnd, RECT *r)
{
	XID root;
	int x, y;
	unsigned cx, cy, border, depth;
	pthread_mutex_lock(&x_lock);
	XID w = x_display() && r ? x_top((uintptr_t)hwnd) : 0;
	int ok = w && X.GetGeometry(x_dpy, w, &root, &x, &y, &cx, &cy, &border, &depth);
	pthread_mutex_unlock(&x_lock);
	if (!ok) {
		stub_seterr(r ? 1400 : 87);
		return 0;
	}
	*r = (RECT){ x, y, x + (int)cx, y + (int)cy };
	return 1;
}
/* One monitor, the X screen. flags 0 = NULL when off screen, else nearest/primary = it. */
void *MonitorFromRect(const RECT *r, uint32_t flags)
{
	int w, h;
	screen_size(&w, &h);
	if (flags)
		return MONITOR;
	if (!r)
		return NULL;
	int right = r->right > r->left ? r->right : r->left + 1; /* an empty rect counts as a point */
	int bottom = r->bottom > r->top ? r->bottom : r->top + 1;
	return r->left < w && right > 0 && r->top < h && bottom > 0 ? MONITOR : NULL;
}

int GetMonitorInfoA(void *monitor, MONITORINFO *mi)
{
	if (monitor != MONITOR || !mi) {
		stub_seterr(87);
		return 0;
	}
	int w, h;
	screen_size(&w, &h);
	mi->rcMonitor = mi->rcWork = (RECT){ 0, 0, w, h };
	mi->dwFlags = 1; /* MONITORINFOF_PRIMARY */
	return 1;
}

/* Moves and sizes the top-level X window (Mono learns it from the ConfigureNotify). The Z order is
 * left as it is. */
int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, uint32_t flags)
{
	(void)after;
	pthread_mutex_lock(&x_lock);
	XID w = x_display() ? x_top((uintptr_t)hwnd) : 0;
	if (w && !(flags & 3)) /* neither SWP_NOSIZE (1) nor SWP_NOMOVE (2) */
		X.MoveResizeWindow(x_dpy, w, x, y, (unsigned)cx, (unsigned)cy);
	else if (w && !(flags & 2))
		X.MoveWindow(x_dpy, w, x, y);
	else if (w && !(flags & 1))
		X.ResizeWindow(x_dpy, w, (unsigned)cx, (unsigned)cy);
	if (w)
		X.Flush(x_dpy);
	pthread_mutex_unlock(&x_lock);
	if (!w)
		stub_seterr(1400);
	return w != 0;
}

/* Hotkeys: grabbed on the root window; a thread waits for their presses. */
typedef struct { XID hwnd; int id, keycode; unsigned mods; } HotKey;
static HotKey hotkeys[1024];
static int hotkey_count, pump_started;

/* Windows virtual key -> X keysym (0 = none). */
static XID keysym(uint32_t vk)
{
	static const uint32_t named[][2] = {
		{ 0x08, 0xFF08 }, { 0x09, 0xFF09 }, { 0x0D, 0xFF0D }, { 0x13, 0xFF13 }, { 0x1B, 0xFF1B }, { 0x20, 0x20 },
		{ 0x21, 0xFF55 }, { 0x22, 0xFF56 }, { 0x23, 0xFF57 }, { 0x24, 0xFF50 }, { 0x25, 0xFF51 }, { 0x26, 0xFF52 },
		{ 0x27, 0xFF53 }, { 0x28, 0xFF54 }, { 0x2D, 0xFF63 }, { 0x2E, 0xFFFF }, { 0x6A, 0xFFAA }, { 0x6B, 0xFFAB },
		{ 0x6D, 0xFFAD }, { 0x6E, 0xFFAE }, { 0x6F, 0xFFAF }, { 0xAD, 0x1008FF12 }, { 0xAE, 0x1008FF11 },
		{ 0xAF, 0x1008FF13 }, { 0xB0, 0x1008FF17 }, { 0xB1, 0x1008FF16 }, { 0xB2, 0x1008FF15 }, { 0xB3, 0x1008FF14 },
		{ 0xBA, ';' }, { 0xBB, '=' }, { 0xBC, ',' }, { 0xBD, '-' }, { 0xBE, '.' }, { 0xBF, '/' }, { 0xC0, '`' },
		{ 0xDB, '[' }, { 0xDC, '\\' }, { 0xDD, ']' }, { 0xDE, '\'' },
	};
	if ((vk >= '0' && vk <= '9') || (vk >= 'A' && vk <= 'Z'))
		return vk; /* XK_0.., XK_A.. */
	if (vk >= 0x60 && vk <= 0x69)
		return 0xFFB0 + vk - 0x60; /* numpad digits, XK_KP_0.. */
	if (vk >= 0x70 && vk <= 0x87)
		return 0xFFBE + vk - 0x70; /* F1..F24, XK_F1.. */
	for (size_t i = 0; i < sizeof named / sizeof *named; i++)
		if (named[i][0] == vk)
			return named[i][1];
	return 0;
}

/* Grabs (on) or lets go of the key with these modifiers, whatever Caps Lock and Num Lock are. The
 * keyboard is grabbed in synchronous mode: the server holds the events after the press until
 * hotkey_pump lets go, then hands them (the modifiers' releases too) to the focused window. */
static void grab(int keycode, unsigned mods, int on)
{
	for (unsigned v = 0; v < 4; v++) {
		unsigned m = mods | (v & 1 ? 2 : 0) | (v & 2 ? 16 : 0); /* LockMask, Mod2Mask */
		if (on)
			X.GrabKey(x_dpy, keycode, m, x_root, 0, 1, 0); /* pointer GrabModeAsync, keyboard GrabModeSync */
		else
			X.UngrabKey(x_dpy, keycode, m, x_root);
	}
}

/* Waits, a second at most, until the modifiers in mods are up, the keyboard let go of before. Their
 * releases must reach the window under the pointer before WM_HOTKEY can hide it: one that comes
 * later goes elsewhere, and Mono keeps a key whose release it missed as held. */
static void modifiers_up(unsigned mods)
{
	XID root, child;
	int rx, ry, wx, wy;
	unsigned mask;
	for (int n = 0; n < 100; n++) {
		if (!X.QueryPointer(x_dpy, x_root, &root, &child, &rx, &ry, &wx, &wy, &mask) || !(mask & mods))
			return;
		X.Flush(x_dpy);
		Sleep(10);
	}
}

/* A press of a grabbed key lets go of the keyboard at once (on Windows a hotkey takes only the press)
 * and, once the press's modifiers are up, posts WM_HOTKEY (wParam = id) to the window that
 * registered it. Polls, since the other calls may have read events off the connection already. Runs
 * until the process ends. */
static void *hotkey_pump(void *fd)
{
	struct pollfd p = { (int)(intptr_t)fd, POLLIN, 0 };
	for (;;) {
		poll(&p, 1, 100);
		pthread_mutex_lock(&x_lock);
		x_display();
		while (X.Pending(x_dpy)) {
			XEvent e;
			X.NextEvent(x_dpy, &e);
			unsigned mods = e.key.state & (1 | 4 | 8); /* Shift, Control, Mod1 (Alt) */
			if (e.type == 2) /* KeyPress */
				X.UngrabKeyboard(x_dpy, e.key.time);
			for (int i = 0; e.type == 2 && i < hotkey_count; i++)
				if (hotkeys[i].keycode == (int)e.key.keycode && hotkeys[i].mods == mods) {
					modifiers_up(mods);
					post(hotkeys[i].hwnd, WM_HOTKEY, hotkeys[i].id, 0);
					break;
				}
		}
		X.Flush(x_dpy);
		pthread_mutex_unlock(&x_lock);
	}
	return NULL;
}

/* modifiers: MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4. Fails when the combination is taken. */
int RegisterHotKey(void *hwnd, int id, uint32_t modifiers, uint32_t vk)
{
	stub_log("RegisterHotKey %d %u %u", id, modifiers, vk);
	unsigned mods = (modifiers & 1 ? 8 : 0) | (modifiers & 2 ? 4 : 0) | (modifiers & 4 ? 1 : 0);
	pthread_mutex_lock(&x_lock);
	void *d = x_display();
	XID sym = keysym(vk);
	int code = d && sym ? X.KeysymToKeycode(d, sym) : 0, ok = code && hotkey_count < 1024;
	for (int i = 0; ok && i < hotkey_count; i++)
		ok = hotkeys[i].keycode != code || hotkeys[i].mods != mods;
	if (ok) {
		x_failed = 0;
		grab(code, mods, 1);
		X.Sync(d, 0);
		if ((ok = !x_failed)) /* else another program holds it */
			hotkeys[hotkey_count++] = (HotKey){ (uintptr_t)hwnd, id, code, mods };
		else
			grab(code, mods, 0), X.Flush(d);
	}
	if (ok && !pump_started) {
		/* The thread takes no signals: they are Mono's, for its own threads. */
		sigset_t all, old;
		pthread_t t;
		sigfillset(&all);
		pthread_sigmask(SIG_SETMASK, &all, &old);
		if ((pump_started = !pthread_create(&t, NULL, hotkey_pump, (void *)(intptr_t)X.ConnectionNumber(d))))
			pthread_detach(t);
		pthread_sigmask(SIG_SETMASK, &old, NULL);
	}
	pthread_mutex_unlock(&x_lock);
	if (!ok)
		stub_seterr(1409); /* ERROR_HOTKEY_ALREADY_REGISTERED */
	return ok;
}

int UnregisterHotKey(void *hwnd, int id)
{
	stub_log("UnregisterHotKey %d", id);
	pthread_mutex_lock(&x_lock);
	x_display();
	int i = 0;
	while (i < hotkey_count && (hotkeys[i].hwnd != (uintptr_t)hwnd || hotkeys[i].id != id))
		i++;
	int ok = i < hotkey_count;
	if (ok) {
		grab(hotkeys[i].keycode, hotkeys[i].mods, 0);
		X.Flush(x_dpy);
		hotkeys[i] = hotkeys[--hotkey_count];
	}
	pthread_mutex_unlock(&x_lock);
	if (!ok)
		stub_seterr(1419); /* ERROR_HOTKEY_NOT_REGISTERED */
	return ok;
}

void *LoadCursorFromFileW(const WCHAR *name)
{
	(void)name;
	stub_seterr(2);
	return NULL; /* Mono takes new Cursor(IntPtr.Zero); cursor art is a placeholder */
}

/* ---------- hid + setupapi: the USB IR transmitter ---------- */

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;
typedef struct {
	uint16_t Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength;
	uint16_t Reserved[17], Counts[10];
} HIDP_CAPS;

#define DEV_PREFIX "\\\\?\\hid#irstub#" /* \\?\hid#irstub#<n> */
#define DEV_HANDLE 0x1000               /* handle = DEV_HANDLE + n */
#define LIST_MAGIC 0x1B57
#define REPORT_LEN 609
#define WORDS 303
enum { CMD_TO_BOOT = 1, CMD_WRITE_BLOCK = 2, CMD_LEAVE_BOOT = 4, CMD_CLEAR = 8, CMD_DETECT = 16 };

static const GUID hid_guid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };

/* Per transmitter n: boot mode, frame detection, the capture buffer (count 0 = empty). */
typedef struct { int started, boot, detect, count; uint16_t w[WORDS]; } Device;
static Device dev[256];
static pthread_mutex_t dev_lock = PTHREAD_MUTEX_INITIALIZER;

/* The state after power-on or a restart. */
static void restart(Device *d, int boot)
{
	memset(d, 0, sizeof *d);
	d->started = 1, d->detect = 1, d->boot = boot;
}

static Device *device(int n)
{
	if (!dev[n].started)
		restart(&dev[n], 0);
	return &dev[n];
}

/* The plugged transmitters from IRSTUB_DEVICES, in order; returns how many. */
static int plugged(uint8_t ns[255])
{
	const char *s = getenv("IRSTUB_DEVICES");
	int k = 0;
	for (s = s ? s : "1"; *s && k < 255;) {
		char *end;
		long n = strtol(s, &end, 10);
		if (end == s) {
			s++;
			continue;
		}
		if (n >= 1 && n <= 255 && !memchr(ns, (int)n, (size_t)k))
			ns[k++] = (uint8_t)n;
		s = end;
	}
	return k;
}

static int is_plugged(int n)
{
	uint8_t ns[255];
	int k = plugged(ns);
	return memchr(ns, n, (size_t)k) != NULL;
}

/* Device number of an open handle that is still plugged, else 0 (and the last error). */
static int dev_open(void *h)
{
	uintptr_t v = (uintptr_t)h;
	int n = v > DEV_HANDLE && v <= DEV_HANDLE + 255 ? (int)(v - DEV_HANDLE) : 0;
	if (!n)
		stub_seterr(6);
	else if (!is_plugged(n))
		stub_seterr(1167), n = 0;
	return n;
}

void HidD_GetHidGuid(GUID *g)
{
	if (g)
		*g = hid_guid;
}

typedef struct { uint32_t magic; int count; uint8_t n[255]; } DevList;

static DevList *dev_list(void *h)
{
	DevList *l = h && h != INVALID_HANDLE && ((DevList *)h)->magic == LIST_MAGIC ? h : NULL;
	if (!l)
		stub_seterr(6);
	return l;
}

void *SetupDiGetClassDevsA(const GUID *g, const char *enumerator, void *hwnd, uint32_t flags)
{
	(void)enumerator, (void)hwnd, (void)flags;
	DevList *l = calloc(1, sizeof *l);
	l->magic = LIST_MAGIC;
	l->count = !g || !memcmp(g, &hid_guid, sizeof *g) ? plugged(l->n) : 0;
	return l;
}

int SetupDiDestroyDeviceInfoList(void *h)
{
	DevList *l = dev_list(h);
	if (!l)
		return 0;
	l->magic = 0;
	free(l);
	return 1;
}

int SetupDiEnumDeviceInterfaces(void *h, void *devinfo, const GUID *g, uint32_t i, SP_DEVICE_INTERFACE_DATA *d)
{
	(void)devinfo, (void)g;
	DevList *l = dev_list(h);
	if (!l || !d) {
		if (l)
			stub_seterr(87);
		return 0;
	}
	if (i >= (uint32_t)l->count) {
		stub_seterr(259); /* ERROR_NO_MORE_ITEMS */
		return 0;
	}
	d->InterfaceClassGuid = hid_guid;
	d->Flags = 1;        /* SPINT_ACTIVE */
	d->Reserved = i + 1; /* which entry of the list, for the detail call */
	return 1;
}

int SetupDiGetDeviceInterfaceDetailA(void *h, const SP_DEVICE_INTERFACE_DATA *d, void *detail,
	uint32_t size, uint32_t *required, void *devinfo)
{
	(void)devinfo;
	DevList *l = dev_list(h);
	if (!l || !d || d->Reserved < 1 || d->Reserved > (uintptr_t)l->count) {
		if (l)
			stub_seterr(87);
		return 0;
	}
	char path[32];
	snprintf(path, sizeof path, DEV_PREFIX "%d", l->n[d->Reserved - 1]);
	uint32_t need = 4 + (uint32_t)strlen(path) + 1;
	if (required)
		*required = need;
	if (!detail || size < need) {
		stub_seterr(122);
		return 0;
	}
	memcpy((char *)detail + 4, path, need - 4); /* DevicePath follows the uint32 cbSize (Pack=1) */
	return 1;
}

void *CreateFileA(const char *name, uint32_t access, uint32_t share, void *sa, uint32_t disposition,
	uint32_t attrs, void *tmpl)
{
	(void)access, (void)share, (void)sa, (void)disposition, (void)attrs, (void)tmpl;
	size_t k = strlen(DEV_PREFIX);
	char *end = NULL;
	long n = name && !strncasecmp(name, DEV_PREFIX, k) ? strtol(name + k, &end, 10) : 0;
	if (n >= 1 && n <= 255 && !*end && is_plugged((int)n))
		return (void *)(uintptr_t)(DEV_HANDLE + n);
	stub_seterr(2); /* only transmitters can be opened here */
	return INVALID_HANDLE;
}

uint8_t HidD_GetAttributes(void *h, HIDD_ATTRIBUTES *a)
{
	int n = dev_open(h);
	if (!n || !a)
		return 0;
	a->VendorID = 0x04D8, a->ProductID = 0x0052, a->VersionNumber = (uint16_t)(0x0200 + n);
	return 1;
}

uint8_t HidD_GetPreparsedData(void *h, void **data)
{
	int n = dev_open(h);
	if (!n || !data)
		return 0;
	int *p = malloc(sizeof *p); /* opaque to the caller: just the device number */
	*p = n;
	*data = p;
	return 1;
}

uint8_t HidD_FreePreparsedData(void *data)
{
	if (!data)
		return 0;
	free(data);
	return 1;
}

int HidP_GetCaps(void *data, HIDP_CAPS *caps)
{
	if (!data || !caps)
		return (int)0xC0110001; /* HIDP_STATUS_INVALID_PREPARSED_DATA */
	memset(caps, 0, sizeof *caps);
	caps->FeatureReportByteLength = REPORT_LEN;
	return 0x00110000; /* HIDP_STATUS_SUCCESS */
}

static char *to_hex(const uint8_t *b, uint32_t n)
{
	static const char digits[] = "0123456789abcdef";
	char *s = malloc(2 * (size_t)n + 1);
	for (uint32_t i = 0; i < n; i++)
		s[2 * i] = digits[b[i] >> 4], s[2 * i + 1] = digits[b[i] & 15];
	s[2 * (size_t)n] = 0;
	return s;
}

/* Report: byte 0 id, byte 1 command, then data. Loader commands 1/2/4; else 8 = clear the capture,
 * 16 = detection on (off when a command comes without it). */
uint8_t HidD_SetFeature(void *h, void *buf, uint32_t len)
{
	int n = dev_open(h);
	if (!n || !buf)
		return 0;
	const uint8_t *r = buf;
	char *hex = to_hex(r, len);
	stub_log("SetFeature T/2/%d %s", n, hex);
	if (len < 2) {
		free(hex);
		stub_seterr(87);
		return 0;
	}
	pthread_mutex_lock(&dev_lock);
	Device *d = device(n);
	uint8_t cmd = r[1];
	if (cmd == CMD_TO_BOOT) {
		restart(d, 1);
	} else if (d->boot) { /* the loader knows only its own commands */
		if (cmd == CMD_WRITE_BLOCK)
			stub_log("BootWrite T/2/%d %s", n, hex + 4);
		else if (cmd == CMD_LEAVE_BOOT)
			restart(d, 0);
	} else if (cmd != CMD_WRITE_BLOCK && cmd != CMD_LEAVE_BOOT) {
		if (cmd & CMD_CLEAR)
			d->count = 0;
		d->detect = (cmd & CMD_DETECT) != 0;
	}
	pthread_mutex_unlock(&dev_lock);
	free(hex);
	return 1;
}

/* The remote held in front of the receiver: words w0..w302 of IRSTUB_CAPTURE (a .fir). */
static void load_capture(Device *d)
{
	const char *name = getenv("IRSTUB_CAPTURE");
	FILE *f = name && *name ? fopen(name, "r") : NULL;
	if (!f)
		return;
	long v;
	int k = 0;
	while (k < WORDS && fscanf(f, "%ld", &v) == 1)
		d->w[k++] = (uint16_t)v;
	fclose(f);
	memset(d->w + k, 0, (size_t)(WORDS - k) * sizeof *d->w);
	d->count = k;
}

/* Answers the capture buffer in the write's layout: [2] = w0 - 1, [3..4] = w1, w2.. from [5]. */
uint8_t HidD_GetFeature(void *h, void *buf, uint32_t len)
{
	int n = dev_open(h);
	if (!n || !buf)
		return 0;
	uint8_t *r = buf;
	memset(r, 0, len);
	pthread_mutex_lock(&dev_lock);
	Device *d = device(n);
	if (!d->boot && d->detect && !d->count)
		load_capture(d);
	if (!d->boot && d->count) {
		if (len > 2)
			r[2] = (uint8_t)(d->w[0] - 1);
		for (uint32_t k = 1; k < WORDS; k++) { /* word k at bytes 2k+1, 2k+2 */
			if (2 * k + 1 < len)
				r[2 * k + 1] = (uint8_t)d->w[k];
			if (2 * k + 2 < len)
				r[2 * k + 2] = (uint8_t)(d->w[k] >> 8);
		}
	}
	pthread_mutex_unlock(&dev_lock);
	return 1;
}
