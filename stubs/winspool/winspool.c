/*
 * Stand-in for the Windows print spooler (winspool.drv) and the printer behind it, which do not
 * exist here. Each printer is a folder under the spool folder named by the INK1000_SPOOL
 * environment variable:
 *   <spool>/<printer>/bidi          the printer's bidi reply ("KEY:value;..."); no file: it does not answer
 *   <spool>/<printer>/commands.log  what was written to the printer outside a job, appended
 *   <spool>/<printer>/replies/<cmd> the reply to the last command written outside a job, named after
 *                                   its command line (the line after "@PJL ENTER LANGUAGE = CMD");
 *                                   no such file: the bidi reply
 *   <spool>/<printer>/jobs/<id>     queued jobs (StartDocPrinter .. EndDocPrinter); <id>.user holds the owner
 *   <spool>/<printer>/driver        the driver version, "a.b.c.d"
 * Only the entry points the program calls are here. Built with gcc into libwinspool.so, mapped
 * from "winspool.drv" (each spelling) with <dllmap>.
 */
#define _GNU_SOURCE /* memmem */
#include <dirent.h>
#include <errno.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_PRINTER_NAME 1801
#define JOB_CONTROL_DELETE 5

typedef struct {
    char dir[PATH_MAX];
    FILE *job;          /* open job between StartDocPrinter and EndDocPrinter */
    long readOffset;    /* how much of the reply ReadPrinter has returned */
    char command[256];  /* command line of the last command written outside a job */
} PRINTER;

typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

typedef struct {
    uint32_t JobId;
    char *pPrinterName, *pMachineName, *pUserName, *pDocument, *pDatatype, *pStatus;
    uint32_t Status, Priority, Position, TotalPages, PagesPrinted;
    SYSTEMTIME Submitted;
} JOB_INFO_1;

typedef struct { uint32_t dwLowDateTime, dwHighDateTime; } FILETIME;

typedef struct {
    uint32_t cVersion;
    char *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile, *pDependentFiles,
         *pMonitorName, *pDefaultDataType, *pszzPreviousNames;
    FILETIME ftDriverDate;
    uint64_t dwlDriverVersion;
    char *pszMfgName, *pszOEMUrl, *pszHardwareID, *pszProvider;
} DRIVER_INFO_6;

typedef struct { char *pDocName, *pOutputFile, *pDatatype; } DOC_INFO_1;

static void path_of(const PRINTER *p, const char *name, char *out)
{
    snprintf(out, PATH_MAX, "%s/%s", p->dir, name);
}

int OpenPrinterA(const char *name, PRINTER **handle, void *defaults)
{
    const char *spool = getenv("INK1000_SPOOL");
    struct stat st;
    *handle = NULL;
    if (!spool || !name || !*name) { errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    PRINTER *p = calloc(1, sizeof(PRINTER));
    snprintf(p->dir, PATH_MAX, "%s/%s", spool, name);
    if (stat(p->dir, &st) != 0 || !S_ISDIR(st.st_mode)) { free(p); errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    *handle = p;
    return 1;
}

int OpenPrinter(const char *name, PRINTER **handle, void *defaults) { return OpenPrinterA(name, handle, defaults); }

int ClosePrinter(PRINTER *p)
{
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (p->job) fclose(p->job);
    free(p);
    return 1;
}

static int job_ids(const PRINTER *p, uint32_t *ids, int max)
{
    char dir[PATH_MAX];
    int n = 0;
    path_of(p, "jobs", dir);
    DIR *d = opendir(dir);
    if (!d) return 0;
    struct dirent *e;
    while ((e = readdir(d)) != NULL) {
        char *end;
        unsigned long id = strtoul(e->d_name, &end, 10);
        if (end != e->d_name && *end == '\0' && n < max) ids[n++] = (uint32_t)id;
    }
    closedir(d);
    for (int i = 1; i < n; i++)      /* oldest job first */
        for (int j = i; j > 0 && ids[j - 1] > ids[j]; j--) { uint32_t t = ids[j]; ids[j] = ids[j - 1]; ids[j - 1] = t; }
    return n;
}

int StartDocPrinterA(PRINTER *p, uint32_t level, DOC_INFO_1 *doc)
{
    char dir[PATH_MAX], file[PATH_MAX + 32];
    uint32_t ids[1024];
    if (!p || p->job) { errno = ERROR_INVALID_HANDLE; return 0; }
    path_of(p, "jobs", dir);
    mkdir(dir, 0777);
    int n = job_ids(p, ids, 1024);
    uint32_t id = n ? ids[n - 1] + 1 : 1;
    snprintf(file, sizeof file, "%s/%u.user", dir, id);
    FILE *u = fopen(file, "w");
    if (u) { fputs(getenv("USER") ? getenv("USER") : "user", u); fclose(u); }
    snprintf(file, sizeof file, "%s/%u", dir, id);
    p->job = fopen(file, "wb");
    return p->job ? (int)id : 0;
}

int StartPagePrinter(PRINTER *p) { return p != NULL; }
int EndPagePrinter(PRINTER *p) { return p != NULL; }

int EndDocPrinter(PRINTER *p)
{
    if (!p || !p->job) { errno = ERROR_INVALID_HANDLE; return 0; }
    fclose(p->job);
    p->job = NULL;
    return 1;
}

/* Inside a job the bytes are spooled; outside one they go straight to the printer (its log). */
int WritePrinter(PRINTER *p, const void *buf, uint32_t count, uint32_t *written)
{
    char file[PATH_MAX];
    *written = 0;
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    FILE *f = p->job;
    if (!f) {
        path_of(p, "commands.log", file);
        if (!(f = fopen(file, "ab"))) return 0;
    }
    *written = (uint32_t)fwrite(buf, 1, count, f);
    if (f != p->job) {
        fclose(f);
        const char *cmd = memmem(buf, count, "LANGUAGE = CMD\n", 15);
        if (cmd) {
            cmd += 15;
            const char *end = memchr(cmd, '\n', count - (cmd - (const char *)buf));
            size_t n = end ? (size_t)(end - cmd) : 0;
            if (n >= sizeof p->command || memchr(cmd, '/', n)) n = 0;
            memcpy(p->command, cmd, n);
            p->command[n] = '\0';
        }
    }
    return *written == count;
}

/* Returns the reply to the last command (else the bidi reply), in as many calls as the buffer
   needs, then 0 bytes. */
int ReadPrinter(PRINTER *p, void *buf, uint32_t count, uint32_t *read)
{
    char file[PATH_MAX], reply[sizeof p->command + 8];
    *read = 0;
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    snprintf(reply, sizeof reply, "replies/%s", p->command);
    path_of(p, reply, file);
    FILE *f = p->command[0] ? fopen(file, "rb") : NULL;
    if (!f) {
        path_of(p, "bidi", file);
        f = fopen(file, "rb");
    }
    if (!f) return 0;
    fseek(f, p->readOffset, SEEK_SET);
    *read = (uint32_t)fread(buf, 1, count, f);
    p->readOffset += *read;
    fclose(f);
    return 1;
}

int EnumJobsA(PRINTER *p, uint32_t first, uint32_t count, uint32_t level, uint8_t *buf, uint32_t cbBuf,
              uint32_t *needed, uint32_t *returned)
{
    uint32_t ids[1024];
    char file[PATH_MAX + 32], users[1024][64];
    *needed = 0; *returned = 0;
    if (!p || level != 1) { errno = ERROR_INVALID_HANDLE; return 0; }
    int n = job_ids(p, ids, 1024);
    uint32_t last = first + count < (uint32_t)n ? first + count : (uint32_t)n;
    uint32_t size = 0;
    for (uint32_t i = first; i < last; i++) {
        snprintf(file, sizeof file, "%s/jobs/%u.user", p->dir, ids[i]);
        FILE *u = fopen(file, "r");
        users[i - first][0] = '\0';
        if (u) { if (!fgets(users[i - first], 64, u)) users[i - first][0] = '\0'; fclose(u); }
        size += sizeof(JOB_INFO_1) + strlen(users[i - first]) + 1;
    }
    *needed = size;
    if (last <= first) return 1;
    if (!buf || cbBuf < size) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    JOB_INFO_1 *info = (JOB_INFO_1 *)buf;
    char *strings = (char *)(info + (last - first));
    memset(buf, 0, size);
    for (uint32_t i = first; i < last; i++) {
        JOB_INFO_1 *j = &info[i - first];
        j->JobId = ids[i];
        j->Position = i + 1;
        j->pUserName = strcpy(strings, users[i - first]);
        strings += strlen(strings) + 1;
    }
    *returned = last - first;
    return 1;
}

/* JOB_CONTROL_DELETE only: removes the job from the queue; a job that is not there fails. */
int SetJobA(PRINTER *p, uint32_t jobId, uint32_t level, void *info, uint32_t command)
{
    char file[PATH_MAX + 32];
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    snprintf(file, sizeof file, "%s/jobs/%u", p->dir, jobId);
    if (command != JOB_CONTROL_DELETE || unlink(file) != 0) { errno = ERROR_INVALID_PARAMETER; return 0; }
    snprintf(file, sizeof file, "%s/jobs/%u.user", p->dir, jobId); unlink(file);
    return 1;
}

/* Level 6 only: the version of the printer's driver from the "driver" file. */
int GetPrinterDriverA(PRINTER *p, void *environment, uint32_t level, uint8_t *buf, uint32_t cbBuf, uint32_t *needed)
{
    char file[PATH_MAX];
    unsigned a = 0, b = 0, c = 0, d = 0;
    if (!p || level != 6) { errno = ERROR_INVALID_HANDLE; return 0; }
    path_of(p, "driver", file);
    FILE *f = fopen(file, "r");
    if (f) { if (fscanf(f, "%u.%u.%u.%u", &a, &b, &c, &d) < 1) a = 0; fclose(f); }
    *needed = sizeof(DRIVER_INFO_6);
    if (!buf || cbBuf < *needed) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    DRIVER_INFO_6 *info = (DRIVER_INFO_6 *)buf;
    memset(info, 0, sizeof *info);
    info->cVersion = 3;
    info->dwlDriverVersion = ((uint64_t)a << 48) | ((uint64_t)b << 32) | ((uint64_t)c << 16) | d;
    return 1;
}

int GetPrinterDriver(PRINTER *p, void *environment, uint32_t level, uint8_t *buf, uint32_t cbBuf, uint32_t *needed)
{
    return GetPrinterDriverA(p, environment, level, buf, cbBuf, needed);
}
