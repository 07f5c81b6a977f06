/*
 * Stand-in for the host side of PartsTrimOut.api: the PDF viewer and its native plug-in (page
 * rendering, finding the crop marks on a page, cutting pages) are not rebuilt. A "document" is a
 * text file of lines "page W H" (media box 0 0 W H, in points) and
 * "part P TL TT TR TB BL BT BR BB" (zero-based page, trim box and bleed box as left top right
 * bottom). Exports write a one-page PDF whose MediaBox is the part's box. Strings come in and go
 * out as UTF-16; the returned ones are malloc'ed for the caller to free.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct { float l, t, r, b; } Box;
typedef struct { int page; Box trim, bleed; } Part;
typedef struct {
    uint16_t *wpath;
    char path[4096];
    float (*pages)[2];
    int npages;
    Part *parts;
    int nparts;
    int curpage;
} Doc;

static Doc *active;

static uint16_t *widen(const char *s)
{
    size_t n = strlen(s);
    uint16_t *w = malloc((n + 1) * sizeof(uint16_t));
    for (size_t i = 0; i <= n; i++)
        w[i] = (unsigned char)s[i];
    return w;
}

static uint16_t *wdup(const uint16_t *w)
{
    size_t n = 1;
    while (w[n - 1])
        n++;
    return memcpy(malloc(n * sizeof(uint16_t)), w, n * sizeof(uint16_t));
}

/* UTF-16 to UTF-8, for the file system */
static void to_utf8(const uint16_t *w, char *out, size_t size)
{
    size_t o = 0;
    for (; *w && o + 5 < size; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c < 0x80) {
            out[o++] = c;
        } else if (c < 0x800) {
            out[o++] = 0xC0 | c >> 6;
            out[o++] = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            out[o++] = 0xE0 | c >> 12;
            out[o++] = 0x80 | (c >> 6 & 0x3F);
            out[o++] = 0x80 | (c & 0x3F);
        } else {
            out[o++] = 0xF0 | c >> 18;
            out[o++] = 0x80 | (c >> 12 & 0x3F);
            out[o++] = 0x80 | (c >> 6 & 0x3F);
            out[o++] = 0x80 | (c & 0x3F);
        }
    }
    out[o] = 0;
}

static void read_doc(Doc *d)
{
    char word[16];
    FILE *f = fopen(d->path, "r");
    d->npages = d->nparts = 0;
    if (!f)
        return;
    while (fscanf(f, "%15s", word) == 1) {
        if (!strcmp(word, "page")) {
            d->pages = realloc(d->pages, (d->npages + 1) * sizeof(*d->pages));
            fscanf(f, "%f %f", &d->pages[d->npages][0], &d->pages[d->npages][1]);
            d->npages++;
        } else if (!strcmp(word, "part")) {
            Part *p;
            d->parts = realloc(d->parts, (d->nparts + 1) * sizeof(Part));
            p = &d->parts[d->nparts++];
            fscanf(f, "%d %f %f %f %f %f %f %f %f", &p->page, &p->trim.l, &p->trim.t, &p->trim.r,
                   &p->trim.b, &p->bleed.l, &p->bleed.t, &p->bleed.r, &p->bleed.b);
        }
    }
    fclose(f);
}

Doc *StubOpenDoc(const uint16_t *path)
{
    Doc *d = calloc(1, sizeof(Doc));
    d->wpath = wdup(path);
    to_utf8(path, d->path, sizeof(d->path));
    read_doc(d);
    active = d;
    return d;
}

int StubGetPageNum(Doc *d) { return d->curpage; }

Doc *AcroGetActiveDoc(void) { return active; }

uint16_t *AcroGetPDFPath(Doc *d) { return wdup(d->wpath); }

void AcroViewRedraw(Doc *d)
{
    printf("redraw %s page %d\n", d->path, d->curpage + 1);
    fflush(stdout);
}

void AcroViewRedrawAll(void)
{
    printf("redraw all\n");
    fflush(stdout);
}

void UpdateTomboInfo(Doc *d) { read_doc(d); }

static int put_box(char *s, const char *name, Box b)
{
    return sprintf(s, "<%s><left>%g</left><top>%g</top><right>%g</right><bottom>%g</bottom></%s>",
                   name, b.l, b.t, b.r, b.b, name);
}

uint16_t *GetTomboInfo(Doc *d)
{
    char *s = malloc(64 + d->nparts * 512);
    int n = sprintf(s, "<PartsInfo><PartsDataList>");
    uint16_t *w;
    for (int i = 0; i < d->nparts; i++) {
        n += sprintf(s + n, "<PartsData><ID>%d</ID><Page>%d</Page>", i, d->parts[i].page);
        n += put_box(s + n, "TrimBox", d->parts[i].trim);
        n += put_box(s + n, "BleedBox", d->parts[i].bleed);
        n += sprintf(s + n, "</PartsData>");
    }
    sprintf(s + n, "</PartsDataList></PartsInfo>");
    w = widen(s);
    free(s);
    return w;
}

uint16_t *GetUnitString(double v)
{
    char s[64];
    snprintf(s, sizeof(s), "%.2f mm", v * 25.4 / 72.0);
    return widen(s);
}

void AcroViewSetPageNum(Doc *d, int32_t page) { d->curpage = page; }

void AcroPageGetMediaBox(Doc *d, int32_t page, float *l, float *t, float *r, float *b)
{
    *l = *t = *r = *b = 0;
    if (page >= 0 && page < d->npages) {
        *t = d->pages[page][1];
        *r = d->pages[page][0];
    }
}

static int write_pdf(Box m, const uint16_t *wpath)
{
    char path[4096];
    long off[4];
    FILE *f;
    to_utf8(wpath, path, sizeof(path));
    f = fopen(path, "wb");
    if (!f)
        return 0;
    fprintf(f, "%%PDF-1.4\n");
    off[1] = ftell(f);
    fprintf(f, "1 0 obj\n<< /Type /Catalog /Pages 2 0 R >>\nendobj\n");
    off[2] = ftell(f);
    fprintf(f, "2 0 obj\n<< /Type /Pages /Kids [3 0 R] /Count 1 >>\nendobj\n");
    off[3] = ftell(f);
    fprintf(f, "3 0 obj\n<< /Type /Page /Parent 2 0 R /MediaBox [%g %g %g %g] >>\nendobj\n",
            m.l, m.b, m.r, m.t);
    off[0] = ftell(f);
    fprintf(f, "xref\n0 4\n0000000000 65535 f \n");
    for (int i = 1; i < 4; i++)
        fprintf(f, "%010ld 00000 n \n", off[i]);
    fprintf(f, "trailer\n<< /Size 4 /Root 1 0 R >>\nstartxref\n%ld\n%%%%EOF\n", off[0]);
    return fclose(f) == 0;
}

int AcroOutTrimArea(Doc *d, int32_t index, const uint16_t *path)
{
    return index >= 0 && index < d->nparts && write_pdf(d->parts[index].trim, path);
}

int AcroOutBleedArea(Doc *d, int32_t index, const uint16_t *path)
{
    return index >= 0 && index < d->nparts && write_pdf(d->parts[index].bleed, path);
}
