/* winamp.c: stands in for the Winamp player (DESIGN.md 3b) that RalleRo's WinampPanel drives
 * through user32's FindWindowW, SendMessageA/W and GetWindowTextW. The player lives inside this
 * library. Its window (class "Winamp v1.x") exists while it runs: from the start when IRSTUB_WINAMP=1
 * (checked once, at the first call here), or after ShellExecuteW was asked for winamp.exe; WM_COMMAND
 * 40001 closes it. Every message to it is logged (IRSTUB_LOG, see winstub.c). Other windows are
 * found and sent to on the X server (winstub.c). */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define HIDDEN __attribute__((visibility("hidden")))
HIDDEN void stub_log(const char *fmt, ...); /* winstub.c */
HIDDEN void stub_seterr(uint32_t code);
HIDDEN int x_post(void *hwnd, uint32_t msg, uint32_t wp, int32_t lp);
HIDDEN void *x_find(const char *name);

#define PLAYER ((void *)(uintptr_t)0x57A0)
#define CLASS "Winamp v1.x"
#define TRACKS 10
#define WM_USER 0x400
#define WM_COMMAND 0x111

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int checked, running, playing, shuffle, repeat, track, volume; /* playing: 0 stop, 1 play, 3 pause */

/* All state below is used under lock. */
static void start(void)
{
	running = 1, playing = 0, shuffle = 0, repeat = 0, track = 1, volume = 200;
	stub_log("Winamp start");
}

static void init(void)
{
	if (checked)
		return;
	checked = 1;
	const char *s = getenv("IRSTUB_WINAMP");
	if (s && !strcmp(s, "1"))
		start();
}

/* Called by ShellExecuteW for winamp.exe; a running player stays as it is. */
HIDDEN void winamp_launch(void)
{
	pthread_mutex_lock(&lock);
	init();
	if (!running)
		start();
	pthread_mutex_unlock(&lock);
}

static void title(char *t, size_t size) { snprintf(t, size, "%d. Track %d - Winamp", track, track); }

/* The WM_COMMAND button ids of WinampPanel.cs. */
static void command(uint32_t id)
{
	switch (id) {
	case 40045: playing = 1; break;                                      /* play */
	case 40046: playing = playing == 1 ? 3 : playing == 3 ? 1 : 0; break; /* pause toggles */
	case 40047: playing = 0; break;                                      /* stop */
	case 40048: track = track % TRACKS + 1; break;                       /* next track */
	case 40044: track = (track + TRACKS - 2) % TRACKS + 1; break;        /* previous track */
	case 40023: shuffle = !shuffle; break;
	case 40022: repeat = !repeat; break;
	case 40058: volume = volume + 4 > 255 ? 255 : volume + 4; break; /* volume up */
	case 40059: volume = volume < 4 ? 0 : volume - 4; break;         /* volume down */
	case 40001: running = 0; stub_log("Winamp close"); break;
	}
}

static int32_t send(void *h, uint32_t msg, uint32_t wp, int32_t lp)
{
	int32_t r = 0;
	pthread_mutex_lock(&lock);
	init();
	int player = h == PLAYER && running;
	if (player) {
		stub_log("Winamp %u %u %d", msg, wp, lp);
		if (msg == WM_USER) /* IPC query in lParam */
			r = lp == 104 ? playing : lp == 250 ? shuffle : lp == 251 ? repeat : 0;
		else if (msg == WM_COMMAND)
			command(wp & 0xFFFF);
	}
	pthread_mutex_unlock(&lock);
	if (!player && (h == PLAYER || !x_post(h, msg, wp, lp))) /* another program's window: posted */
		stub_seterr(1400); /* no such window */
	return r;
}

int32_t SendMessageA(void *h, uint32_t msg, uint32_t wp, int32_t lp) { return send(h, msg, wp, lp); }

int32_t SendMessageW(void *h, uint32_t msg, uint32_t wp, int32_t lp) { return send(h, msg, wp, lp); }

/* Only the player's window is found; class (case-insensitive) and title as FindWindow compares. */
static void *find(const char *cls, const char *name)
{
	char t[48];
	void *h = NULL;
	pthread_mutex_lock(&lock);
	init();
	title(t, sizeof t);
	if (running && (cls ? !strcasecmp(cls, CLASS) : name != NULL) && (!name || !strcmp(name, t)))
		h = PLAYER;
	pthread_mutex_unlock(&lock);
	return h;
}

/* UTF-16 -> ASCII for comparing (others become 0x7F, which matches nothing); NULL stays NULL. */
static const char *narrow(const uint16_t *w, char *buf, size_t size)
{
	if (!w)
		return NULL;
	size_t i = 0;
	for (; w[i] && i + 1 < size; i++)
		buf[i] = w[i] < 0x80 ? (char)w[i] : 0x7F;
	buf[i] = 0;
	return buf;
}

void *FindWindowW(const uint16_t *cls, const uint16_t *name)
{
	char c[64], n[64];
	void *h = find(narrow(cls, c, sizeof c), narrow(name, n, sizeof n));
	return h || cls || !name ? h : x_find(n); /* else another program's window by its title */
}

/* The player's title names the track, e.g. "3. Track 3 - Winamp"; other windows have none. */
int GetWindowTextW(void *h, uint16_t *buf, int max)
{
	char t[48] = "";
	pthread_mutex_lock(&lock);
	init();
	if (h == PLAYER && running)
		title(t, sizeof t);
	pthread_mutex_unlock(&lock);
	if (!buf || max <= 0)
		return 0;
	int n = 0;
	for (; t[n] && n < max - 1; n++)
		buf[n] = (uint8_t)t[n];
	buf[n] = 0;
	return n;
}
