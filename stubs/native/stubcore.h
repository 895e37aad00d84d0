/* Shared helpers of the native stand-ins (the .c files beside this one): data folder, paths,
 * memory below 2 GiB for buffers handed to C#, the opt-in call log and a timed job queue run by
 * one thread. Linked into every lib<Name>.so with hidden visibility. */
#ifndef STUBCORE_H
#define STUBCORE_H
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>

#define EXPORT __attribute__((visibility("default")))
typedef int32_t BOOL; /* C# bool = 4-byte Win32 BOOL */

const char *stub_data(void);   /* $MVS_STUB_DATA or "stubs/data", ending in '/' */
const char *stub_appdir(void); /* folder of this .so (= of Framework.exe), ending in '/' */
/* in: client path (backslashes, maybe relative to the app folder) -> out: POSIX path */
void stub_path(char *out, size_t n, const char *in);
void stub_data_path(char *out, size_t n, const char *rel); /* data folder + rel */
void stub_mkdirs(const char *file);                        /* mkdir -p of the file's folder */
int stub_copy(const char *src, const char *dst);           /* 0 = ok */
int64_t stub_ms(void);                                     /* monotonic milliseconds */
void *stub_low(size_t n);  /* zeroed memory below 2 GiB (C# casts these pointers to int) */
void slog(const char *fmt, ...) __attribute__((format(printf, 1, 2))); /* to $MVS_STUB_LOG */
void stub_sleep_ms(int ms);

/* Timed jobs, run one at a time by a single dispatcher thread, so callbacks reach C# after the
 * API call has returned and never with a stub lock held. fn returns the delay in ms before it
 * runs again, or -1 to be freed. */
typedef struct job job;
struct job {
    int64_t due;
    int (*fn)(job *);
    job *next;
    int epoch, task, a, b, c, d;
    int64_t x, y;
    char dev[32];
    char s1[512], s2[512];
    FILE *f;
    char *text; /* malloc'd, freed with the job */
};
job *job_new(int (*fn)(job *), const char *dev);
void job_post(job *j, int delay_ms);
void jobs_clear(void); /* drop every pending job */
void jobs_stop(void);  /* clear, stop and join the dispatcher */
#endif
