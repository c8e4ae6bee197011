/* Stand-in for PrintSystem.dll, the inkjet plotter's device library (LoadDll.cs). No machine is
 * attached: it answers "online and free", calls the auto-IP callback, and records what the program
 * sends. When the environment variable PRINTSYSTEM_OUT names a folder, it appends one line per call
 * (entry name and arguments) to PRINTSYSTEM_OUT/PrintSystem.log - status queries only when their
 * answer changes - and writes each page's raster as page_NNNN.pgm (mono: ink black) or
 * page_NNNN.ppm (colour). Built as libPrintSystem.so next to the program. */
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef void (*SetIPFun)(const char *ip);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int printType, headNum = 1, paused;
/* current page: width bytes per line, line count, planes (1 mono or 3 colour) */
static int pageWidth, pageLines, pagePlanes, linesReceived, maxLine = -1, pageNo;
static unsigned char *page;
static int limitDays, limitMetres;
static long limitSince;
static double printedMm;
static void limitsFile(const char *mode);

/* opens PRINTSYSTEM_OUT/name; NULL when the variable is not set */
static FILE *openOut(const char *name, const char *mode)
{
    const char *dir = getenv("PRINTSYSTEM_OUT");
    char path[4096];
    if (!dir || !*dir)
        return NULL;
    snprintf(path, sizeof path, "%s/%s", dir, name);
    return fopen(path, mode);
}

static void logv(const char *fmt, va_list ap)
{
    FILE *f = openOut("PrintSystem.log", "a");
    if (!f)
        return;
    vfprintf(f, fmt, ap);
    fputc('\n', f);
    fclose(f);
}

/* caller holds the lock */
static void loglocked(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    logv(fmt, ap);
    va_end(ap);
}

static void logcall(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    pthread_mutex_lock(&lock);
    logv(fmt, ap);
    pthread_mutex_unlock(&lock);
    va_end(ap);
}

/* status query: logged when the answer differs from the last one logged for this slot */
static int query(int slot, const char *name, int value)
{
    static int last[16];
    static int seen[16];
    if (!seen[slot] || last[slot] != value)
    {
        seen[slot] = 1;
        last[slot] = value;
        logcall("%s -> %d", name, value);
    }
    return value;
}

/* writes the lines received so far; caller holds the lock */
static void writePage(void)
{
    char name[64];
    FILE *f;
    int lines = maxLine + 1, x, y;
    if (!page)
        return;
    pageNo++;
    if (lines > 0)
    {
        snprintf(name, sizeof name, "page_%04d.%s", pageNo, pagePlanes == 1 ? "pgm" : "ppm");
        if ((f = openOut(name, "wb")))
        {
            fprintf(f, "P%d\n%d %d\n255\n", pagePlanes == 1 ? 5 : 6, pageWidth, lines);
            for (y = 0; y < lines; y++)
                for (x = 0; x < pageWidth; x++)
                {
                    unsigned char *p = page + ((size_t)y * pageWidth + x) * pagePlanes;
                    if (pagePlanes == 1)
                        fputc(p[0] ? 0 : 255, f);
                    else
                        fwrite(p, 1, 3, f);
                }
            fclose(f);
        }
        loglocked("page %d written: %dx%d, %d lines received", pageNo, pageWidth, lines, linesReceived);
    }
    free(page);
    page = NULL;
}

static void pageLine(const unsigned char *r, const unsigned char *g, const unsigned char *b, int line, int isLast)
{
    int x, planes = g ? 3 : 1;
    pthread_mutex_lock(&lock);
    if (page && pagePlanes != planes && maxLine < 0)
    {
        pagePlanes = planes;
        page = realloc(page, (size_t)pageWidth * pageLines * planes);
        memset(page, planes == 1 ? 0 : 255, (size_t)pageWidth * pageLines * planes);
    }
    if (page && line >= 0 && line < pageLines)
    {
        unsigned char *p = page + (size_t)line * pageWidth * pagePlanes;
        for (x = 0; x < pageWidth; x++)
        {
            if (pagePlanes == 1)
                p[x] = r[x];
            else
            {
                p[3 * x] = r[x];
                p[3 * x + 1] = g[x];
                p[3 * x + 2] = b[x];
            }
        }
        if (line > maxLine)
            maxLine = line;
    }
    linesReceived++;
    printedMm += 25.4 / (printType == 1 ? 180 : printType == 2 ? 120 : 300);
    if (isLast)
    {
        writePage();
        if (limitMetres > 0)
            limitsFile("w");
    }
    pthread_mutex_unlock(&lock);
}

/* ---- connection ---- */
void Print_Init(void)
{
    logcall("Print_Init");
    limitsFile("r");
}
void Print_Release(void) { logcall("Print_Release"); }

void Print_SetAutoIP(int type, const char *ip, SetIPFun cb)
{
    const char *found = ip && *ip ? ip : "127.0.0.1";
    logcall("Print_SetAutoIP %d %s", type, ip ? ip : "");
    if (cb)
        cb(found);
}

/* reads PrintType and HeadNum from the settings file, for the pass count */
static int xmlInt(const char *text, const char *tag, int def)
{
    const char *p = strstr(text, tag);
    return p ? atoi(p + strlen(tag)) : def;
}

void Print_LoadFile(const char *path)
{
    FILE *f = fopen(path, "rb");
    logcall("Print_LoadFile %s", path);
    if (f)
    {
        static char text[1 << 20];
        size_t n = fread(text, 1, sizeof text - 1, f);
        text[n] = 0;
        fclose(f);
        printType = xmlInt(text, "<PrintType>", 0);
        headNum = xmlInt(text, "<HeadNum>", 1);
    }
}

void Print_SendFileName(const char *path) { logcall("Print_SendFileName %s", path); }
int Print_GetFile(void) { logcall("Print_GetFile"); return 0; }
void Print_StartPrint(const char *name) { logcall("Print_StartPrint %s", name); }

/* ---- status ---- */
int Print_GetMachineStatus(void) { return query(0, "Print_GetMachineStatus", 1); }
int Print_GetDeviceEnabled(void) { return query(1, "Print_GetDeviceEnabled", 0); }
int Print_GetPrintStatus(void) { return query(2, "Print_GetPrintStatus", 0); }
/* Print limits (Print_SendEncryInfo): days since they were set and metres printed since then; 0 = no
 * limit. Kept in PRINTSYSTEM_OUT/limits.txt, as a machine keeps them over restarts. Past a limit the
 * machine is locked (Print_GetJiaMiStatus 1). */
static void limitsFile(const char *mode)
{
    FILE *f = openOut("limits.txt", mode);
    if (!f)
        return;
    if (*mode == 'r')
    {
        if (fscanf(f, "%d %d %ld %lf", &limitDays, &limitMetres, &limitSince, &printedMm) != 4)
            limitDays = limitMetres = 0;
    }
    else
        fprintf(f, "%d %d %ld %f\n", limitDays, limitMetres, limitSince, printedMm);
    fclose(f);
}

void Print_SendEncryInfo(int days, int length)
{
    logcall("Print_SendEncryInfo %d %d", days, length);
    limitDays = days;
    limitMetres = length;
    limitSince = (long)time(NULL);
    printedMm = 0;
    limitsFile("w");
}

int Print_GetJiaMiStatus(void)
{
    int locked = (limitDays > 0 && time(NULL) - limitSince >= limitDays * 86400L) || (limitMetres > 0 && printedMm >= limitMetres * 1000.0);
    return query(3, "Print_GetJiaMiStatus", locked);
}
int Print_GetRasterPos(void) { return query(4, "Print_GetRasterPos", 0); }

/* passes finished: lines received over the lines one pass prints (per print type, times the heads for type 0) */
int Print_GetCurPrintPass(void)
{
    static const int perPass[] = { 150, 180, 128, 308 };
    int lpp = perPass[printType >= 0 && printType < 4 ? printType : 0] * (printType == 0 && headNum > 0 ? headNum : 1);
    return query(5, "Print_GetCurPrintPass", linesReceived / lpp);
}

/* ---- page data ---- */
void Print_StartPrintInfo(int width, int lines)
{
    pthread_mutex_lock(&lock);
    loglocked("Print_StartPrintInfo %d %d", width, lines);
    free(page);
    pageWidth = width > 0 ? width : 0;
    pageLines = lines > 0 ? lines : 0;
    pagePlanes = 1;
    page = calloc((size_t)pageWidth * pageLines + 1, 1);
    linesReceived = 0;
    maxLine = -1;
    pthread_mutex_unlock(&lock);
}

void Print_OneLineDataInput(uint64_t data, int line, int isLast)
{
    if (isLast)
        logcall("Print_OneLineDataInput line %d last", line);
    pageLine((const unsigned char *)(uintptr_t)data, NULL, NULL, line, isLast);
}

void Print_OneLineDataInputColor(uint64_t r, uint64_t g, uint64_t b, int line, int isLast)
{
    if (isLast)
        logcall("Print_OneLineDataInputColor line %d last", line);
    pageLine((const unsigned char *)(uintptr_t)r, (const unsigned char *)(uintptr_t)g, (const unsigned char *)(uintptr_t)b, line, isLast);
}

void Print_StopPrint(void)
{
    pthread_mutex_lock(&lock);
    loglocked("Print_StopPrint");
    writePage();
    pthread_mutex_unlock(&lock);
}

void Print_PausePrint(void)
{
    paused = !paused;
    logcall("Print_PausePrint %s", paused ? "paused" : "resumed");
}

/* ---- commands ---- */
int Print_SendCodeMessage(const char *msg) { logcall("Print_SendCodeMessage %s", msg); return 0; }
void Print_MoZhanUp(int v) { logcall("Print_MoZhanUp %d", v); }
void Print_MoZhanDown(void) { logcall("Print_MoZhanDown"); }
void Print_XiFeng(int v) { logcall("Print_XiFeng %d", v); }
void Print_XiMo(int v) { logcall("Print_XiMo %d", v); }
void Print_PaperMotorMove(int cmd) { logcall("Print_PaperMotorMove %d", cmd); }
void Print_AutoCaiZhi(void) { logcall("Print_AutoCaiZhi"); }
void Print_HeadStatusCheck(int head) { logcall("Print_HeadStatusCheck %d", head); }
void Print_HeadStatusClear(int head) { logcall("Print_HeadStatusClear %d", head); }
void Print_StableTest(void) { logcall("Print_StableTest"); }
void Print_InkUpDown(int v) { logcall("Print_InkUpDown %d", v); }
void Print_HeadFlashSpray(int head) { logcall("Print_HeadFlashSpray %d", head); }
void Print_HeadInkDraw(int head) { logcall("Print_HeadInkDraw %d", head); }
void Print_HeadMove(int type, int pos) { logcall("Print_HeadMove %d %d", type, pos); }
void Print_PaperMove(int pos) { logcall("Print_PaperMove %d", pos); }
void Print_InkMove(int type, int pos) { logcall("Print_InkMove %d %d", type, pos); }
void Print_HMotorMove(int pos) { logcall("Print_HMotorMove %d", pos); }
void Print_VMotorMove(int pos) { logcall("Print_VMotorMove %d", pos); }
void Print_HHeadPosCheck(int head) { logcall("Print_HHeadPosCheck %d", head); }
void Print_VHeadPosCheck(int head) { logcall("Print_VHeadPosCheck %d", head); }
void Print_HeadDobulePrintCheck(int speed, int head) { logcall("Print_HeadDobulePrintCheck %d %d", speed, head); }
void Print_HeadMovepaperCheck(int speed, int head, int pos) { logcall("Print_HeadMovepaperCheck %d %d %d", speed, head, pos); }
void Print_HeadTestFunction(int *data, int n) { logcall("Print_HeadTestFunction %d %d", n, n > 0 && data ? data[0] : 0); }
void Print_HeadChannelCheck(int speed, int head, int value) { logcall("Print_HeadChannelCheck %d %d %d", speed, head, value); }
void Print_VHeadDisCheck12(int type) { logcall("Print_VHeadDisCheck12 %d", type); }
void Print_HHeadDisCheck12(int type) { logcall("Print_HHeadDisCheck12 %d", type); }
void Print_HHeadDisPrecisionCheck12(int type, int speed, int err) { logcall("Print_HHeadDisPrecisionCheck12 %d %d %d", type, speed, err); }
void Print_SendmessagetoLinux(void) { logcall("Print_SendmessagetoLinux"); }
void Print_SendWangDuanmessagetoLinux(const char *net) { logcall("Print_SendWangDuanmessagetoLinux %s", net); }
void Print_SendHandmessagetoLinux(const char *ip) { logcall("Print_SendHandmessagetoLinux %s", ip); }
/* no machine password is known to the stand-in: it refuses */
int Print_CheckMachinePassword(const char *pw) { logcall("Print_CheckMachinePassword"); return 0; }

/* ---- SHX font of HPGL labels: no glyph strokes (labels are drawn empty), non-zero metrics ---- */
void Print_GetSmallShaChar(int code) { logcall("Print_GetSmallShaChar %d", code); }
void Print_GetBigShaChar(int code) { logcall("Print_GetBigShaChar %d", code); }
int Print_GetBigShaCharInt(const char *s) { logcall("Print_GetBigShaCharInt %s", s); return 0; }
int Print_GetWidth(void) { return 10; }
int Print_GetAbove(void) { return 8; }
int Print_GetBelow(void) { return 2; }
void Print_GetPTHeadPosition(void) {}
void Print_GetTYPEHeadPosition(void) {}
int Print_GetTYPECount(void) { return 0; }
void Print_GetTYPENext(int *x, int *y) { *x = 0; *y = 0; }
void Print_GetPTNext(int *x, int *y) { *x = 0; *y = 0; }
