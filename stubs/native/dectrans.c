/* Stand-in for DecTrans.dll, the stream forwarder to the LC9301R video-wall decoder (P/Invoked
 * by Communicate/DecoderSDKLC.cs). Built as libDecTrans.so.
 * No network: the service starts, channels open and frames are accepted. With $MVS_STUB_LOG
 * set, each opened channel and the frame count sent on it are written to the call log. */
#include "stubcore.h"

static int32_t g_next = 1;
static struct { int32_t ch, frames; char name[24]; } g_ch[256];

EXPORT BOOL DECTRANS_ClientStartup(void) { slog("DECTRANS_ClientStartup"); return 1; }
EXPORT BOOL DECTRANS_ClientCleanup(void) { return 1; }
EXPORT BOOL DECTRANS_ClientWaitTime(int32_t wait, int32_t tries) { return 1; }
EXPORT BOOL DECTRANS_SetRedirectorInfo(void *info) { return 1; }
EXPORT int32_t DECTRANS_StartListenClient(const char *localIp) { return 0; }
EXPORT BOOL DECTRANS_StopListenClient(void) { return 1; }

EXPORT int32_t DECTRANS_Open(const char *server, void *head)
{
    int32_t ch = __sync_fetch_and_add(&g_next, 1);
    g_ch[ch & 255].ch = ch;
    g_ch[ch & 255].frames = 0;
    snprintf(g_ch[ch & 255].name, sizeof g_ch[0].name, "%s", server ? server : "");
    slog("DECTRANS_Open %s -> %d", server ? server : "", ch);
    return ch;
}

EXPORT BOOL DECTRANS_Close(int32_t ch)
{
    slog("DECTRANS_Close %d %s frames=%d", ch, g_ch[ch & 255].name, g_ch[ch & 255].frames);
    g_ch[ch & 255].ch = 0;
    return 1;
}

EXPORT BOOL DECTRANS_SendData(int32_t ch, void *frame, int32_t size, int32_t tick, int32_t key, uint8_t video)
{
    if (g_ch[ch & 255].ch != ch) return 0;
    g_ch[ch & 255].frames++;
    return 1;
}
