/*
 * Stand-in for the Windows printer device context calls of gdi32.dll (CreateDCW, StartDocW,
 * StartPage, GetDeviceCaps, StretchDIBits, EndPage, EndDoc, DeleteDC), used under Mono where no
 * Windows spooler exists. Every printer is one plain device: a 4 x 6 inch page at 300 dpi.
 * Each finished page is written as a 24-bit BMP file to $GDI32_STUB_DIR (default
 * /tmp/gdi32-stub), named <printer>_<document>_<page>.bmp.
 * MelnoLia.dll.config maps "gdi32" to this library for the MelnoLia assembly only.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define HORZRES 8
#define VERTRES 10
#define LOGPIXELSX 88
#define LOGPIXELSY 90
#define STUB_DPI 300
#define STUB_WIDTH (4 * STUB_DPI)
#define STUB_HEIGHT (6 * STUB_DPI)

typedef struct {
    char printer[256];
    char document[256];
    int page;
    int in_document;
    int in_page;
    uint8_t *pixels; /* top-down rows of BGR, STUB_WIDTH * 3 bytes each */
} StubDC;

typedef struct {
    int32_t cbSize;
    const uint16_t *lpszDocName;
    const uint16_t *lpszOutput;
    const uint16_t *lpszDatatype;
    uint32_t fwType;
} DOCINFOW;

typedef struct {
    uint32_t biSize;
    int32_t biWidth;
    int32_t biHeight;
    uint16_t biPlanes;
    uint16_t biBitCount;
    uint32_t biCompression;
    uint32_t biSizeImage;
    int32_t biXPelsPerMeter;
    int32_t biYPelsPerMeter;
    uint32_t biClrUsed;
    uint32_t biClrImportant;
} BITMAPINFOHEADER;

/* UTF-16 to a file-name-safe ASCII string */
static void copy_name(char *dst, size_t size, const uint16_t *src)
{
    size_t i = 0;
    for (; src && src[i] && i + 1 < size; i++) {
        uint16_t c = src[i];
        dst[i] = (c < 128 && c != '/' && c != '\\' && c > ' ') ? (char)c : '_';
    }
    dst[i] = 0;
}

void *CreateDCW(const uint16_t *driver, const uint16_t *device, const uint16_t *output, const void *devmode)
{
    if (!device || !device[0])
        return NULL;
    StubDC *dc = calloc(1, sizeof(StubDC));
    copy_name(dc->printer, sizeof dc->printer, device);
    return dc;
}

int StartDocW(void *hdc, const DOCINFOW *info)
{
    StubDC *dc = hdc;
    if (!dc || dc->in_document)
        return -1;
    copy_name(dc->document, sizeof dc->document, info ? info->lpszDocName : NULL);
    dc->in_document = 1;
    dc->page = 0;
    return 1;
}

int StartPage(void *hdc)
{
    StubDC *dc = hdc;
    if (!dc || !dc->in_document || dc->in_page)
        return -1;
    dc->pixels = malloc((size_t)STUB_WIDTH * STUB_HEIGHT * 3);
    memset(dc->pixels, 0xFF, (size_t)STUB_WIDTH * STUB_HEIGHT * 3);
    dc->in_page = 1;
    dc->page++;
    return 1;
}

int GetDeviceCaps(void *hdc, int index)
{
    switch (index) {
    case HORZRES: return STUB_WIDTH;
    case VERTRES: return STUB_HEIGHT;
    case LOGPIXELSX:
    case LOGPIXELSY: return STUB_DPI;
    default: return 0;
    }
}

/* Scales a 24-bit DIB onto the page, nearest pixel; the raster operation is always a copy. */
int StretchDIBits(void *hdc, int xDest, int yDest, int destWidth, int destHeight, int xSrc, int ySrc,
                  int srcWidth, int srcHeight, const uint8_t *bits, const BITMAPINFOHEADER *bmi,
                  unsigned int usage, uint32_t rop)
{
    StubDC *dc = hdc;
    if (!dc || !dc->in_page || !bits || !bmi || bmi->biBitCount != 24 || destWidth <= 0 || destHeight <= 0)
        return 0;
    int width = bmi->biWidth, height = bmi->biHeight < 0 ? -bmi->biHeight : bmi->biHeight;
    int stride = (width * 3 + 3) & ~3;
    for (int y = 0; y < destHeight; y++) {
        int py = yDest + y;
        if (py < 0 || py >= STUB_HEIGHT) continue;
        int sy = ySrc + (int)((int64_t)y * srcHeight / destHeight);
        if (sy < 0 || sy >= height) continue;
        const uint8_t *row = bits + (size_t)(bmi->biHeight < 0 ? sy : height - 1 - sy) * stride;
        for (int x = 0; x < destWidth; x++) {
            int px = xDest + x;
            if (px < 0 || px >= STUB_WIDTH) continue;
            int sx = xSrc + (int)((int64_t)x * srcWidth / destWidth);
            if (sx < 0 || sx >= width) continue;
            memcpy(dc->pixels + ((size_t)py * STUB_WIDTH + px) * 3, row + (size_t)sx * 3, 3);
        }
    }
    return destHeight;
}

static void put32(FILE *f, uint32_t v) { fwrite(&v, 4, 1, f); }
static void put16(FILE *f, uint16_t v) { fwrite(&v, 2, 1, f); }

int EndPage(void *hdc)
{
    StubDC *dc = hdc;
    if (!dc || !dc->in_page)
        return -1;
    const char *dir = getenv("GDI32_STUB_DIR");
    if (!dir || !dir[0])
        dir = "/tmp/gdi32-stub";
    mkdir(dir, 0777);
    char path[1024];
    snprintf(path, sizeof path, "%s/%s_%s_%d.bmp", dir, dc->printer, dc->document, dc->page);
    FILE *f = fopen(path, "wb");
    int ok = f != NULL;
    if (f) {
        uint32_t stride = STUB_WIDTH * 3, size = stride * STUB_HEIGHT;
        fwrite("BM", 1, 2, f);
        put32(f, 54 + size); put32(f, 0); put32(f, 54);
        put32(f, 40); put32(f, STUB_WIDTH); put32(f, (uint32_t)-STUB_HEIGHT);
        put16(f, 1); put16(f, 24); put32(f, 0); put32(f, size);
        put32(f, STUB_DPI * 10000 / 254); put32(f, STUB_DPI * 10000 / 254); put32(f, 0); put32(f, 0);
        fwrite(dc->pixels, 1, size, f);
        fclose(f);
    }
    free(dc->pixels);
    dc->pixels = NULL;
    dc->in_page = 0;
    return ok ? 1 : -1;
}

int EndDoc(void *hdc)
{
    StubDC *dc = hdc;
    if (!dc || !dc->in_document)
        return -1;
    if (dc->in_page)
        EndPage(dc);
    dc->in_document = 0;
    return 1;
}

int DeleteDC(void *hdc)
{
    StubDC *dc = hdc;
    if (!dc)
        return 0;
    free(dc->pixels);
    free(dc);
    return 1;
}
