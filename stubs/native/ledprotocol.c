/* Stand-in for MVS_LEDProtocol.dll, the frame builder and checker of the in-vehicle LED screen
 * (P/Invoked by Communicate/DataTransceiver.cs). Built as libMVS_LEDProtocol.so.
 * No vendor protocol: a frame is printable ASCII, since it travels through a StringBuilder,
 *   $LED,<type>,<address>,<program>,<action hex>,<effect>,<speed>,<stay>,<hex of text>*<XX>
 * with XX the hex XOR of the bytes between '$' and '*'. The screen's answer "$ACK*XX" (see the
 * serial pass-through of libMVS_Client_Business.so) is accepted by CheckAnswer. */
#define _GNU_SOURCE
#include "stubcore.h"
#include <string.h>

enum { LED_OK = 0, LED_INVALID_PARAMETER = 62210, FRAME_MAX = 511, TEXT_MAX = 255 };

typedef struct {
    int32_t nSize, nAddress, nProgramID, nActionType, nEffectType, nSpeed, nStay, nReserved1, nReserved2, nTextLength;
    char pText[512];
} LEDData;

EXPORT int32_t MVS_LEDProtocol_Initialize(uint8_t type, void *reserved) { slog("MVS_LEDProtocol_Initialize %d", type); return LED_OK; }
EXPORT int32_t MVS_LEDProtocol_Uninitialize(uint8_t type) { return LED_OK; }

EXPORT int32_t MVS_LEDProtocol_MaxLength(uint8_t type, int32_t *maxFrame, int32_t *maxText)
{
    *maxFrame = FRAME_MAX;
    *maxText = TEXT_MAX;
    return LED_OK;
}

EXPORT int32_t MVS_LEDProtocol_GetProtocol(uint8_t type, LEDData *op, char *out, int32_t *len)
{
    char f[2048];
    int k = snprintf(f, sizeof f, "$LED,%d,%d,%d,%X,%d,%d,%d,", type, op->nAddress, op->nProgramID, op->nActionType,
                     op->nEffectType, op->nSpeed, op->nStay);
    size_t n = strnlen(op->pText, sizeof op->pText);
    if (n > TEXT_MAX) return LED_INVALID_PARAMETER;
    for (size_t i = 0; i < n; i++) k += sprintf(f + k, "%02X", (uint8_t)op->pText[i]);
    uint8_t x = 0;
    for (int i = 1; i < k; i++) x ^= (uint8_t)f[i];
    k += sprintf(f + k, "*%02X", x);
    slog("MVS_LEDProtocol_GetProtocol %s", f);
    if (k > FRAME_MAX || (*len > 0 && k >= *len)) return LED_INVALID_PARAMETER;
    memcpy(out, f, k + 1);
    *len = k;
    return LED_OK;
}

EXPORT int32_t MVS_LEDProtocol_CheckAnswer(uint8_t type, void *req, int32_t reqLen, const uint8_t *ans, int32_t ansLen)
{
    static const char hex[] = "0123456789ABCDEF";
    if (ansLen < 7 || memcmp(ans, "$ACK*", 5) || !memchr(hex, ans[5], 16) || !memchr(hex, ans[6], 16)) return LED_INVALID_PARAMETER;
    return LED_OK;
}
