/* Stand-in for MVS_Client_Business.dll, the vendor's client library that talks to the
 * surveillance server and through it to the vehicles (P/Invoked by
 * Communicate/DataTransceiver.cs). Built as libMVS_Client_Business.so.
 *
 * There is no network and no device protocol. What the client asks for is answered from the
 * tester's data folder: $MVS_STUB_DATA, default "stubs/data/" relative to the current directory.
 *   db.sql          the server database, loaded into an in-memory SQLite db: login checks
 *                   UserInfo (UserName, UserPassword, UserType: 0 admin, 1/2 user), and the
 *                   client's own SQL (OperationDB) runs on it
 *   feeds.sql       what the devices report: tables stub_gps, stub_events, stub_files,
 *                   stub_offline, stub_params, stub_lines, stub_elock, stub_bus (described there)
 *   devicelist.xml  the device list, handed over as it is
 *   files/...       the files that stub_files lists (paths relative to the data folder)
 *   video/<dev>_<ch>.bin  live video of a channel: records {int32 mediaType, int32 len, bytes}
 * Missing data gives an empty answer (empty list, "no record", or error 0x84000002 "no file"
 * where the client needs a code); nothing is made up. Control commands just succeed. Result
 * files (DB results, device lists) are written to the folder of this library, next to the exe.
 * $MVS_STUB_LOG, if set, names a file that gets one line per API call.
 *
 * Callbacks run on one dispatcher thread, after the API call returned; buffers lie below 2 GiB.
 *
 * Callback codes; the C# enums use the same numbers (list also in /tmp/native-codes.txt).
 * RequestData op, EConstant.OT_*: DEVICELIST 1, GPS_INFO_REPORT 5, DEVICE_OFFLINE_GPSINFO_REPORT 6,
 *   DB_QUERY_RESULT 7, DEVICE_CONNECT_ON 8, DEVICE_CONNECT_OFF 9, ALARM 10, ALARM_REMOVE 11,
 *   RECORDFILE 12, RECORDFILE_DOWNLOAD_PROGRESS 13, GPSTRACKFILE 20, GPSTRACKFILE_DOWNLOAD_PROGRESS 21,
 *   DEVICE_REBOOT 27, DEVICE_SHUTDOWN 28, COMPORT_OPENSUCCESS 31, COMPORT_OPENFAILED 32,
 *   COMPORT_TRANS_GLONASS_DATA 33, GPS_SENDTEXT_SUCCESS 34, GPS_SENDTEXT_FAILED 35, PIC_LIST 36,
 *   PIC_DOWNLOAD_PROGRESS 38, MANUAL_LINE_STATION_INFO 40 (fence set), MANUAL_LINE_INFO 41 (fence
 *   got), LINE_STATION_INFO 42 (line set), LINES_INFO 43 (line got), START_MANUAL_LINE 44 (fence
 *   set failed), STOP_TALK 45 (fence get failed), START_LINE 46 (line set failed), START_LINE_FAILD
 *   47 (line get failed), DEV_RECORD_START 48, DEV_RECORD_STOP 49, DEV_REMOVEDISK 50,
 *   DEV_INSERTDISK 51, GET_LINE_INFO 53, AT_STATION 54, GET_MANUAL_INFO 55, GET_LINE_CHANGED 56,
 *   VEDIO_REQUEST_FLOW 59, AUTORECORD_QUERY 61, AUTODOWNLOAD_PROGRESS 62, DEVSTARTTALK 63,
 *   DEVSTOPTALK 64, GETELOCKDATA 68, BACKELOCKALARM 69, DB_RECORD_CHANGED 70, BUS_LINE_STATE_UPDATE 73,
 *   GET_BUS_LINEID 74, GET_BUS_CMD_RESULT 75, GET_BUS_SMS 76, GET_PREPARSE_STOP 77, GET_BUS_DB 78,
 *   SEND_BUS_DB 79, QUERY_GPS 80, QUERY_BUS_GPS 81, SEND_BUS_TRAN_COMMAND 82.
 * Time replay op, also EConstant.OT_*: TIME_ANALYSIS_PLAYBACK_COMPLETE 1, _STOP 2, _PROGRESS 3,
 *   _EXCEPTION 4.
 * EventNotify type, Common.ENotifyType.NT_*: ConnectLost 1, GPSTRACKFILE_SEARCH_Error 3,
 *   PLAYBACK_GPSTRACK_Finish 4, PLAYBACK_GPSTRACK_Error 5, PLAYBACK_Finish 6, PLAYBACK_Error 7,
 *   RECORDFILE_SEARCH_Error 9, PLAYBACK_Link_DisConnect 13, DevTalkExp 14, VEDIO_REQUEST_ERR 19,
 *   PTZ_REPORT 20, DB_QUERY_Err 21, DB_QUERY_None_Record 22, Lis_PIC_QUERY_Err 23,
 *   PIC_QUERY_Finish 24, PIC_QUERY_Err 25, PIC_CAPTURE_Finish 26, PIC_CAPTURE_Err 27,
 *   PLAYBACK_WIFI_Finish 30, PLAYBACK_WIFI_Error 31, SUBSCRIBE_RECONNECT 100 (never sent).
 * Login returns 0 (ok) or 2 (wrong user or password).
 */
#define _GNU_SOURCE
#include "stubcore.h"
#include <ctype.h>
#include <pthread.h>
#include <sqlite3.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

enum {
    OT_DEVICELIST = 1, OT_GPS_INFO_REPORT = 5, OT_DEVICE_OFFLINE_GPSINFO_REPORT = 6,
    OT_DB_QUERY_RESULT = 7, OT_DEVICE_CONNECT_ON = 8, OT_DEVICE_CONNECT_OFF = 9, OT_ALARM = 10,
    OT_ALARM_REMOVE = 11, OT_RECORDFILE = 12, OT_RECORDFILE_DOWNLOAD_PROGRESS = 13,
    OT_GPSTRACKFILE = 20, OT_GPSTRACKFILE_DOWNLOAD_PROGRESS = 21, OT_COMPORT_OPENSUCCESS = 31,
    OT_COMPORT_TRANS_GLONASS_DATA = 33, OT_GPS_SENDTEXT_SUCCESS = 34, OT_PIC_LIST = 36,
    OT_PIC_DOWNLOAD_PROGRESS = 38, OT_FENCE_SET = 40, OT_FENCE_GOT = 41, OT_LINE_SET = 42,
    OT_LINE_GOT = 43, OT_FENCE_GET_FAILED = 45, OT_LINE_GET_FAILED = 47,
    OT_AUTORECORD_QUERY = 61, OT_AUTODOWNLOAD_PROGRESS = 62, OT_DEVSTARTTALK = 63,
    OT_DEVSTOPTALK = 64, OT_VEDIO_REQUEST_FLOW = 59, OT_GETELOCKDATA = 68, OT_GET_BUS_CMD_RESULT = 75, OT_GET_BUS_SMS = 76, OT_GET_PREPARSE_STOP = 77, OT_GET_BUS_DB = 78,
    NT_ConnectLost = 1, NT_PLAYBACK_GPSTRACK_Finish = 4, NT_PLAYBACK_GPSTRACK_Error = 5,
    NT_PLAYBACK_Finish = 6, NT_PLAYBACK_Error = 7, NT_VEDIO_REQUEST_ERR = 19, NT_DB_QUERY_Err = 21,
    NT_DB_QUERY_None_Record = 22, NT_PIC_QUERY_Finish = 24, NT_PIC_QUERY_Err = 25,
    NT_PIC_CAPTURE_Finish = 26, NT_PIC_CAPTURE_Err = 27, NT_PLAYBACK_WIFI_Finish = 30,
    NT_PLAYBACK_WIFI_Error = 31,
    TR_COMPLETE = 1, TR_STOP = 2, TR_PROGRESS = 3, TR_EXCEPTION = 4,
    FRAME_GPS = 0x73706730, LOGIN_BAD_USER = 2
};
#define ERR_NODATA ((int32_t)0x84000002) /* "no file" in the server's error table */

typedef void (*RequestDataProc)(int32_t, const char *, int32_t, int32_t, void *, int32_t, int32_t, int32_t, int32_t, int32_t);
typedef void (*EventNotifyProc)(int32_t, int32_t, int32_t, int32_t, int32_t, int32_t, int32_t);
typedef void (*TimeReplayProc)(int32_t, int32_t, int32_t, const char *, int32_t, void *, int32_t, int32_t, int32_t, int32_t, int32_t, int32_t);
typedef void (*VideoDataProc)(int32_t, const char *, int32_t, int32_t, void *, int32_t, int32_t, int32_t, int32_t, int32_t);
typedef struct { double lng, lat; } LatLng;
typedef struct { uint8_t keepLast, reserved; uint32_t realCache, replayCache; } DecoderParam;
typedef struct {
    int32_t nVehicleID, nLineID; char szDriverID[16]; int32_t nDeviceID, nCommandType, nAnswerType;
    uint8_t cShowPos, cAudioType, cShowCount; char szCommandText[200], szLogTime[27],
    szControllerID[16], szNote[200]; int32_t nMsgID;
} BusTranCommand;
_Static_assert(sizeof(BusTranCommand) == 488, "Bus_TranCommand layout");

static RequestDataProc g_req;
static EventNotifyProc g_ntf;
static TimeReplayProc g_trp;
static int32_t g_ru[2], g_nu[2]; /* user data given with each callback */
static volatile int32_t g_login;           /* current login handle, 0 = none */
static int32_t g_next = 1;                 /* handles and task ids: small positive ints */
static uint64_t g_flow;
static uint8_t g_cancel[4096];
static char g_listdir[1024];
static sqlite3 *g_db;
static pthread_mutex_t g_dbm = PTHREAD_MUTEX_INITIALIZER, g_vm = PTHREAD_MUTEX_INITIALIZER;
static pthread_once_t g_dbonce = PTHREAD_ONCE_INIT;

static int next_id(void) { int id = __sync_fetch_and_add(&g_next, 1); g_cancel[id & 4095] = 0; return id; }
static int cancelled(int task) { return g_cancel[task & 4095]; }
static void fx(char *dst, size_t n, const char *s) /* fixed-size text field */
{
    size_t k = s ? strnlen(s, n - 1) : 0;
    if (k) memcpy(dst, s, k);
    dst[k] = 0;
}

/* ---- database ---- */
static void left_fn(sqlite3_context *c, int n, sqlite3_value **v)
{
    const char *s = (const char *)sqlite3_value_text(v[0]);
    int k = sqlite3_value_int(v[1]);
    if (!s) { sqlite3_result_null(c); return; }
    sqlite3_result_text(c, s, (int)strlen(s) < k ? -1 : (k < 0 ? 0 : k), SQLITE_TRANSIENT);
}

static void load_sql(const char *rel)
{
    char path[1024], *err = NULL;
    stub_data_path(path, sizeof path, rel);
    FILE *f = fopen(path, "rb");
    if (!f) return;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    rewind(f);
    char *s = malloc(n + 1);
    s[fread(s, 1, n, f)] = 0;
    fclose(f);
    if (sqlite3_exec(g_db, s, NULL, NULL, &err) != SQLITE_OK) fprintf(stderr, "stub: %s: %s\n", path, err);
    sqlite3_free(err);
    free(s);
}

static void db_open(void)
{
    sqlite3_open(":memory:", &g_db);
    sqlite3_create_function(g_db, "__left", 2, SQLITE_UTF8, NULL, left_fn, NULL, NULL);
    load_sql("db.sql");
    load_sql("feeds.sql");
    sqlite3_exec(g_db, "CREATE TABLE IF NOT EXISTS stub_lines(device TEXT, kind TEXT, idx INTEGER, valid INTEGER, mode INTEGER, radius INTEGER,"
                 " points TEXT); CREATE TABLE IF NOT EXISTS stub_params(device TEXT, channel INTEGER, type INTEGER, data BLOB);", NULL, NULL, NULL);
}

/* Locks the db and prepares sql, binding args by fmt: s string (NULL = SQL NULL), i int32. */
static sqlite3_stmt *q(const char *sql, const char *fmt, ...)
{
    pthread_once(&g_dbonce, db_open);
    pthread_mutex_lock(&g_dbm);
    sqlite3_stmt *st = NULL;
    if (sqlite3_prepare_v2(g_db, sql, -1, &st, NULL) != SQLITE_OK) { sqlite3_finalize(st); return NULL; }
    va_list ap;
    va_start(ap, fmt);
    for (int i = 1; *fmt; fmt++, i++) {
        if (*fmt == 's') { const char *s = va_arg(ap, const char *); if (s) sqlite3_bind_text(st, i, s, -1, SQLITE_TRANSIENT); }
        else sqlite3_bind_int(st, i, va_arg(ap, int32_t));
    }
    va_end(ap);
    return st;
}
static int row(sqlite3_stmt *st) { return st && sqlite3_step(st) == SQLITE_ROW; }
static void done(sqlite3_stmt *st) { sqlite3_finalize(st); pthread_mutex_unlock(&g_dbm); }
static const char *ct(sqlite3_stmt *st, int i) { const char *t = (const char *)sqlite3_column_text(st, i); return t ? t : ""; }
static void run(sqlite3_stmt *st) { if (st) sqlite3_step(st); done(st); }

/* ---- callbacks (dispatcher thread only: one scratch buffer below 2 GiB, 64 bytes head-room) ---- */
static char *g_buf;
static size_t g_cap;
static char *lowbuf(size_t n)
{
    if (n + 64 > g_cap) { g_cap = n + 64 < (1u << 16) ? 1u << 16 : (n + 64) * 2; g_buf = stub_low(g_cap); }
    memset(g_buf, 0, n + 64);
    return g_buf + 64;
}
static void req(const char *dev, int ch, int op, const void *data, int len, int r1, int r2, int u1, int u2)
{
    char *p = lowbuf(len > 0 ? len : 0);
    if (len > 0) memcpy(p, data, len);
    g_flow += len > 0 ? len : 0;
    if (g_req && g_login) g_req(g_login, dev ? dev : "", ch, op, p, len, r1, r2, u1, u2);
}
static void reqd(const char *dev, int ch, int op, const void *data, int len, int r1, int r2)
{
    req(dev, ch, op, data, len, r1, r2, g_ru[0], g_ru[1]);
}
static void note(int type, int data, int r1, int u2)
{
    if (g_ntf && g_login) g_ntf(g_login, type, data, r1, 0, g_nu[0], u2 ? u2 : g_nu[1]);
}

/* ---- times "yyyy-MM-dd HH:mm:ss" <-> seconds (UTC arithmetic only) ---- */
static int64_t secs(const char *s)
{
    struct tm t = {0};
    if (!s || sscanf(s, "%d-%d-%d %d:%d:%d", &t.tm_year, &t.tm_mon, &t.tm_mday, &t.tm_hour, &t.tm_min, &t.tm_sec) < 3) return 0;
    t.tm_year -= 1900;
    t.tm_mon -= 1;
    return timegm(&t);
}
static void fmt_time(char *out, size_t n, int64_t s)
{
    time_t tt = (time_t)s;
    struct tm t;
    gmtime_r(&tt, &t);
    strftime(out, n, "%Y-%m-%d %H:%M:%S", &t);
}

/* ---- XML ---- */
static void xml_esc(FILE *f, const char *s)
{
    for (; *s; s++) {
        switch (*s) {
        case '&': fputs("&amp;", f); break;
        case '<': fputs("&lt;", f); break;
        case '>': fputs("&gt;", f); break;
        case '"': fputs("&quot;", f); break;
        case '\t': case '\n': case '\r': fprintf(f, "&#%d;", *s); break;
        default: if ((unsigned char)*s >= 0x20) fputc(*s, f);
        }
    }
}

/* GPS XML (sdk.md 2.6b) from columns time, lng, lat, speed, direct, acc, brake, sat, elev at
 * col0 of st; NULL columns are left out, a NULL time becomes now. */
static int gps_xml(sqlite3_stmt *st, int col0, char *out, size_t n)
{
    static const char *el[] = {"TimePts", "Longitude", "Latitude", "Speed", "Direct", "AccStatus", "Brake", "SatelliteNum", "elevation"};
    char now[32];
    time_t tt = time(NULL);
    struct tm lt;
    localtime_r(&tt, &lt);
    strftime(now, sizeof now, "%Y-%m-%d %H:%M:%S", &lt);
    int k = snprintf(out, n, "<GPS>");
    for (int i = 0; i < 9; i++) {
        int null = sqlite3_column_type(st, col0 + i) == SQLITE_NULL;
        if (null && i) continue;
        char v[64]; /* from Direct on, integers: the client parses them as int */
        if (i >= 4) snprintf(v, sizeof v, "%d", sqlite3_column_int(st, col0 + i));
        else snprintf(v, sizeof v, "%s", null ? now : ct(st, col0 + i));
        k += snprintf(out + k, n - k, "<%s effect=\"1\"%s>%s</%s>", el[i], i == 3 ? " Unit=\"0\"" : "", v, el[i]);
    }
    k += snprintf(out + k, n - k, "</GPS>");
    return k;
}

/* Attribute names for a result: taken from the first select list as the SQL spells them (alias,
 * or the last part of a dotted name), since the parsers match them case-sensitively. */
static int item_name(const char *s, const char *e, char *out, size_t n)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    const char *ns, *ne, *b;
    if (e > s && e[-1] == ']') {
        ne = e - 1;
        for (ns = ne; ns > s && ns[-1] != '['; ns--) {}
        b = ns > s ? ns - 1 : ns;
    } else {
        ne = e;
        for (ns = ne; ns > s && (isalnum((unsigned char)ns[-1]) || ns[-1] == '_'); ns--) {}
        b = ns;
    }
    if (ns == ne) return 0;
    if (b > s) {
        if (b[-1] == '.') {
            for (const char *p = s; p < b; p++)
                if (!isalnum((unsigned char)*p) && !strchr("_.[]", *p)) return 0;
        } else if (isspace((unsigned char)b[-1])) {
            while (b > s && isspace((unsigned char)b[-1])) b--;
            if (!(isalnum((unsigned char)b[-1]) || strchr("_)]'\"", b[-1]))) return 0;
        } else return 0;
    }
    snprintf(out, n, "%.*s", (int)(ne - ns), ns);
    return 1;
}

static char **select_names(const char *sql, int ncol)
{
    const char *p = sql;
    while (isspace((unsigned char)*p)) p++;
    if (strncasecmp(p, "select", 6) || isalnum((unsigned char)p[6])) return NULL;
    p += 6;
    char **names = calloc(ncol, sizeof *names);
    int k = 0, depth = 0, quote = 0;
    const char *start = p;
    for (;; p++) {
        int end = !*p || (!quote && !depth && !strncasecmp(p, "from", 4) && isspace((unsigned char)p[-1]) && !isalnum((unsigned char)p[4]) && p[4] != '_');
        if (*p == '\'') quote = !quote;
        else if (!quote && (*p == '(' || *p == '[')) depth++;
        else if (!quote && (*p == ')' || *p == ']')) depth--;
        if (end || (!quote && !depth && *p == ',')) {
            char nm[128];
            if (k < ncol && item_name(start, p, nm, sizeof nm)) names[k] = strdup(nm);
            k++;
            start = p + 1;
        }
        if (end) break;
    }
    if (k != ncol) { for (int i = 0; i < ncol; i++) free(names[i]); free(names); return NULL; }
    return names;
}

/* Runs st (db locked) and writes the result file of sdk.md 3.3. Returns the row count, -1 on
 * error. */
static int write_result(sqlite3_stmt *st, const char *sql, const char *path)
{
    int ncol = sqlite3_column_count(st), rows = 0, rc;
    char **names = ncol ? select_names(sql, ncol) : NULL;
    char *body = NULL;
    size_t blen = 0;
    FILE *m = open_memstream(&body, &blen);
    while ((rc = sqlite3_step(st)) == SQLITE_ROW) {
        rows++;
        fputs("<Row", m);
        for (int i = 0; i < ncol; i++) {
            int t = sqlite3_column_type(st, i);
            if (t == SQLITE_NULL || t == SQLITE_BLOB) continue;
            char nm[128];
            snprintf(nm, sizeof nm, "%s", names && names[i] ? names[i] : sqlite3_column_name(st, i));
            for (char *c = nm; *c; c++)
                if (!isalnum((unsigned char)*c) && *c != '_' && *c != '-' && *c != '.') *c = '_';
            if (isdigit((unsigned char)nm[0]) || nm[0] == '-' || nm[0] == '.' || !nm[0]) nm[0] = '_';
            fprintf(m, " %s=\"", nm);
            if (t == SQLITE_INTEGER) fprintf(m, "%lld", (long long)sqlite3_column_int64(st, i));
            else if (t == SQLITE_FLOAT) fprintf(m, "%.15g", sqlite3_column_double(st, i));
            else xml_esc(m, ct(st, i));
            fputc('"', m);
        }
        fputs("/>", m);
    }
    fclose(m);
    if (names) for (int i = 0; i < ncol; i++) free(names[i]);
    free(names);
    if (rc != SQLITE_DONE) rows = -1;
    else {
        stub_mkdirs(path);
        FILE *f = fopen(path, "w");
        if (f) {
            fprintf(f, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Result row=\"%d\">%s</Result>\n", rows, body ? body : "");
            fclose(f);
        } else rows = -1;
    }
    free(body);
    return rows;
}

/* left(x,n) is a keyword clash in SQLite: rewrite to __left( outside string literals. */
static char *fix_sql(const char *sql)
{
    char *out = malloc(strlen(sql) * 2 + 1), *o = out;
    int quote = 0;
    for (const char *p = sql; *p; p++) {
        if (*p == '\'') quote = !quote;
        if (!quote && !strncasecmp(p, "left", 4) && (p == sql || (!isalnum((unsigned char)p[-1]) && p[-1] != '_'))) {
            const char *r = p + 4;
            while (isspace((unsigned char)*r)) r++;
            if (*r == '(') { o += sprintf(o, "__left("); p = r; continue; }
        }
        *o++ = *p;
    }
    *o = 0;
    return out;
}

/* ---- session ---- */
EXPORT int32_t NV_Client_InitializeEx(int32_t a, int32_t b, BOOL c, int32_t d, BOOL e, int32_t f)
{
    slog("NV_Client_InitializeEx");
    pthread_once(&g_dbonce, db_open);
    return 0;
}
EXPORT int32_t NV_Client_Initialize(void) { return NV_Client_InitializeEx(0, 0, 0, 0, 0, 0); }
EXPORT int32_t NV_Client_Uninitialize(void) { slog("NV_Client_Uninitialize"); g_login = 0; jobs_stop(); return 0; }
EXPORT BOOL NV_Client_SetProtocolType(int32_t t) { slog("NV_Client_SetProtocolType %d", t); return 1; }
EXPORT void NV_Client_SetRequestDataCallBack(int32_t u1, int32_t u2, RequestDataProc cb) { g_ru[0] = u1; g_ru[1] = u2; g_req = cb; }
EXPORT void NV_Client_SetEventNotifyProcCallBack(int32_t u1, int32_t u2, EventNotifyProc cb) { g_nu[0] = u1; g_nu[1] = u2; g_ntf = cb; }
EXPORT void NV_Client_SetTimeRecordReplayDataCallBack(int32_t u1, int32_t u2, TimeReplayProc cb) { g_trp = cb; }
EXPORT void NV_Client_SetRequestDeviceListDir(const char *dir) { stub_path(g_listdir, sizeof g_listdir - 1, dir); if (*g_listdir && g_listdir[strlen(g_listdir) - 1] != '/') strcat(g_listdir, "/"); }

/* Feeds: a = 0 GPS of dev (stub_gps), 1 alarms of dev (stub_events), 2 session events
 * (stub_events without device filter); times are at_ms after subscription or login. */
static struct { char dev[32]; int gen[2], on[2]; } g_subs[1024];
static int g_nsubs;

static void deliver_event(int64_t rid)
{
    char kind[32] = "", dev[32] = "", buf[48] = {0};
    int ch = 0, a = 0;
    sqlite3_stmt *st = q("SELECT kind, device, channel, a FROM stub_events WHERE rowid=?", "i", (int32_t)rid);
    if (row(st)) { fx(kind, sizeof kind, ct(st, 0)); fx(dev, sizeof dev, ct(st, 1)); ch = sqlite3_column_int(st, 2); a = sqlite3_column_int(st, 3); }
    done(st);
    if (!strcmp(kind, "alarm")) {
        time_t tt = time(NULL);
        struct tm lt;
        localtime_r(&tt, &lt);
        fx(buf, 8, dev); /* AlarmDataSer: id[8], channel, type, time[32] */
        memcpy(buf + 8, &ch, 4);
        memcpy(buf + 12, &a, 4);
        strftime(buf + 16, 32, "%Y-%m-%d %H:%M:%S", &lt);
        reqd(dev, ch, OT_ALARM, buf, 48, 0, 0);
    } else if (!strcmp(kind, "alarm_remove")) reqd(dev, ch, OT_ALARM_REMOVE, NULL, 0, 0, 0);
    else if (!strcmp(kind, "online")) reqd(dev, ch, OT_DEVICE_CONNECT_ON, NULL, 0, a ? a : 1, 0);
    else if (!strcmp(kind, "offline")) reqd(dev, ch, OT_DEVICE_CONNECT_OFF, NULL, 0, 0, 0);
    else if (!strcmp(kind, "talk_request")) reqd(dev, ch, OT_DEVSTARTTALK, NULL, 0, a, 0);
    else if (!strcmp(kind, "talk_stop")) reqd(dev, ch, OT_DEVSTOPTALK, NULL, 0, 0, 0);
    else if (!strcmp(kind, "connect_lost")) note(NT_ConnectLost, 0, 0, 0);
    else if (!strncmp(kind, "bus_", 4)) { /* bus_in/bus_out: Bus_ReportStation (channel = line, a = station index);
                                             bus_sms: Bus_TranMsg (channel = line, a = message code) */
        char b[292] = {0};
        int id = atoi(dev), sms = !strcmp(kind, "bus_sms"), out = !strcmp(kind, "bus_out"), one = 1;
        time_t tt = time(NULL);
        struct tm lt;
        localtime_r(&tt, &lt);
        memcpy(b + 4, &ch, 4);
        memcpy(b + 24, &id, 4);
        if (sms) {
            strftime(b + 28, 27, "%Y-%m-%d %H:%M:%S", &lt);
            memcpy(b + 56, &one, 4);
            memcpy(b + 60, &a, 4);
            snprintf(b + 68, 200, "message %d", a);
            reqd(dev, 0, OT_GET_BUS_SMS, b, 292, 0, 0);
        } else {
            memcpy(b + 28, &a, 4);
            memcpy(b + 36, &out, 4);
            strftime(b + 40, 27, "%Y-%m-%d %H:%M:%S", &lt);
            reqd(dev, 0, OT_GET_PREPARSE_STOP, b, 92, 0, 0);
        }
    }
}

static int job_feed(job *j)
{
    if (j->a < 2) {
        int ok = 0;
        pthread_mutex_lock(&g_vm);
        for (int i = 0; i < g_nsubs; i++)
            if (!strcmp(g_subs[i].dev, j->dev)) ok = g_subs[i].on[j->a] && g_subs[i].gen[j->a] == j->task;
        pthread_mutex_unlock(&g_vm);
        if (!ok) return -1;
    }
    if (j->c) {
        if (j->a == 0) {
            char xml[1024];
            sqlite3_stmt *st = q("SELECT time, lng, lat, speed, direct, acc, brake, sat, elev FROM stub_gps WHERE rowid=?", "i", j->c);
            int n = row(st) ? gps_xml(st, 0, xml, sizeof xml) : 0;
            done(st);
            if (n) reqd(j->dev, 0, OT_GPS_INFO_REPORT, xml, n, 0, 0);
        } else deliver_event(j->c);
        j->x = j->c;
        j->y = j->d;
    }
    static const char *sql[] = {
        "SELECT rowid, at_ms FROM stub_gps WHERE device=?1 AND (at_ms>?2 OR (at_ms=?2 AND rowid>?3)) ORDER BY at_ms, rowid LIMIT 1",
        "SELECT rowid, at_ms FROM stub_events WHERE device=?1 AND kind IN ('alarm','alarm_remove') AND (at_ms>?2 OR (at_ms=?2 AND rowid>?3)) ORDER BY at_ms, rowid LIMIT 1",
        "SELECT rowid, at_ms FROM stub_events WHERE ?1 IS NULL AND kind NOT IN ('alarm','alarm_remove') AND (at_ms>?2 OR (at_ms=?2 AND rowid>?3)) ORDER BY at_ms, rowid LIMIT 1"};
    sqlite3_stmt *st = q(sql[j->a], "sii", j->a < 2 ? j->dev : NULL, (int32_t)j->y, (int32_t)j->x);
    int more = row(st);
    if (more) { j->c = sqlite3_column_int(st, 0); j->d = sqlite3_column_int(st, 1); }
    done(st);
    return more ? (int)(j->d > j->y ? j->d - j->y : 0) : -1;
}

EXPORT int32_t NV_Client_Login(const char *url, int16_t port, const char *user, const char *pwd, int32_t *h, int32_t timeout, int32_t *type)
{
    slog("NV_Client_Login %s:%u %s", url ? url : "", (uint16_t)port, user ? user : "");
    int ret = LOGIN_BAD_USER, ut = 0;
    sqlite3_stmt *st = q("SELECT * FROM UserInfo WHERE UserName=?", "s", user ? user : "");
    if (row(st)) {
        for (int i = 0; i < sqlite3_column_count(st); i++) {
            const char *c = sqlite3_column_name(st, i);
            if (!strcasecmp(c, "UserPassword") && !strcmp(ct(st, i), pwd ? pwd : "")) ret = 0;
            if (!strcasecmp(c, "UserType")) ut = sqlite3_column_int(st, i);
        }
    }
    done(st);
    if (ret) return ret;
    jobs_clear();
    g_login = next_id();
    *h = g_login;
    *type = ut;
    job *j = job_new(job_feed, "");
    j->a = 2;
    job_post(j, 0);
    return 0;
}

EXPORT int32_t NV_Client_LogOut(int32_t h)
{
    slog("NV_Client_LogOut %d", h);
    g_login = 0;
    jobs_clear();
    pthread_mutex_lock(&g_vm);
    g_nsubs = 0;
    pthread_mutex_unlock(&g_vm);
    return 0;
}
EXPORT int32_t NV_Client_LoginIsValid(int32_t h) { return h > 0 && h == g_login ? 0 : 1; }
EXPORT int32_t NV_Client_GetFlowRateCounter(int32_t h, uint64_t *bytes) { *bytes = g_flow; return 0; }

static int job_devlist(job *j)
{
    char src[1024], dst[1100];
    stub_data_path(src, sizeof src, "devicelist.xml");
    snprintf(dst, sizeof dst, "%sDeviceList_%d.xml", *g_listdir ? g_listdir : stub_appdir(), j->task);
    if (stub_copy(src, dst)) {
        FILE *f = fopen(dst, "w");
        if (f) { fputs("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<DeviceList/>\n", f); fclose(f); }
    }
    reqd("", 0, OT_DEVICELIST, dst, (int)strlen(dst), 0, 0);
    return -1;
}
EXPORT int32_t NV_Client_Request_DeviceList(int32_t h, int32_t timeout)
{
    slog("NV_Client_Request_DeviceList %d", h);
    if (!h || h != g_login) return 1;
    job *j = job_new(job_devlist, "");
    j->task = next_id();
    job_post(j, 20);
    return 0;
}

static int job_sql(job *j)
{
    char name[64], path[1200], *sql = fix_sql(j->text);
    snprintf(name, sizeof name, "DBResult_%d.xml", j->task);
    snprintf(path, sizeof path, "%s%s", stub_appdir(), name);
    sqlite3_stmt *st = q(sql, "");
    int rows = st ? write_result(st, sql, path) : -1;
    if (!st) slog("  SQL error: %s", sqlite3_errmsg(g_db));
    done(st);
    free(sql);
    if (rows > 0) reqd("", 0, OT_DB_QUERY_RESULT, name, (int)strlen(name), j->a, 0);
    else {
        unlink(path);
        note(rows ? NT_DB_QUERY_Err : NT_DB_QUERY_None_Record, rows ? 1 : 0, j->a, 0);
    }
    return -1;
}
EXPORT int32_t NV_Client_OperationDatabaseByCallBack(int32_t h, const char *sql, int32_t key)
{
    slog("NV_Client_OperationDatabaseByCallBack %d %s", key, sql ? sql : "");
    if (!h || h != g_login || !sql) return 1;
    job *j = job_new(job_sql, "");
    j->task = next_id();
    j->a = key;
    j->text = strdup(sql);
    job_post(j, 20);
    return 0;
}

/* ---- subscriptions, offline position ---- */
static BOOL subscribe(const char *dev, int which, BOOL on)
{
    int gen = 0;
    pthread_mutex_lock(&g_vm);
    int i = 0;
    while (i < g_nsubs && strcmp(g_subs[i].dev, dev)) i++;
    if (i == g_nsubs && g_nsubs < 1024) { memset(&g_subs[i], 0, sizeof g_subs[i]); fx(g_subs[i].dev, 32, dev); g_nsubs++; }
    if (i < 1024) { gen = ++g_subs[i].gen[which]; g_subs[i].on[which] = on != 0; }
    pthread_mutex_unlock(&g_vm);
    if (on && gen) {
        job *j = job_new(job_feed, dev);
        j->a = which;
        j->task = gen;
        job_post(j, 10);
    }
    return 1;
}
EXPORT BOOL NV_Client_SubscribeBFrame(int32_t h, const char *dev, BOOL on) { slog("NV_Client_SubscribeBFrame %s %d", dev, on); return subscribe(dev ? dev : "", 0, on); }
EXPORT BOOL NV_Client_SubscribeAFrame(int32_t h, const char *dev, BOOL on) { slog("NV_Client_SubscribeAFrame %s %d", dev, on); return subscribe(dev ? dev : "", 1, on); }

static int job_offline(job *j)
{
    char buf[48] = {0}; /* OfflineInfo: id[8], lng, lat, time[24] */
    int found = 0;
    sqlite3_stmt *st = q("SELECT lng, lat, time FROM stub_offline WHERE device=? LIMIT 1", "s", j->dev);
    if (row(st)) {
        double lng = sqlite3_column_double(st, 0), lat = sqlite3_column_double(st, 1);
        fx(buf, 8, j->dev);
        memcpy(buf + 8, &lng, 8);
        memcpy(buf + 16, &lat, 8);
        fx(buf + 24, 24, ct(st, 2));
        found = 1;
    }
    done(st);
    if (found) reqd(j->dev, 0, OT_DEVICE_OFFLINE_GPSINFO_REPORT, buf, 48, 0, 0);
    return -1;
}
EXPORT BOOL NV_Client_GetLastOffLinePosition(int32_t h, const char *dev) { job_post(job_new(job_offline, dev), 20); return 1; }

/* ---- files: lists and downloads (stub_files, kind record|wifi|gpstrack|image) ---- */
static const struct { const char *kind; int list_op, prog_op, fin_nt, err_nt; } K[] = {
    {"record", OT_RECORDFILE, OT_RECORDFILE_DOWNLOAD_PROGRESS, NT_PLAYBACK_Finish, NT_PLAYBACK_Error},
    {"wifi", OT_AUTORECORD_QUERY, OT_AUTODOWNLOAD_PROGRESS, NT_PLAYBACK_WIFI_Finish, NT_PLAYBACK_WIFI_Error},
    {"gpstrack", OT_GPSTRACKFILE, OT_GPSTRACKFILE_DOWNLOAD_PROGRESS, NT_PLAYBACK_GPSTRACK_Finish, NT_PLAYBACK_GPSTRACK_Error},
    {"image", OT_PIC_LIST, OT_PIC_DOWNLOAD_PROGRESS, NT_PIC_QUERY_Finish, NT_PIC_QUERY_Err}};
enum { F_RECORD, F_WIFI, F_GPSTRACK, F_IMAGE };

static int in_list(const char *list, int ch)
{
    if (!list || !*list) return 1;
    for (const char *p = list; *p;) {
        if (atoi(p) == ch) return 1;
        while (*p && *p != '|' && *p != ',') p++;
        if (*p) p++;
    }
    return 0;
}

static int job_find(job *j) /* a = kind, b = record type (0 all), c = source (0 device, 1 server, -1 any), d = wifi mode */
{
    if (cancelled(j->task)) return -1;
    int sz = j->a == F_WIFI ? 192 : j->a == F_IMAGE ? 96 : 104, n = 0, cap = 16;
    char *out = calloc(cap, sz), path[1024];
    sqlite3_stmt *st = q("SELECT name, start_time, stop_time, size, channel, rec_type, path, source FROM stub_files "
                         "WHERE kind=? AND device=? AND start_time<=? AND stop_time>=? ORDER BY start_time, rowid",
                         "ssss", K[j->a].kind, j->dev, j->s2, j->s1);
    while (row(st)) {
        int ch = sqlite3_column_int(st, 4), rt = sqlite3_column_int(st, 5);
        const char *src = ct(st, 7);
        if (!in_list(j->text, ch) || (j->b && rt != j->b)) continue;
        if (*src && j->c >= 0 && strcmp(src, j->c ? "server" : "device")) continue;
        if (n == cap) out = realloc(out, (cap *= 2) * sz), memset(out + n * sz, 0, (cap - n) * sz);
        char *r = out + n++ * sz;
        int nl = j->a == F_WIFI ? 128 : 40;
        uint32_t size = (uint32_t)sqlite3_column_int64(st, 3);
        if (sqlite3_column_type(st, 3) == SQLITE_NULL && *ct(st, 6)) {
            struct stat sb;
            stub_data_path(path, sizeof path, ct(st, 6));
            if (!stat(path, &sb)) size = (uint32_t)sb.st_size;
        }
        uint32_t seconds = (uint32_t)(secs(ct(st, 2)) - secs(ct(st, 1)));
        int32_t tail[4] = {0};
        fx(r, nl, ct(st, 0));
        fx(r + nl, 24, ct(st, 1));
        fx(r + nl + 24, 24, ct(st, 2));
        if (j->a == F_WIFI) { memcpy(tail, &size, 4); tail[1] = ch; tail[2] = rt; tail[3] = j->d; }
        else if (j->a == F_IMAGE) { memcpy(tail, &size, 4); tail[1] = ch; }
        else { memcpy(tail, &size, 4); memcpy(tail + 1, &seconds, 4); tail[2] = ch; tail[3] = rt; }
        memcpy(r + nl + 48, tail, sz - nl - 48);
    }
    done(st);
    reqd(j->dev, 0, K[j->a].list_op, out, n * sz, 0, 0);
    free(out);
    return -1;
}

static int find(int kind, const char *dev, const char *s, const char *e, const char *chs, int type, int source, int mode)
{
    slog("find %s %s %s %s ch=%s type=%d", K[kind].kind, dev, s, e, chs ? chs : "", type);
    job *j = job_new(job_find, dev);
    j->task = next_id();
    j->a = kind; j->b = type; j->c = source; j->d = mode;
    fx(j->s1, sizeof j->s1, s);
    fx(j->s2, sizeof j->s2, e);
    j->text = chs ? strdup(chs) : NULL;
    job_post(j, 30);
    return j->task;
}
EXPORT BOOL NV_Client_FindRemoteFile(int32_t h, const char *dev, const char *s, const char *e, const char *chs, int32_t type, BOOL server, int32_t *task)
{ *task = find(F_RECORD, dev, s, e, chs, type, server != 0, 0); return 1; }
EXPORT BOOL NV_Client_FindAutoDownloadRecordFile(int32_t h, const char *dev, const char *s, const char *e, const char *chs, int32_t type, int32_t mode, int32_t *task)
{ *task = find(F_WIFI, dev, s, e, chs, type, -1, mode); return 1; }
EXPORT BOOL NV_Client_FindGpsTrackFile(int32_t h, const char *dev, const char *s, const char *e, int32_t type, int32_t *task)
{ *task = find(F_GPSTRACK, dev, s, e, NULL, 0, -1, 0); return 1; }
EXPORT BOOL NV_Client_FindRemoteImageFile(int32_t h, const char *dev, const char *s, const char *e, const char *chs, int32_t center, int64_t *task)
{ *task = find(F_IMAGE, dev, s, e, chs, 0, center != 0, 0); return 1; }
static BOOL cancel(int task) { g_cancel[task & 4095] = 1; return 1; }
EXPORT BOOL NV_Client_CancelFindRemoteFile(int32_t h, int32_t t) { return cancel(t); }
EXPORT BOOL NV_Client_CancelFindAutoDownloadRecordFile(int32_t h, int32_t t) { return cancel(t); }
EXPORT BOOL NV_Client_CancelFindGpsTrackFile(int32_t h, int32_t t) { return cancel(t); }
EXPORT BOOL NV_Client_CancelFindRemoteImageFile(int32_t h, int64_t t) { return cancel((int)t); }
EXPORT int32_t NV_Client_CancelDownloadRemoteFile(int32_t h, int32_t t) { cancel(t); return 0; }
EXPORT int32_t NV_Client_CancelDownloadAutoDownloadRecordFile(int32_t h, int32_t t) { cancel(t); return 0; }
EXPORT int32_t NV_Client_CancelDownloadGpsTrackFile(int32_t h, int32_t t) { cancel(t); return 0; }
EXPORT int32_t NV_Client_CancelDownloadRemoteImageFile(int32_t h, int32_t t) { cancel(t); return 0; }

/* A GPS track file (sdk.md 2.6c) built from the stub_gps rows of dev between two times. */
static int write_track(const char *dev, const char *s, const char *e, const char *dst)
{
    stub_mkdirs(dst);
    FILE *f = fopen(dst, "wb");
    if (!f) return -1;
    char head[512] = {0}, node[104];
    fx(head, 10, dev);
    fwrite(head, 1, 512, f);
    sqlite3_stmt *st = q("SELECT lng, lat, direct, speed, sat, elev, time, acc, brake FROM stub_gps "
                         "WHERE device=? AND time>=? AND time<=? ORDER BY time", "sss", dev, s, e);
    while (row(st)) {
        memset(node, 0, sizeof node);
        double lng = sqlite3_column_double(st, 0), lat = sqlite3_column_double(st, 1);
        float dir = (float)sqlite3_column_double(st, 2), spd = (float)sqlite3_column_double(st, 3);
        uint16_t elev = (uint16_t)sqlite3_column_int(st, 5);
        node[0] = 1;
        memcpy(node + 8, &lng, 8);
        memcpy(node + 16, &lat, 8);
        memcpy(node + 24, &dir, 4);
        memcpy(node + 28, &spd, 4);
        node[32] = (char)sqlite3_column_int(st, 7); /* Status: acc, brake */
        node[33] = (char)sqlite3_column_int(st, 8);
        node[64] = 1;
        memcpy(node + 66, &elev, 2);
        node[68] = (char)sqlite3_column_int(st, 4);
        fx(node + 76, 24, ct(st, 6));
        fwrite(node, 1, sizeof node, f);
    }
    done(st);
    return fclose(f);
}

static void dl_progress(job *j, uint32_t total)
{
    if (j->a == F_WIFI) {
        int32_t info[3] = {j->task, (int32_t)total, (int32_t)j->x};
        reqd(j->dev, 0, OT_AUTODOWNLOAD_PROGRESS, info, 12, 0, 0);
    } else req(j->dev, 0, K[j->a].prog_op, NULL, 0, 0, 0, (int32_t)j->x, j->task);
}
static void dl_error(job *j, int err)
{
    if (j->a == F_GPSTRACK) note(K[j->a].err_nt, err, 0, j->task);
    else note(K[j->a].err_nt, err, j->task, 0);
}

static int job_download(job *j) /* a = kind, s1 = remote name, s2 = local path, x = bytes done */
{
    if (cancelled(j->task)) return -1;
    char src[1024], dst[1024];
    stub_path(dst, sizeof dst, j->s2);
    if (!j->f) {
        char start[32] = "", stop[32] = "";
        int have = 0;
        sqlite3_stmt *st = q("SELECT path, start_time, stop_time FROM stub_files WHERE kind=? AND (device=? OR ?2 = '') AND name=? LIMIT 1",
                             "sss", K[j->a].kind, j->dev, j->s1);
        if (row(st)) { have = 1; stub_data_path(src, sizeof src, ct(st, 0)); if (!*ct(st, 0)) *src = 0; fx(start, 32, ct(st, 1)); fx(stop, 32, ct(st, 2)); }
        done(st);
        if (have && !*src && j->a == F_GPSTRACK && !write_track(j->dev, start, stop, dst)) {
            struct stat sb;
            j->x = stat(dst, &sb) ? 0 : sb.st_size;
            dl_progress(j, (uint32_t)j->x);
            note(K[j->a].fin_nt, j->task, 0, 0);
            return -1;
        }
        if (!have || !*src || !(j->f = fopen(src, "rb"))) { dl_error(j, ERR_NODATA); return -1; }
        fx(j->s1, sizeof j->s1, src);
        fseek(j->f, 0, SEEK_END);
        j->y = ftell(j->f);
        fseek(j->f, j->x, SEEK_SET);
        stub_mkdirs(dst);
        FILE *o = fopen(dst, j->x ? "ab" : "wb");
        if (!o) { dl_error(j, ERR_NODATA); return -1; }
        fclose(o);
    }
    static char chunk[256 * 1024];
    size_t k = fread(chunk, 1, sizeof chunk, j->f);
    FILE *o = fopen(dst, "ab");
    if (o) { fwrite(chunk, 1, k, o); fclose(o); }
    j->x += k;
    dl_progress(j, (uint32_t)j->y);
    if (k == sizeof chunk) return 50;
    for (int i = 0; i < 3; i++) { /* sidecars of the local player stand-in go along */
        static const char *ext[] = {".meta", ".gps.tsv", ".jpg"};
        char a[1100], b[1100];
        snprintf(a, sizeof a, "%s%s", j->s1, ext[i]);
        snprintf(b, sizeof b, "%s%s", dst, ext[i]);
        if (!access(a, R_OK)) stub_copy(a, b);
    }
    note(K[j->a].fin_nt, j->task, 0, 0);
    return -1;
}

static int download(int kind, const char *dev, const char *name, int64_t pos, const char *store)
{
    slog("download %s %s %s -> %s", K[kind].kind, dev ? dev : "", name ? name : "", store ? store : "");
    job *j = job_new(job_download, dev);
    j->task = next_id();
    j->a = kind;
    j->x = pos > 0 ? pos : 0;
    fx(j->s1, sizeof j->s1, name);
    fx(j->s2, sizeof j->s2, store);
    job_post(j, 20);
    return j->task;
}
EXPORT int32_t NV_Client_DownloadRemoteFile(int32_t h, const char *dev, const char *name, int32_t pos, const char *store, int32_t *task, BOOL server)
{ *task = download(F_RECORD, dev, name, pos, store); return 0; }
EXPORT int32_t NV_Client_DownloadAutoDownloadRecordFile(int32_t h, const char *dev, const char *name, uint32_t pos, const char *store, int32_t *task)
{ *task = download(F_WIFI, dev, name, pos, store); return 0; }
EXPORT int32_t NV_Client_DownloadGpsTrackFile(int32_t h, const char *dev, const char *name, int32_t pos, const char *store, int32_t *task)
{ *task = download(F_GPSTRACK, dev, name, pos, store); return 0; }
EXPORT int32_t NV_Client_DownloadRemoteImageFile(int32_t h, const char *dev, const char *name, int32_t pos, const char *store, int32_t center, int32_t *task)
{ *task = download(F_IMAGE, dev, name, pos, store); return 0; }
EXPORT int32_t NV_Client_DownloadImageFile(int32_t h, const char *name, int32_t pos, const char *store, int32_t *task, int32_t ext)
{ *task = download(F_IMAGE, "", name, pos, store); return 0; }

/* The newest image of dev/ch in stub_files stands for a snapshot. */
static int snapshot(const char *dev, int ch, const char *file)
{
    char src[1024] = "", dst[1024];
    sqlite3_stmt *st = q("SELECT path FROM stub_files WHERE kind='image' AND device=? AND channel=? AND path<>'' ORDER BY start_time DESC LIMIT 1", "si", dev, ch);
    if (row(st)) stub_data_path(src, sizeof src, ct(st, 0));
    done(st);
    stub_path(dst, sizeof dst, file);
    return *src ? stub_copy(src, dst) : -1;
}
static int job_capture(job *j)
{
    if (snapshot(j->dev, j->b, j->s1)) note(NT_PIC_CAPTURE_Err, ERR_NODATA, j->task, 0);
    else note(NT_PIC_CAPTURE_Finish, j->task, 0, 0);
    return -1;
}
EXPORT BOOL NV_Client_RemoteCaptureImage(int32_t h, const char *dev, int32_t ch, const char *file, int32_t q_, int32_t res, int64_t *task)
{
    slog("NV_Client_RemoteCaptureImage %s %d %s", dev, ch, file);
    job *j = job_new(job_capture, dev);
    *task = j->task = next_id();
    j->b = ch;
    fx(j->s1, sizeof j->s1, file);
    job_post(j, 50);
    return 1;
}

/* ---- live video: the channel's file sent over and over while the video is open, its flow
 *      reported about once a second; no file fails the request, a file without a frame fails
 *      it later (NT_VEDIO_REQUEST_ERR) ---- */
static struct { int h, ch, open; char dev[32]; FILE *rec; VideoDataProc cb; int32_t u1, u2; } g_vid[256];

static int job_video(job *j) /* f = video/<dev>_<ch>.bin, a = slot, c = frames this pass, x = bytes, y = since */
{
    pthread_mutex_lock(&g_vm);
    int ok = g_vid[j->a].open && g_vid[j->a].h == j->task;
    VideoDataProc cb = g_vid[j->a].cb;
    pthread_mutex_unlock(&g_vm);
    if (!ok) return -1;
    int32_t hd[2];
    char *p = NULL;
    if (fread(hd, 4, 2, j->f) == 2 && hd[1] >= 0 && hd[1] <= (64 << 20)) {
        p = lowbuf(hd[1]);
        if (fread(p, 1, hd[1], j->f) != (size_t)hd[1]) p = NULL;
    }
    if (!p) {
        if (!j->c) {
            if (g_ntf && g_login) g_ntf(j->task, NT_VEDIO_REQUEST_ERR, ERR_NODATA, 0, 0, g_nu[0], g_nu[1]);
            return -1;
        }
        j->c = 0;
        rewind(j->f);
        return 0;
    }
    j->c++;
    pthread_mutex_lock(&g_vm);
    if (g_vid[j->a].rec) { fwrite(p, 1, hd[1], g_vid[j->a].rec); fflush(g_vid[j->a].rec); }
    pthread_mutex_unlock(&g_vm);
    g_flow += hd[1];
    j->x += hd[1];
    if (cb) cb(j->task, j->dev, j->b, hd[0], p, hd[1], 0, 0, g_vid[j->a].u1, g_vid[j->a].u2);
    int64_t now = stub_ms();
    if (!j->y) j->y = now;
    else if (now - j->y >= 1000) { /* kbps */
        int kbps = (int)(j->x * 8 / (now - j->y));
        if (g_req && g_login) g_req(j->task, j->dev, j->b, OT_VEDIO_REQUEST_FLOW, lowbuf(0), 0, kbps, 0, g_ru[0], g_ru[1]);
        j->x = 0;
        j->y = now;
    }
    return 40;
}
EXPORT int32_t NV_Client_OpenVideo(const char *dev, int32_t ch, uint8_t media, void *wnd, int32_t timeout, int32_t h,
                                   int32_t *hVideo, VideoDataProc cb, int32_t u1, int32_t u2)
{
    slog("NV_Client_OpenVideo %s %d", dev, ch);
    char rel[128], path[1024];
    snprintf(rel, sizeof rel, "video/%s_%d.bin", dev, ch);
    stub_data_path(path, sizeof path, rel);
    FILE *f = fopen(path, "rb");
    if (!f) { *hVideo = 0; return ERR_NODATA; }
    int slot = -1;
    pthread_mutex_lock(&g_vm);
    for (int i = 0; i < 256 && slot < 0; i++) if (!g_vid[i].open) slot = i;
    if (slot >= 0) {
        g_vid[slot].h = *hVideo = next_id();
        g_vid[slot].ch = ch;
        g_vid[slot].open = 1;
        g_vid[slot].cb = cb;
        g_vid[slot].u1 = u1;
        g_vid[slot].u2 = u2;
        fx(g_vid[slot].dev, 32, dev);
    }
    pthread_mutex_unlock(&g_vm);
    if (slot < 0) { fclose(f); return 1; }
    job *j = job_new(job_video, dev);
    j->f = f; j->a = slot; j->task = *hVideo; j->b = ch;
    job_post(j, 20);
    return 0;
}
static int vslot(int32_t hv) { for (int i = 0; i < 256; i++) if (g_vid[i].open && g_vid[i].h == hv) return i; return -1; }
EXPORT BOOL NV_Client_CloseVideo(int32_t hv)
{
    slog("NV_Client_CloseVideo %d", hv);
    pthread_mutex_lock(&g_vm);
    int i = vslot(hv);
    if (i >= 0) { g_vid[i].open = 0; if (g_vid[i].rec) fclose(g_vid[i].rec); g_vid[i].rec = NULL; }
    pthread_mutex_unlock(&g_vm);
    return 1;
}
EXPORT BOOL NV_Client_StartRecord(int32_t hv, const char *file)
{
    char path[1024];
    stub_path(path, sizeof path, file);
    slog("NV_Client_StartRecord %d %s", hv, path);
    stub_mkdirs(path);
    pthread_mutex_lock(&g_vm);
    int i = vslot(hv);
    if (i >= 0 && !g_vid[i].rec) g_vid[i].rec = fopen(path, "wb");
    BOOL ok = i >= 0 && g_vid[i].rec;
    pthread_mutex_unlock(&g_vm);
    return ok;
}
EXPORT BOOL NV_Client_StopRecord(int32_t hv)
{
    pthread_mutex_lock(&g_vm);
    int i = vslot(hv);
    if (i >= 0 && g_vid[i].rec) { fclose(g_vid[i].rec); g_vid[i].rec = NULL; }
    pthread_mutex_unlock(&g_vm);
    return 1;
}
EXPORT BOOL NV_Client_LocalCaptureImage(int32_t hv, const char *file)
{
    char dev[32] = "";
    int ch = 0;
    pthread_mutex_lock(&g_vm);
    int i = vslot(hv);
    if (i >= 0) { fx(dev, 32, g_vid[i].dev); ch = g_vid[i].ch; }
    pthread_mutex_unlock(&g_vm);
    slog("NV_Client_LocalCaptureImage %d %s", hv, file);
    return i >= 0 && !snapshot(dev, ch, file);
}
EXPORT BOOL NV_Client_SetDrawWindowMode(int32_t hv, BOOL s) { return 1; }
EXPORT BOOL NV_Client_VideoParameterSet(int32_t hv, DecoderParam p) { return 1; }
EXPORT BOOL NV_Client_OpenStreamingSound(int32_t hv) { return 1; }
EXPORT BOOL NV_Client_ClsoeStreamingSound(int32_t hv) { return 1; }

/* ---- remote time replay / time download: from the record files of stub_files ---- */
static void tr_cb(job *j, int op, int frame, void *data, int len, int r1, int r2)
{
    char *p = lowbuf(len > 0 ? len : 0);
    if (len > 0) memcpy(p, data, len);
    if (g_trp && g_login) g_trp(j->task, op, frame, j->dev, j->b, p, len, 0, r1, r2, j->task, j->a);
}

static int job_time(job *j) /* a = 1 download, b = channel, s1/s2 = range, d = replay start (s of day), x = now, y = end */
{
    if (cancelled(j->task) == 2) tr_cb(j, TR_STOP, 0, NULL, 0, 0, 0); /* stopped by the client */
    if (cancelled(j->task)) return -1;
    if (!j->c) {
        char paths[4096] = "", lo[32] = "", hi[32] = "";
        sqlite3_stmt *st = q("SELECT min(start_time), max(stop_time), group_concat(path, '|') FROM stub_files WHERE kind='record' "
                             "AND device=? AND channel=? AND start_time<=? AND stop_time>=? AND path<>''", "siss", j->dev, j->b, j->s2, j->s1);
        if (row(st) && sqlite3_column_type(st, 0) != SQLITE_NULL) { fx(lo, 32, ct(st, 0)); fx(hi, 32, ct(st, 1)); fx(paths, sizeof paths, ct(st, 2)); }
        done(st);
        if (!*lo) { tr_cb(j, TR_EXCEPTION, 0, NULL, 0, ERR_NODATA, 0); return -1; }
        int64_t s = secs(j->s1), e = secs(j->s2), a = secs(lo), b = secs(hi);
        j->x = s > a ? s : a;
        if (!j->a && j->d > 0 && s - s % 86400 + j->d > j->x) j->x = s - s % 86400 + j->d;
        j->y = e < b ? e : b;
        j->c = 1;
        if (j->a) { /* the download is the record files of the range, one after the other */
            char dst[1024], src[1024];
            stub_path(dst, sizeof dst, j->text);
            stub_mkdirs(dst);
            FILE *o = fopen(dst, "wb");
            for (char *p = strtok(paths, "|"); o && p; p = strtok(NULL, "|")) {
                stub_data_path(src, sizeof src, p);
                FILE *in = fopen(src, "rb");
                char buf[65536];
                size_t k;
                while (in && (k = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, k, o);
                if (in) fclose(in);
            }
            if (o) fclose(o);
        }
    }
    if (j->x > j->y) { tr_cb(j, TR_COMPLETE, 0, NULL, 0, 0, 0); return -1; }
    if (j->a) {
        tr_cb(j, TR_PROGRESS, 0, NULL, 0, 0, (int)(j->x - secs(j->s1) < 0 ? 0 : j->x - secs(j->s1)));
        j->x += 60;
        return 100;
    }
    char t[32], xml[1024];
    int n = 0;
    fmt_time(t, sizeof t, j->x);
    sqlite3_stmt *st = q("SELECT time, lng, lat, speed, direct, acc, brake, sat, elev FROM stub_gps WHERE device=? AND time<=? "
                         "AND time>=? ORDER BY time DESC LIMIT 1", "sss", j->dev, t, j->s1);
    if (row(st)) n = gps_xml(st, 0, xml, sizeof xml);
    done(st);
    tr_cb(j, TR_PROGRESS, n ? FRAME_GPS : 0, xml, n, 0, (int)(j->x % 86400));
    j->x++;
    return 1000;
}

static int time_task(int download, const char *dev, int ch, const char *s, const char *e, int start_s, const char *store)
{
    slog("time %s %s %d %s %s %s", download ? "download" : "replay", dev, ch, s, e, store ? store : "");
    job *j = job_new(job_time, dev);
    j->task = next_id();
    j->a = download; j->b = ch; j->d = start_s;
    fx(j->s1, sizeof j->s1, s);
    fx(j->s2, sizeof j->s2, e);
    j->text = store ? strdup(store) : NULL;
    job_post(j, 30);
    return j->task;
}
EXPORT int32_t NV_Client_TimeRecordReplay(int32_t h, const char *dev, int32_t ch, const char *s, const char *e, int32_t startMs, int32_t type,
                                          BOOL iframe, BOOL center, int32_t *task, int32_t timeout, void *wnd)
{ *task = time_task(0, dev, ch, s, e, startMs / 1000, NULL); return 0; }
EXPORT int32_t NV_Client_TimeRecordDownload(int32_t h, const char *dev, int32_t ch, const char *s, const char *e, int32_t type, BOOL iframe,
                                            BOOL center, int32_t *task, int32_t timeout, const char *store)
{ *task = time_task(1, dev, ch, s, e, 0, store); return 0; }
EXPORT int32_t NV_Client_TimeRecordStopReplay(int32_t h, int32_t task, BOOL stop) { g_cancel[task & 4095] = 2; return 0; }
EXPORT int32_t NV_Client_CloseTimeRecordReplay(int32_t h, int32_t task) { cancel(task); return 0; }
EXPORT int32_t NV_Client_CancelTimeRecordDownload(int32_t h, int32_t task) { cancel(task); return 0; }
EXPORT int32_t NV_Client_TimeRecordPlayOpenSound(int32_t h, int32_t t) { return 0; }
EXPORT int32_t NV_Client_TimeRecordPlayCloseSound(int32_t h, int32_t t) { return 0; }
EXPORT int32_t NV_Client_TimeRecordSetReplayParameter(int32_t h, int32_t t, DecoderParam p) { return 0; }

/* ---- lines and fences (stub_lines, points "lng,lat;lng,lat") ---- */
static int job_line(job *j) /* a = 1 fence, b = index, c = 1 set (else get) */
{
    if (j->c) { reqd(j->dev, 0, j->a ? OT_FENCE_SET : OT_LINE_SET, NULL, 0, 0, j->b); return -1; }
    char *buf = NULL;
    int len = 0;
    sqlite3_stmt *st = q("SELECT valid, mode, radius, points FROM stub_lines WHERE device=? AND kind=? AND idx=?", "ssi",
                         j->dev, j->a ? "fence" : "line", j->b);
    if (row(st)) {
        const char *pts = ct(st, 3);
        int n = 0;
        for (const char *p = pts; *p; p++) n += *p == ';';
        buf = calloc(1, 32 + (n + 1) * 16);
        int32_t info[6] = {j->b, sqlite3_column_int(st, 0), sqlite3_column_int(st, 1), 0, sqlite3_column_int(st, 2), 0};
        double *ll = (double *)(buf + 32);
        for (const char *p = pts; *p;) {
            if (sscanf(p, "%lf,%lf", &ll[2 * info[3]], &ll[2 * info[3] + 1]) == 2) info[3]++;
            while (*p && *p != ';') p++;
            if (*p) p++;
        }
        fx(buf, 8, j->dev); /* LineInfo: id[8], index, valid, mode, points, radius, reserved */
        memcpy(buf + 8, info, 24);
        len = 32 + info[3] * 16;
    }
    done(st);
    if (buf) reqd(j->dev, 0, j->a ? OT_FENCE_GOT : OT_LINE_GOT, buf, len, 0, 0);
    else reqd(j->dev, 0, j->a ? OT_FENCE_GET_FAILED : OT_LINE_GET_FAILED, NULL, 0, ERR_NODATA, j->b);
    free(buf);
    return -1;
}
static int32_t line_job(const char *dev, int fence, int idx, int set)
{
    job *j = job_new(job_line, dev);
    j->a = fence; j->b = idx; j->c = set;
    job_post(j, 30);
    return 0;
}
static void line_store(const char *dev, int fence, int idx, int valid, int mode, int radius, int n, const LatLng *pts)
{
    char *s = calloc(1, 64 * (n > 0 ? n : 0) + 1);
    for (int i = 0, k = 0; i < n; i++) k += sprintf(s + k, "%s%.15g,%.15g", i ? ";" : "", pts[i].lng, pts[i].lat);
    run(q("DELETE FROM stub_lines WHERE device=? AND kind=? AND idx=?", "ssi", dev, fence ? "fence" : "line", idx));
    run(q("INSERT INTO stub_lines(device, kind, idx, valid, mode, radius, points) VALUES(?,?,?,?,?,?,?)", "ssiiiis",
          dev, fence ? "fence" : "line", idx, valid, mode, radius, s));
    free(s);
}
EXPORT int32_t NV_Client_SetLine(int32_t h, const char *dev, int32_t idx, int32_t en, int32_t radius, int32_t trig, int32_t n, LatLng *pts)
{ slog("NV_Client_SetLine %s %d n=%d", dev, idx, n); line_store(dev, 0, idx, en, trig, radius, n, pts); return line_job(dev, 0, idx, 1); }
EXPORT int32_t NV_Client_SetFence(int32_t h, const char *dev, int32_t idx, int32_t en, int32_t trig, int32_t n, LatLng *pts)
{ slog("NV_Client_SetFence %s %d n=%d", dev, idx, n); line_store(dev, 1, idx, en, trig, 0, n, pts); return line_job(dev, 1, idx, 1); }
EXPORT int32_t NV_Client_GetLine(int32_t h, const char *dev, int32_t idx) { return line_job(dev, 0, idx, 0); }
EXPORT int32_t NV_Client_GetFence(int32_t h, const char *dev, int32_t idx) { return line_job(dev, 1, idx, 0); }
static int32_t line_use(const char *dev, const char *kind, int idx, int valid)
{
    run(q("UPDATE stub_lines SET valid=? WHERE device=? AND kind=? AND idx=?", "issi", valid, dev, kind, idx));
    return 0;
}
EXPORT int32_t NV_Client_LineUse(int32_t h, const char *dev, int32_t idx, int32_t v) { return line_use(dev, "line", idx, v); }
EXPORT int32_t NV_Client_FenceUse(int32_t h, const char *dev, int32_t idx, int32_t v) { return line_use(dev, "fence", idx, v); }
EXPORT int32_t NV_Client_FenceLineStatusSet(int32_t h, const char *dev, int32_t *fence, int32_t *line, int32_t n)
{
    for (int i = 0; i < n; i++) { line_use(dev, "fence", i + 1, fence[i]); line_use(dev, "line", i + 1, line[i]); }
    return 0;
}
EXPORT int32_t NV_Client_FenceLineStatusGet(int32_t h, const char *dev, int32_t *fence, int32_t *line, int32_t *n, int32_t timeout)
{
    memset(fence, 0, 8 * 4);
    memset(line, 0, 8 * 4);
    sqlite3_stmt *st = q("SELECT kind, idx, valid FROM stub_lines WHERE device=? AND idx BETWEEN 1 AND 8", "s", dev);
    while (row(st)) (strcmp(ct(st, 0), "fence") ? line : fence)[sqlite3_column_int(st, 1) - 1] = sqlite3_column_int(st, 2) != 0;
    done(st);
    *n = 8;
    return 0;
}

/* ---- device parameters (stub_params: device, channel, type, data BLOB) ---- */
EXPORT int32_t NV_Client_GetDeviceParam(int32_t h, const char *dev, int32_t ch, int32_t type, void *buf, int32_t len, int32_t timeout)
{
    slog("NV_Client_GetDeviceParam %s %d %d", dev, ch, type);
    memset(buf, 0, len);
    sqlite3_stmt *st = q("SELECT data FROM stub_params WHERE device=? AND channel=? AND type=?", "sii", dev, ch, type);
    if (row(st)) { int n = sqlite3_column_bytes(st, 0); memcpy(buf, sqlite3_column_blob(st, 0), n < len ? n : len); }
    done(st);
    return 0;
}
EXPORT int32_t NV_Client_SetDeviceParam(int32_t h, const char *dev, int32_t ch, int32_t type, void *buf, int32_t len, int32_t timeout)
{
    slog("NV_Client_SetDeviceParam %s %d %d len=%d", dev, ch, type, len);
    run(q("DELETE FROM stub_params WHERE device=? AND channel=? AND type=?", "sii", dev, ch, type));
    sqlite3_stmt *st = q("INSERT INTO stub_params(device, channel, type, data) VALUES(?,?,?,?)", "sii", dev, ch, type);
    if (st) { sqlite3_bind_blob(st, 4, buf, len, SQLITE_TRANSIENT); sqlite3_step(st); }
    done(st);
    return 0;
}

/* ---- text dispatch and the serial pass-through of the LED screen ---- */
static int job_reply(job *j) /* a = op, text/b = payload */
{
    reqd(j->dev, 0, j->a, j->text, j->b, 0, 0);
    return -1;
}
static void reply(const char *dev, int op, const void *data, int len, int delay)
{
    job *j = job_new(job_reply, dev);
    j->a = op;
    j->b = len;
    if (len) { j->text = malloc(len); memcpy(j->text, data, len); }
    job_post(j, delay);
}
EXPORT int32_t NV_Client_DispatchText(int32_t h, const char *dev, int32_t mode, int32_t x, int32_t y, int32_t stay, const char *text, int32_t len)
{
    slog("NV_Client_DispatchText %s %d %s", dev, mode, text ? text : "");
    reply(dev, OT_GPS_SENDTEXT_SUCCESS, NULL, 0, 50);
    return 0;
}
static char g_com[256][32];
EXPORT int32_t NV_Client_OpenCommonPort_Transparent(int32_t h, const char *dev, int32_t port, int32_t sb, int32_t cb, int32_t db, int32_t baud, int32_t *ht)
{
    slog("NV_Client_OpenCommonPort_Transparent %s %d %d", dev, port, baud);
    *ht = next_id();
    fx(g_com[*ht & 255], 32, dev);
    reply(dev, OT_COMPORT_OPENSUCCESS, NULL, 0, 30);
    return 0;
}
/* The LED screen answers a frame of the LED stand-in ("$LED,...*XX") with "$ACK*XX". */
EXPORT int32_t NV_Client_SendData2CommonPort_Transparent(int32_t h, int32_t ht, char *buf, int32_t len)
{
    char frame[1024], ack[16];
    snprintf(frame, sizeof frame, "%.*s", len > 0 ? len : 0, buf ? buf : "");
    slog("NV_Client_SendData2CommonPort_Transparent %d %s", ht, frame);
    char *star = strrchr(frame, '*');
    if (!strncmp(frame, "$LED,", 5) && star && strlen(star) >= 3) {
        snprintf(ack, sizeof ack, "$ACK*%.2s", star + 1);
        reply(g_com[ht & 255], OT_COMPORT_TRANS_GLONASS_DATA, ack, (int)strlen(ack), 50);
    }
    return 0;
}
EXPORT int32_t NV_Client_CloseCommonPort_Transparent(int32_t h, int32_t ht) { slog("NV_Client_CloseCommonPort_Transparent %d", ht); return 0; }

/* ---- electronic lock (stub_elock): lock, unlock and remove-alarm commands set the state
 *      (ELockState1 Lockedup 5, Dearchive 6, RemoveAlarm 9; record type remote 50, 56, 66) that
 *      later answers report ---- */
static int job_elock(job *j) /* a = command, s1 = lock id */
{
    static const int state[] = {0, 5, 6, 0, 0, 9}, rec[] = {0, 50, 56, 0, 0, 66};
    if (j->a > 0 && j->a < 6 && state[j->a])
        run(q("UPDATE stub_elock SET state1=?, rec_type=? WHERE device=? AND (lock_id=? OR ?4 = '')", "iiss",
              state[j->a], rec[j->a], j->dev, j->s1));
    char d[63] = {0}; /* ELockData, packed: cmd, id[10], state1, state2, operator, type, vol, hw, bill[14], line[5], pwd[11], abs[12], rel[4] */
    int found = 0;
    sqlite3_stmt *st = q("SELECT state1, state2, operater, rec_type, vol, hw, bill, line, password, abs_time, rel_time FROM stub_elock "
                         "WHERE device=? AND (lock_id=? OR ?2 = '') LIMIT 1", "ss", j->dev, j->s1);
    if (row(st)) {
        found = 1;
        d[0] = (char)j->a;
        fx(d + 1, 10, j->s1);
        for (int i = 0; i < 6; i++) d[11 + i] = (char)sqlite3_column_int(st, i);
        fx(d + 17, 14, ct(st, 6)); fx(d + 31, 5, ct(st, 7)); fx(d + 36, 11, ct(st, 8)); fx(d + 47, 12, ct(st, 9)); fx(d + 59, 4, ct(st, 10));
    }
    done(st);
    reqd(j->dev, 0, OT_GETELOCKDATA, d, found ? 63 : 0, found ? 0 : ERR_NODATA, 0);
    return -1;
}
EXPORT int32_t NV_Client_ElectronicLockCmdRequire(int32_t h, const char *dev, int32_t cmd, const char *id, const char *pwd, const char *line, const char *bill)
{
    slog("NV_Client_ElectronicLockCmdRequire %s %d %s", dev, cmd, id ? id : "");
    job *j = job_new(job_elock, dev);
    j->a = cmd;
    fx(j->s1, sizeof j->s1, id);
    job_post(j, 50);
    return 0;
}

/* ---- bus: commands just succeed; queries run the SQL of stub_bus(query_type, sql) with the
 *      client's arguments bound to :dev :line :sched :driver :start :end :from :to (station
 *      indices) :type (violation, SMS or command type) :code (SMS ID) :ctl (dispatcher); an
 *      argument the client leaves out (-1, NULL or "") stays NULL ---- */
EXPORT int32_t NV_Client_SendTranCommand(int32_t h, BusTranCommand c)
{
    slog("NV_Client_SendTranCommand %d line=%d driver=%.16s %s", c.nDeviceID, c.nLineID, c.szDriverID, c.szCommandText);
    char ans[492] = {0};
    memcpy(ans, &c, sizeof c);
    reply("", OT_GET_BUS_CMD_RESULT, ans, sizeof ans, 50);
    return 0;
}
typedef struct { int32_t type, n[6]; char s[5][64]; } BusQuery; /* n: line sched from to type code; s: dev driver start end ctl */
static int job_bus(job *j) /* text = BusQuery */
{
    static const char *ni[] = {":line", ":sched", ":from", ":to", ":type", ":code"}, *si[] = {":dev", ":driver", ":start", ":end", ":ctl"};
    BusQuery *b = (BusQuery *)j->text;
    char ans[268] = {0}, *path = ans + 4, sql[4096] = "";
    memcpy(ans, &b->type, 4);
    snprintf(path, 260, "%sBusResult_%d.xml", stub_appdir(), j->task);
    sqlite3_stmt *st = q("SELECT sql FROM stub_bus WHERE query_type=?", "i", b->type);
    if (row(st)) fx(sql, sizeof sql, ct(st, 0));
    done(st);
    st = q(*sql ? sql : "SELECT 1 WHERE 0", "");
    if (st) {
        for (int i = 0; i < 6; i++) {
            int k = sqlite3_bind_parameter_index(st, ni[i]);
            if (k && b->n[i] >= 0) sqlite3_bind_int(st, k, b->n[i]);
        }
        for (int i = 0; i < 5; i++) {
            int k = sqlite3_bind_parameter_index(st, si[i]);
            if (k && *b->s[i]) sqlite3_bind_text(st, k, b->s[i], -1, SQLITE_TRANSIENT);
        }
        if (write_result(st, sql, path) < 0) memset(ans + 264, 1, 1);
    }
    done(st);
    reqd(j->dev, 0, OT_GET_BUS_DB, ans, sizeof ans, 0, 0);
    return -1;
}
static int32_t bus_query(int type, const char *dev, int line, int sched, const char *driver, const char *s, const char *e,
                         int from, int to, int kind, int code, const char *ctl)
{
    slog("bus query %d %s line=%d sched=%d driver=%s %s..%s stations=%d..%d type=%d code=%d ctl=%s", type, dev ? dev : "", line,
         sched, driver ? driver : "", s ? s : "", e ? e : "", from, to, kind, code, ctl ? ctl : "");
    BusQuery *b = calloc(1, sizeof *b);
    int32_t n[6] = {line, sched, from, to, kind, code};
    const char *v[5] = {dev, driver, s, e, ctl};
    b->type = type;
    memcpy(b->n, n, sizeof n);
    for (int i = 0; i < 5; i++) fx(b->s[i], 64, v[i]);
    job *j = job_new(job_bus, dev);
    j->task = next_id();
    j->text = (char *)b;
    job_post(j, 50);
    return 0;
}
EXPORT int32_t NV_Client_QueryVehicleRunningDetail(int32_t h, const char *dev, int32_t line, int32_t sched, const char *drv, const char *s, const char *e, int32_t a, int32_t b)
{ return bus_query(5, dev, line, sched, drv, s, e, a, b, -1, -1, NULL); }
EXPORT int32_t NV_Client_QueryVehicleSchedule(int32_t h, const char *dev, int32_t line, int32_t sched, const char *drv, const char *s, const char *e)
{ return bus_query(6, dev, line, sched, drv, s, e, -1, -1, -1, -1, NULL); }
EXPORT int32_t NV_Client_QueryVehicleTranIllegal(int32_t h, const char *dev, int32_t line, int32_t sched, const char *drv, const char *s, const char *e, int32_t t)
{ return bus_query(7, dev, line, sched, drv, s, e, -1, -1, t, -1, NULL); }
EXPORT int32_t NV_Client_QueryVehicleReportMsg(int32_t h, const char *dev, int32_t line, int32_t sched, const char *drv, const char *s, const char *e, int32_t t, int32_t c)
{ return bus_query(8, dev, line, sched, drv, s, e, -1, -1, t, c, NULL); }
EXPORT int32_t NV_Client_QueryVehicleTranCommand(int32_t h, const char *dev, int32_t line, int32_t sched, const char *drv, const char *s, const char *e, const char *ctl, int32_t t)
{ return bus_query(9, dev, line, sched, drv, s, e, -1, -1, t, -1, ctl); }
EXPORT int32_t NV_Client_QueryTranBaseInfo(int32_t h, int32_t type) { return bus_query(type, "", -1, -1, NULL, NULL, NULL, -1, -1, -1, -1, NULL); }
EXPORT int32_t NV_Client_SetTranBaseInfo(int32_t h, int32_t t, const char *b, int32_t n, int32_t op) { return 0; }
EXPORT int32_t NV_Client_SubscribeTranMsg(int32_t h, uint8_t on) { return 0; }
EXPORT int32_t NV_Client_SubscribeReportStation(int32_t h, uint8_t on) { return 0; }
EXPORT int32_t NV_Client_GetLineIDByVehicleID(int32_t h, const char *dev) { return 0; }
EXPORT int32_t NV_Client_SetLineIDByVehicleID(int32_t h, const char *dev, int32_t l) { return 0; }

/* ---- control commands: they just succeed ---- */
EXPORT BOOL NV_Client_AudioTalk(int32_t h, const char *dev, int32_t ch, BOOL talk) { slog("NV_Client_AudioTalk %s %d %d", dev, ch, talk); return 1; }
EXPORT BOOL NV_Client_AudioListen(int32_t h, const char *dev, int32_t ch, uint8_t on) { slog("NV_Client_AudioListen %s %d %d", dev, ch, on); return 1; }
EXPORT BOOL NV_Client_StartAudioBroadcast(int32_t h, const char *devs) { slog("NV_Client_StartAudioBroadcast %s", devs); return 1; }
EXPORT BOOL NV_Client_StopAudioBroadcast(int32_t h, const char *devs) { slog("NV_Client_StopAudioBroadcast %s", devs); return 1; }
EXPORT int32_t NV_Client_ListenDeviceTalk(int32_t h, uint8_t use, int32_t t) { slog("NV_Client_ListenDeviceTalk %d", use); return 0; }
EXPORT int32_t NV_Client_AnswerDeviceReuireTalk(int32_t h, int32_t id, int32_t yes) { slog("NV_Client_AnswerDeviceReuireTalk %d %d", id, yes); return 0; }
EXPORT int32_t NV_Client_PTZControl(int32_t h, const char *dev, int32_t ch, int32_t cmd, int32_t a, int32_t b) { slog("NV_Client_PTZControl %s %d %d", dev, ch, cmd); return 0; }
EXPORT int32_t NV_Client_PTZManualLock(int32_t h, const char *dev, int32_t ch, BOOL lock) { slog("NV_Client_PTZManualLock %s %d %d", dev, ch, lock); return 0; }
EXPORT int32_t NV_Client_StartDeviceRecord(int32_t h, const char *dev, int32_t ch, int32_t t) { slog("NV_Client_StartDeviceRecord %s %d %d", dev, ch, t); return 0; }
EXPORT int32_t NV_Client_StopDeviceRecord(int32_t h, const char *dev, int32_t ch, int32_t t) { slog("NV_Client_StopDeviceRecord %s %d %d", dev, ch, t); return 0; }
EXPORT int32_t NV_Client_DevicePowerControl(int32_t h, const char *dev, int32_t t) { slog("NV_Client_DevicePowerControl %s %d", dev, t); return 0; }
EXPORT int32_t NV_Client_RestartDevice(int32_t h, const char *dev) { slog("NV_Client_RestartDevice %s", dev); return 0; }
EXPORT int32_t NV_Client_SetOffline(int32_t h, const char *dev, int32_t mode) { slog("NV_Client_SetOffline %s %d", dev, mode); return 0; }
EXPORT int32_t NV_Client_DeleteRecordFile(int32_t h, const char *dev, const char *chs, int32_t t, int32_t st, const char *s, const char *e)
{ slog("NV_Client_DeleteRecordFile %s %s %s %s", dev, chs, s, e); return 0; }
EXPORT int32_t NV_Client_FormatDisk(int32_t h, const char *dev, int32_t st) { slog("NV_Client_FormatDisk %s %d", dev, st); return 0; }
EXPORT int32_t NV_Client_GSensorCorrect(int32_t h, const char *dev) { slog("NV_Client_GSensorCorrect %s", dev); return 0; }
