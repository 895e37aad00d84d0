/* Shared helpers of the native stand-ins; see stubcore.h. */
#define _GNU_SOURCE
#include "stubcore.h"
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

static char g_data[1024], g_app[1024];
static pthread_once_t g_once = PTHREAD_ONCE_INIT;

static void dirs_init(void)
{
    const char *d = getenv("MVS_STUB_DATA");
    snprintf(g_data, sizeof g_data, "%s", d && *d ? d : "stubs/data");
    if (g_data[strlen(g_data) - 1] != '/') strcat(g_data, "/");
    Dl_info info;
    if (dladdr((void *)dirs_init, &info) && info.dli_fname && strchr(info.dli_fname, '/')) {
        snprintf(g_app, sizeof g_app, "%s", info.dli_fname);
        *(strrchr(g_app, '/') + 1) = 0;
    } else strcpy(g_app, "./");
}

const char *stub_data(void) { pthread_once(&g_once, dirs_init); return g_data; }
const char *stub_appdir(void) { pthread_once(&g_once, dirs_init); return g_app; }

void stub_path(char *out, size_t n, const char *in)
{
    snprintf(out, n, "%s", in ? in : "");
    for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
}

void stub_data_path(char *out, size_t n, const char *rel)
{
    char r[512];
    stub_path(r, sizeof r, rel);
    snprintf(out, n, "%s%s", stub_data(), r);
}

void stub_mkdirs(const char *file)
{
    char p[1024];
    snprintf(p, sizeof p, "%s", file);
    for (char *s = p + 1; *s; s++)
        if (*s == '/') { *s = 0; mkdir(p, 0777); *s = '/'; }
}

int stub_copy(const char *src, const char *dst)
{
    FILE *in = fopen(src, "rb"), *out;
    if (!in) return -1;
    stub_mkdirs(dst);
    if (!(out = fopen(dst, "wb"))) { fclose(in); return -1; }
    char buf[65536];
    size_t k;
    while ((k = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, k, out);
    fclose(in);
    return fclose(out);
}

int64_t stub_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (int64_t)t.tv_sec * 1000 + t.tv_nsec / 1000000;
}

void stub_sleep_ms(int ms)
{
    struct timespec t = {ms / 1000, (ms % 1000) * 1000000L};
    while (nanosleep(&t, &t) && errno == EINTR) {}
}

/* One arena mapped below 2 GiB: MAP_32BIT on x86-64, elsewhere fixed low hints. */
#define ARENA (64u << 20)
static pthread_mutex_t g_lowm = PTHREAD_MUTEX_INITIALIZER;
static char *g_arena;
static size_t g_used;

static char *map_low(void)
{
    void *p;
#if defined(__x86_64__)
    p = mmap(NULL, ARENA, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
    if (p != MAP_FAILED) return p;
#endif
    for (uintptr_t a = 0x10000000; a + ARENA < 0x80000000u; a += 0x4000000) {
        p = mmap((void *)a, ARENA, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == MAP_FAILED) continue;
        if ((uintptr_t)p + ARENA <= 0x80000000u) return p;
        munmap(p, ARENA);
    }
    return NULL;
}

void *stub_low(size_t n)
{
    void *r = NULL;
    n = (n + 63) & ~(size_t)63;
    pthread_mutex_lock(&g_lowm);
    if (!g_arena) g_arena = map_low();
    if (g_arena && g_used + n <= ARENA) { r = g_arena + g_used; g_used += n; }
    pthread_mutex_unlock(&g_lowm);
    if (!r) { fprintf(stderr, "stub: no memory below 2 GiB left\n"); abort(); }
    return r;
}

void slog(const char *fmt, ...)
{
    static pthread_mutex_t m = PTHREAD_MUTEX_INITIALIZER;
    const char *path = getenv("MVS_STUB_LOG");
    if (!path || !*path) return;
    pthread_mutex_lock(&m);
    FILE *f = fopen(path, "a");
    if (f) {
        va_list ap;
        va_start(ap, fmt);
        vfprintf(f, fmt, ap);
        va_end(ap);
        fputc('\n', f);
        fclose(f);
    }
    pthread_mutex_unlock(&m);
}

/* ---- job queue ---- */
static pthread_mutex_t g_qm = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t g_qc = PTHREAD_COND_INITIALIZER;
static job *g_q;
static pthread_t g_thr;
static int g_running, g_stop, g_epoch; /* jobs_clear bumps the epoch: older jobs stop */

job *job_new(int (*fn)(job *), const char *dev)
{
    job *j = calloc(1, sizeof *j);
    j->fn = fn;
    snprintf(j->dev, sizeof j->dev, "%s", dev ? dev : "");
    return j;
}

static void insert(job *j) /* g_qm held; keeps the queue sorted by due time */
{
    job **p = &g_q;
    while (*p && (*p)->due <= j->due) p = &(*p)->next;
    j->next = *p;
    *p = j;
}

static void *dispatch(void *arg)
{
    (void)arg;
    pthread_mutex_lock(&g_qm);
    while (!g_stop) {
        if (!g_q) { pthread_cond_wait(&g_qc, &g_qm); continue; }
        int64_t wait = g_q->due - stub_ms();
        if (wait > 0) {
            struct timespec t;
            clock_gettime(CLOCK_REALTIME, &t);
            t.tv_sec += wait / 1000;
            t.tv_nsec += (wait % 1000) * 1000000L;
            if (t.tv_nsec >= 1000000000L) { t.tv_sec++; t.tv_nsec -= 1000000000L; }
            pthread_cond_timedwait(&g_qc, &g_qm, &t);
            continue;
        }
        job *j = g_q;
        g_q = j->next;
        pthread_mutex_unlock(&g_qm);
        int again = j->epoch == g_epoch ? j->fn(j) : -1;
        pthread_mutex_lock(&g_qm);
        if (again >= 0 && !g_stop && j->epoch == g_epoch) { j->due = stub_ms() + again; insert(j); }
        else { if (j->f) fclose(j->f); free(j->text); free(j); }
    }
    pthread_mutex_unlock(&g_qm);
    return NULL;
}

void job_post(job *j, int delay_ms)
{
    pthread_mutex_lock(&g_qm);
    if (!g_running) { g_stop = 0; g_running = !pthread_create(&g_thr, NULL, dispatch, NULL); }
    j->due = stub_ms() + delay_ms;
    j->epoch = g_epoch;
    insert(j);
    pthread_cond_signal(&g_qc);
    pthread_mutex_unlock(&g_qm);
}

void jobs_clear(void)
{
    pthread_mutex_lock(&g_qm);
    g_epoch++;
    while (g_q) { job *j = g_q; g_q = j->next; if (j->f) fclose(j->f); free(j->text); free(j); }
    pthread_mutex_unlock(&g_qm);
}

void jobs_stop(void)
{
    jobs_clear();
    pthread_mutex_lock(&g_qm);
    int run = g_running;
    g_stop = 1;
    g_running = 0;
    pthread_cond_signal(&g_qc);
    pthread_mutex_unlock(&g_qm);
    if (run && !pthread_equal(g_thr, pthread_self())) {
        struct timespec t;
        clock_gettime(CLOCK_REALTIME, &t);
        t.tv_sec += 3; /* a callback blocked on a closed UI must not hang the exit */
        if (pthread_timedjoin_np(g_thr, NULL, &t)) pthread_detach(g_thr);
    }
}
