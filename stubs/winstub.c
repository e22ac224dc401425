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

static _Thread_local uint32_t last_error;

/* Also sets errno, which Mono's SetLastError=true hands to Marshal.GetLastWin32Error. */
HIDDEN void stub_seterr(uint32_t code) { last_error = code; errno = (int)code; }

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

/* ANSI path -> malloc'd copy with '/' separators. */
static char *slashed(const char *a)
{
	char *s = strdup(a ? a : "");
	for (char *p = s; *p; p++)
		if (*p == '\\')
			*p = '/';
	return s;
}

/* Decodes one UTF-8 sequence of at most n bytes into *c (U+FFFD if invalid); returns its length. */
static int u8dec(const unsigned char *s, size_t n, uint32_t *c)
{
	int len = s[0] < 0x80 ? 1 : s[0] >= 0xC2 && s[0] < 0xE0 ? 2 : s[0] >= 0xE0 && s[0] < 0xF0 ? 3
		: s[0] >= 0xF0 && s[0] < 0xF5 ? 4 : 0;
	*c = 0xFFFD;
	if (!len || (size_t)len > n)
		return 1;
	uint32_t v = len == 1 ? s[0] : s[0] & (0x7Fu >> len);
	for (int i = 1; i < len; i++) {
		if ((s[i] & 0xC0) != 0x80)
			return i;
		v = v << 6 | (s[i] & 63);
	}
	if (!((len == 3 && v < 0x800) || (len == 4 && (v < 0x10000 || v > 0x10FFFF)) || (v >= 0xD800 && v < 0xE000)))
		*c = v;
	return len;
}

/* ---------- kernel32 ---------- */

void Sleep(uint32_t ms)
{
	struct timespec ts = { ms / 1000, (long)(ms % 1000) * 1000000L };
	while (nanosleep(&ts, &ts) == -1 && errno == EINTR)
		; /* Mono's GC signals interrupt sleeps: sleep the rest */
}

uint32_t GetLastError(void) { return last_error; }

uint32_t WaitForSingleObject(void *h, uint32_t ms) { (void)h; (void)ms; return 0; }

int CloseHandle(void *h) { (void)h; return 1; }

int lstrlenA(const char *s) { return s ? (int)strlen(s) : 0; }

void *LocalFree(void *p) { free(p); return NULL; }

void *GetModuleHandleA(const char *name) { (void)name; return (void *)(uintptr_t)0x400000; }

uint32_t GetModuleFileNameA(void *module, char *buf, uint32_t size)
{
	(void)module;
	char path[4096];
	ssize_t n = readlink("/proc/self/exe", path, sizeof path - 1);
	if (n < 0) {
		stub_seterr(2);
		return 0;
	}
	if (!buf || !size) {
		stub_seterr(122);
		return 0;
	}
	if ((uint32_t)n >= size) { /* truncated, as Windows does */
		memcpy(buf, path, size - 1);
		buf[size - 1] = 0;
		stub_seterr(122);
		return size;
	}
	memcpy(buf, path, (size_t)n);
	buf[n] = 0;
	return (uint32_t)n;
}

typedef struct { uint32_t size, major, minor, build, platform; char csd[128]; } OSVERSIONINFOA;

int GetVersionExA(OSVERSIONINFOA *v)
{
	if (!v) {
		stub_seterr(87);
		return 0;
	}
	v->major = 6, v->minor = 1, v->build = 7601, v->platform = 2; /* Windows 7 SP1, NT */
	strcpy(v->csd, "Service Pack 1");
	return 1;
}

static const char *message(uint32_t code)
{
	switch (code) {
	case 0: return "The operation completed successfully.";
	case 2: return "The system cannot find the file specified.";
	case 3: return "The system cannot find the path specified.";
	case 5: return "Access is denied.";
	case 6: return "The handle is invalid.";
	case 87: return "The parameter is incorrect.";
	case 122: return "The data area passed to a system call is too small.";
	case 259: return "No more data is available.";
	case 1167: return "The device is not connected.";
	case 1400: return "Invalid window handle.";
	}
	return NULL;
}

/* System messages only (FROM_STRING copies the source as is, no inserts). 0x100 = allocate:
 * buf is then really a char** that gets a malloc'd text, freed by LocalFree. */
uint32_t FormatMessageA(uint32_t flags, const void *src, uint32_t id, uint32_t lang, char *buf,
	uint32_t size, void *args)
{
	(void)lang, (void)args;
	char *text;
	const char *m = message(id);
	int k = (flags & 0x400) && src ? asprintf(&text, "%s", (const char *)src)
		: m ? asprintf(&text, "%s\r\n", m) : asprintf(&text, "Unknown error %u.\r\n", id);
	if (k < 0 || !buf) {
		stub_seterr(k < 0 ? 8 : 87);
		return 0;
	}
	size_t n = (size_t)k;
	if (flags & 0x100) {
		*(char **)buf = text = realloc(text, n + 1 > size ? n + 1 : size);
		return (uint32_t)n;
	}
	if (n + 1 > size)
		n = 0, stub_seterr(122);
	else
		memcpy(buf, text, n + 1);
	free(text);
	return (uint32_t)n;
}

/* Code page ignored: ANSI text here is UTF-8. cb -1 = NUL-terminated (counted); no output = size query. */
int MultiByteToWideChar(uint32_t cp, uint32_t flags, const char *src, int cb, WCHAR *dst, int cch)
{
	(void)cp, (void)flags;
	if (!src || cb == 0 || cb < -1 || cch < 0) {
		stub_seterr(87);
		return 0;
	}
	size_t n = cb == -1 ? strlen(src) + 1 : (size_t)cb;
	int out = 0;
	for (size_t i = 0; i < n;) {
		uint32_t c;
		i += (size_t)u8dec((const unsigned char *)src + i, n - i, &c);
		int k = c >= 0x10000 ? 2 : 1;
		if (dst && cch) {
			if (out + k > cch) {
				stub_seterr(122);
				return 0;
			}
			if (k == 2) {
				dst[out] = (WCHAR)(0xD800 + ((c - 0x10000) >> 10));
				dst[out + 1] = (WCHAR)(0xDC00 + ((c - 0x10000) & 0x3FF));
			} else {
				dst[out] = (WCHAR)c;
			}
		}
		out += k;
	}
	return out;
}

int DeleteFileA(const char *name)
{
	char *path = slashed(name);
	int ok = *path && unlink(path) == 0;
	if (!ok)
		stub_seterr(!*path || errno == ENOENT ? 2 : errno == ENOTDIR ? 3 : 5);
	free(path);
	return ok;
}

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

/* Where PathRemoveFileSpec cuts: at the last separator, but a root ("\", "C:\", "C:") stays. */
static size_t spec_cut(const void *s, int wide, size_t *len)
{
#define AT(i) (wide ? ((const WCHAR *)s)[i] : ((const unsigned char *)s)[i])
	size_t n = 0, sep = (size_t)-1;
	for (; AT(n); n++)
		if (AT(n) == '\\' || AT(n) == '/')
			sep = n;
	size_t drive = n >= 2 && AT(1) == ':' ? 2 : 0;
	*len = n;
	if (sep == (size_t)-1)
		return drive;
	return sep == 0 || sep == drive ? sep + 1 : sep;
#undef AT
}

int PathRemoveFileSpecA(char *s)
{
	size_t n, k = s ? spec_cut(s, 0, &n) : 0;
	if (!s || k >= n)
		return 0;
	s[k] = 0;
	return 1;
}

int PathRemoveFileSpecW(WCHAR *s)
{
	size_t n, k = s ? spec_cut(s, 1, &n) : 0;
	if (!s || k >= n)
		return 0;
	s[k] = 0;
	return 1;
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

int CoCreateInstance(const void *clsid, void *outer, uint32_t ctx, const void *iid, void **ppv)
{
	(void)clsid, (void)outer, (void)ctx, (void)iid;
	if (!ppv)
		return (int)0x80004003; /* E_POINTER */
	*ppv = NULL;
	return (int)0x80040154; /* REGDB_E_CLASSNOTREG */
}

/* ---------- user32: window manager (plain), hotkeys, mouse through XTest ---------- */

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize; RECT rcMonitor, rcWork; uint32_t dwFlags; } MONITORINFO;
#define MONITOR ((void *)(uintptr_t)0x10001)

static pthread_mutex_t x_lock = PTHREAD_MUTEX_INITIALIZER;
static void *x_dpy;
static int x_tried, x_width = 1024, x_height = 768;
static int (*x_flush)(void *);
static int (*x_button)(void *, unsigned, int, unsigned long);

/* Opens $DISPLAY once through dlopen (no X headers); NULL when there is none. Call under x_lock. */
static void *x_display(void)
{
	if (x_tried)
		return x_dpy;
	x_tried = 1;
	void *x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_LOCAL);
	if (!x11)
		return NULL;
	void *(*open)(const char *) = (void *(*)(const char *))dlsym(x11, "XOpenDisplay");
	int (*screen)(void *) = (int (*)(void *))dlsym(x11, "XDefaultScreen");
	int (*width)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayWidth");
	int (*height)(void *, int) = (int (*)(void *, int))dlsym(x11, "XDisplayHeight");
	x_flush = (int (*)(void *))dlsym(x11, "XFlush");
	if (!open || !screen || !width || !height || !x_flush || !(x_dpy = open(NULL)))
		return NULL;
	x_width = width(x_dpy, screen(x_dpy));
	x_height = height(x_dpy, screen(x_dpy));
	void *xtst = dlopen("libXtst.so.6", RTLD_NOW | RTLD_LOCAL);
	if (xtst)
		x_button = (int (*)(void *, unsigned, int, unsigned long))dlsym(xtst, "XTestFakeButtonEvent");
	return x_dpy;
}

static void screen_size(int *w, int *h)
{
	pthread_mutex_lock(&x_lock);
	x_display();
	*w = x_width, *h = x_height;
	pthread_mutex_unlock(&x_lock);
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
		x_flush(d);
	}
	pthread_mutex_unlock(&x_lock);
}

int GetWindowRect(void *hwnd, RECT *r)
{
	(void)hwnd;
	if (!r) {
		stub_seterr(87);
		return 0;
	}
	*r = (RECT){ 0, 0, 100, 100 }; /* a nominal 100x100 window at 0,0 */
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

int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, uint32_t flags)
{
	(void)hwnd, (void)after, (void)x, (void)y, (void)cx, (void)cy, (void)flags;
	return 1;
}

int RegisterHotKey(void *hwnd, int id, uint32_t modifiers, uint32_t vk)
{
	(void)hwnd;
	stub_log("RegisterHotKey %d %u %u", id, modifiers, vk);
	return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
	(void)hwnd;
	stub_log("UnregisterHotKey %d", id);
	return 1;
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
