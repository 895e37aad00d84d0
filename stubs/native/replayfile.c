/* Stand-in for MVS_Replay_File.dll, the local player of downloaded record files (P/Invoked by
 * Common/SDKWrapper/RecordFileDecoder.cs). Built as libMVS_Replay_File.so.
 * Decodes no video. Playing a file reports its length and position in seconds every 500 ms
 * (PLAYCALLBACK) and then (-1, -1) at the end. Plain-text sidecar files, if present, give what
 * the file would carry:
 *   <file>.meta     key=value lines: duration (s), start (yyyy-MM-dd HH:mm:ss), DevID, company,
 *                   plate, driver, line; without duration the length is size / 100 KB per s
 *   <file>.gps.tsv  lines "offset_s lng lat speed direct time" (tab separated), handed to
 *                   BFRAMEPROC as GPS XML when playback passes them
 *   <file>.jpg      the picture CaptureImage saves */
#define _GNU_SOURCE
#include "stubcore.h"
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef void (*PLAYCALLBACK)(int32_t user, int32_t len, int32_t pos);
typedef void (*BFRAMEPROC)(int32_t user, void *info, int32_t len, int32_t ch);
typedef struct { int32_t year, month, day, hour, minute, second; int64_t pts; } TimeInfo;

static pthread_mutex_t g_m = PTHREAD_MUTEX_INITIALIZER;
static int32_t g_next = 1;
static struct {
    int32_t id, run, paused, rate, pos2, len, user, bfuser, gps_sent;
    PLAYCALLBACK cb;
    BFRAMEPROC bf;
    char path[1024], *low;
} g_s[64];

static int slot(void *h)
{
    for (int i = 0; i < 64; i++) if (g_s[i].id && g_s[i].id == (int32_t)(intptr_t)h) return i;
    return -1;
}

/* Value of key in <path>.meta, or "" */
static void meta(const char *path, const char *key, char *out, size_t n)
{
    char p[1100], line[512];
    snprintf(p, sizeof p, "%s.meta", path);
    *out = 0;
    FILE *f = fopen(p, "r");
    while (f && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char *eq = strchr(line, '=');
        if (eq && (size_t)(eq - line) == strlen(key) && !strncmp(line, key, eq - line)) snprintf(out, n, "%s", eq + 1);
    }
    if (f) fclose(f);
}

/* GPS XML of the last sidecar line at or before pos (seconds); returns its line number or 0. */
static int gps_at(const char *path, int pos, char *xml, size_t n)
{
    char p[1100], line[512], lng[32], lat[32], tm[32] = "";
    double off, speed, dir;
    int found = 0, no = 0;
    snprintf(p, sizeof p, "%s.gps.tsv", path);
    FILE *f = fopen(p, "r");
    while (f && fgets(line, sizeof line, f)) {
        no++;
        char t1[16], t2[16];
        if (sscanf(line, "%lf %31s %31s %lf %lf %15s %15s", &off, lng, lat, &speed, &dir, t1, t2) < 5 || off > pos) continue;
        snprintf(tm, sizeof tm, "%s %s", t1, t2);
        snprintf(xml, n, "<GPS><Longitude effect=\"1\">%s</Longitude><Latitude effect=\"1\">%s</Latitude><Direct effect=\"1\">%d</Direct>"
                 "<Speed effect=\"1\" Unit=\"0\">%g</Speed><TimePts effect=\"1\">%s</TimePts></GPS>", lng, lat, (int)dir, speed, tm);
        found = no;
    }
    if (f) fclose(f);
    return found;
}

static void *play(void *arg)
{
    int32_t id = (int32_t)(intptr_t)arg;
    for (;;) {
        stub_sleep_ms(500);
        pthread_mutex_lock(&g_m);
        int i = slot((void *)(intptr_t)id);
        if (i < 0 || !g_s[i].run) { pthread_mutex_unlock(&g_m); return NULL; }
        if (!g_s[i].paused) g_s[i].pos2 += g_s[i].rate >= 0 ? 1 << g_s[i].rate : 1; /* half seconds; slow rates play normally */
        int end = g_s[i].pos2 / 2 >= g_s[i].len, pos = g_s[i].pos2 / 2, len = g_s[i].len, user = g_s[i].user, bfuser = g_s[i].bfuser;
        PLAYCALLBACK cb = g_s[i].cb;
        BFRAMEPROC bf = g_s[i].bf;
        char path[1024], *low = g_s[i].low;
        snprintf(path, sizeof path, "%s", g_s[i].path);
        if (end) g_s[i].run = 0;
        pthread_mutex_unlock(&g_m);
        if (bf && !end) {
            char xml[1024];
            int no = gps_at(path, pos, xml, sizeof xml);
            pthread_mutex_lock(&g_m);
            int fresh = no && g_s[i].id == id && no != g_s[i].gps_sent;
            if (fresh) { g_s[i].gps_sent = no; strcpy(low, xml); }
            pthread_mutex_unlock(&g_m);
            if (fresh) bf(bfuser, low, (int32_t)strlen(xml), 0);
        }
        if (cb) end ? cb(user, -1, -1) : cb(user, len, pos);
        if (end) return NULL;
    }
}

EXPORT BOOL VMS_Replay_File_IsSystemSupport(void) { return 1; }

EXPORT int32_t VMS_Replay_File_OpenFileDecoderEx(const char *file)
{
    char path[1024], v[64];
    struct stat sb;
    stub_path(path, sizeof path, file);
    slog("VMS_Replay_File_OpenFileDecoderEx %s", path);
    if (stat(path, &sb)) return 0;
    meta(path, "duration", v, sizeof v);
    int32_t id = 0;
    pthread_mutex_lock(&g_m);
    for (int i = 0; i < 64 && !id; i++) {
        if (g_s[i].id) continue;
        char *low = g_s[i].low ? g_s[i].low : stub_low(4096);
        memset(&g_s[i], 0, sizeof g_s[i]);
        g_s[i].low = low;
        g_s[i].id = id = __sync_fetch_and_add(&g_next, 1);
        g_s[i].len = *v ? atoi(v) : (int)(sb.st_size / 102400);
        if (g_s[i].len < 1) g_s[i].len = 1;
        snprintf(g_s[i].path, sizeof g_s[i].path, "%s", path);
    }
    pthread_mutex_unlock(&g_m);
    return id;
}

#define WITH_SLOT(h, stmt) do { pthread_mutex_lock(&g_m); int i = slot(h); if (i >= 0) { stmt; } pthread_mutex_unlock(&g_m); return i >= 0; } while (0)

EXPORT void VMS_Replay_File_SetBFrameCallBack(void *h, int32_t user, BFRAMEPROC cb)
{
    pthread_mutex_lock(&g_m);
    int i = slot(h);
    if (i >= 0) { g_s[i].bf = cb; g_s[i].bfuser = user; }
    pthread_mutex_unlock(&g_m);
}
EXPORT BOOL VMS_Replay_File_RegistFilePlayInfoCallBack(void *h, int32_t user, PLAYCALLBACK cb) { WITH_SLOT(h, g_s[i].cb = cb; g_s[i].user = user); }
EXPORT BOOL VMS_Replay_File_FileStartPlayEx(void *h, void *wnd)
{
    pthread_t t;
    WITH_SLOT(h, if (!g_s[i].run) { g_s[i].run = 1; if (!pthread_create(&t, NULL, play, (void *)(intptr_t)g_s[i].id)) pthread_detach(t); });
}
EXPORT BOOL VMS_Replay_File_FileStopPlayEx(void *h) { WITH_SLOT(h, g_s[i].run = 0); }
EXPORT BOOL VMS_Replay_File_CloseFileDecoder(void *h) { WITH_SLOT(h, g_s[i].run = 0; g_s[i].id = 0); }
EXPORT BOOL VMS_Replay_File_PausePlay(void *h, BOOL pause) { WITH_SLOT(h, g_s[i].paused = pause != 0); }
EXPORT BOOL VMS_Replay_File_SetPlayRate(void *h, int32_t rate) { WITH_SLOT(h, g_s[i].rate = rate < -4 ? -4 : rate > 4 ? 4 : rate); }
EXPORT BOOL VMS_Replay_File_GetPlayRate(void *h, int32_t *rate, BOOL *back) { WITH_SLOT(h, *rate = g_s[i].rate; *back = 0); }
EXPORT BOOL VMS_Replay_File_SetFileTime(void *h, int32_t pos) { WITH_SLOT(h, g_s[i].pos2 = pos < 0 ? 0 : pos * 2; g_s[i].gps_sent = 0); }
EXPORT BOOL VMS_Replay_File_SetDecoderParameter(void *h, void *param) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_SetDrawWindowMode(void *h, BOOL stretch) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_OpenFileSoundEx(void *h, int32_t ch) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_CloseFileSoundEx(void *h, int32_t ch) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_PauseLocalSound(void *h, BOOL pause) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_SetFileVolumeEx(void *h, int32_t ch, int32_t vol) { WITH_SLOT(h, (void)0); }
EXPORT BOOL VMS_Replay_File_SetFilePlayTimePos(void *h, TimeInfo *t) { WITH_SLOT(h, (void)0); }

EXPORT BOOL VMS_Replay_File_GetFileTimeRange(void *h, TimeInfo *s, TimeInfo *e, int32_t *rate)
{
    char path[1024] = "", start[64];
    int len = 0;
    pthread_mutex_lock(&g_m);
    int i = slot(h);
    if (i >= 0) { snprintf(path, sizeof path, "%s", g_s[i].path); len = g_s[i].len; }
    pthread_mutex_unlock(&g_m);
    if (i < 0) return 0;
    memset(s, 0, sizeof *s);
    memset(e, 0, sizeof *e);
    *rate = 25;
    meta(path, "start", start, sizeof start);
    if (sscanf(start, "%d-%d-%d %d:%d:%d", &s->year, &s->month, &s->day, &s->hour, &s->minute, &s->second) == 6) {
        *e = *s;
        int t = s->hour * 3600 + s->minute * 60 + s->second + len; /* end within the same day */
        e->hour = t / 3600 % 24; e->minute = t / 60 % 60; e->second = t % 60;
    }
    return 1;
}

EXPORT BOOL VMS_Replay_File_GetAsfFileInfo(void *h, char *info /* GpsInfoInFile, 100 bytes */)
{
    static const char *keys[] = {"DevID", "company", "plate", "driver", "line"};
    static const int off[] = {0, 20, 40, 60, 80}, len[] = {20, 20, 20, 20, 10};
    char path[1024] = "", v[128];
    pthread_mutex_lock(&g_m);
    int i = slot(h);
    if (i >= 0) snprintf(path, sizeof path, "%s", g_s[i].path);
    pthread_mutex_unlock(&g_m);
    if (i < 0) return 0;
    memset(info, 0, 100);
    for (int k = 0; k < 5; k++) { meta(path, keys[k], v, sizeof v); snprintf(info + off[k], len[k], "%s", v); }
    return 1;
}

EXPORT BOOL VMS_Replay_File_CaptureImage(void *h, int32_t ch, const char *file, int32_t quality, uint8_t flag, BOOL reduce)
{
    char src[1100] = "", dst[1024];
    pthread_mutex_lock(&g_m);
    int i = slot(h);
    if (i >= 0) snprintf(src, sizeof src, "%s.jpg", g_s[i].path);
    pthread_mutex_unlock(&g_m);
    stub_path(dst, sizeof dst, file);
    slog("VMS_Replay_File_CaptureImage %s -> %s", src, dst);
    return i >= 0 && !stub_copy(src, dst);
}
