/* Stand-in for DecNetCtrl.dll, the control library of the LC9301R video-wall decoder
 * (P/Invoked by Communicate/DecoderSDKLC.cs). Built as libDecNetCtrl.so.
 * No network: connecting answers LINKOK (1) from a stub thread, after the call returned, with
 * the handle the call gave; it answers LINERROR (2) when the data folder has a decoders.txt
 * and the decoder address is not one of its lines. Viewing just succeeds. */
#include "stubcore.h"
#include <stdlib.h>
#include <string.h>

typedef void (*DMessageCallback)(int32_t handle, int32_t wparam, int32_t lparam, void *ctx);
enum { LINKOK = 1, LINERROR = 2 };

static int32_t g_next = 1;

static int known(const char *url)
{
    char path[1024], line[256];
    stub_data_path(path, sizeof path, "decoders.txt");
    FILE *f = fopen(path, "r");
    if (!f) return 1;
    int ok = 0;
    while (!ok && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n \t")] = 0;
        ok = *line && !strcmp(line, url);
    }
    fclose(f);
    return ok;
}

static int job_msg(job *j)
{
    ((DMessageCallback)(intptr_t)j->x)(j->task, j->a, 0, (void *)(intptr_t)j->y);
    return -1;
}

EXPORT BOOL DEC_ClientStartup(void) { slog("DEC_ClientStartup"); return 1; }
EXPORT BOOL DEC_ClientCleanup(void) { jobs_stop(); return 1; }

EXPORT int32_t DEC_ClientCtrlStart(const char *url, const char *user, const char *pwd, uint16_t port, uint32_t msgid, void *wnd,
                                   DMessageCallback cb, void *ctx)
{
    int32_t h = __sync_fetch_and_add(&g_next, 1);
    slog("DEC_ClientCtrlStart %s:%u -> %d", url ? url : "", port, h);
    if (cb) {
        job *j = job_new(job_msg, "");
        j->task = h;
        j->a = known(url ? url : "") ? LINKOK : LINERROR;
        j->x = (intptr_t)cb;
        j->y = (intptr_t)ctx;
        job_post(j, 20);
    }
    return h;
}

EXPORT BOOL DEC_ClientCtrlStop(int32_t h) { slog("DEC_ClientCtrlStop %d", h); return 1; }

EXPORT BOOL DEC_ClientStartView(int32_t h, const char *view, int32_t decch)
{
    slog("DEC_ClientStartView %d %.24s %.40s", h, view, view + 24); /* DEC_VIEWINFO: sername[24], serurl[40], ... */
    return 1;
}
