/* Stand-in for RvRasterDLL.dll, the raster view library (a Windows binary that cannot be had
 * here). Built with gcc into libRvRasterDLL.so, which Mono loads for "RvRasterDLL.dll".
 * It does the real work for the exports the program reaches: BMP files of 8 (grey levels),
 * 24 and 32 bits loaded and saved, a view of image centre, scale and clockwise degree, and a
 * nearest-neighbour paint into a 32-bit canvas. Not done: image processing (its settings dialog
 * is a plain stand-in that changes nothing), other file formats, the other exports.
 * The open and save dialogs take their file from RVRASTER_OPEN_FILE and RVRASTER_SAVE_FILE;
 * unset means the dialog was cancelled. */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

enum { rcFail, rcSuccess, rcUnAuthorized };
enum { maNone, maMoveView };

typedef struct { float X, Y; } TSingleXY;
typedef struct { int CnvW, CnvH; double CenterX, CenterY, Scale, Degree; } TRastView;

static TRastView FView = { 0, 0, 0, 0, 1, 0 };
static float FDownX, FDownY;
static int FMoved;
static void (*FOnProgress)(int);
static void (*FOnSetIntParam)(int);
static uint8_t *FImage, *FColorTable;
static char FFileName[4096];
static int FImgPrcSetting;

void RvRaster_AssignCallBackFunc(void (*cb)(int)) { FOnProgress = cb; }
void DalsaVex_AssignSetIntParamProc(void (*cb)(int)) { FOnSetIntParam = cb; }

int RvRaster_GetDLLInfo(const char **info)
{
    *info = "RvRasterDLL stand-in: BMP 8/24/32-bit load and save, view, nearest-neighbour paint.";
    return rcSuccess;
}

static FILE *open_file(const char *name, const char *mode)
{
    snprintf(FFileName, sizeof FFileName, "%s", name);
    for (char *c = FFileName; *c; c++)
        if (*c == '\\') *c = '/';
    return fopen(FFileName, mode);
}

static uint32_t get32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static void put16(uint8_t *p, uint32_t v) { p[0] = v; p[1] = v >> 8; }
static void put32(uint8_t *p, uint32_t v) { put16(p, v); put16(p + 2, v >> 16); }

int RvRaster_Image_LoadToMemory(const char *fileName, uint8_t **pStart0, int *stride, int *width, int *height,
                                uint8_t *bpp, int *upward, uint8_t **pColorTable)
{
    uint8_t hdr[54];
    if (!fileName) return rcFail;
    FILE *f = open_file(fileName, "rb");
    if (!f) return rcFail;
    if (fread(hdr, 1, 54, f) != 54 || hdr[0] != 'B' || hdr[1] != 'M') { fclose(f); return rcFail; }
    uint32_t offBits = get32(hdr + 10), hdrSize = get32(hdr + 14), compress = get32(hdr + 30), colors = get32(hdr + 46);
    int w = (int)get32(hdr + 18), h = (int)get32(hdr + 22), bits = hdr[28] | hdr[29] << 8;
    int topDown = h < 0;
    if (topDown) h = -h;
    if (w <= 0 || h <= 0 || (bits != 8 && bits != 24 && bits != 32)
        || !(compress == 0 || (compress == 3 && bits == 32))) { fclose(f); return rcFail; }
    int rowBytes = (w * bits / 8 + 3) & ~3;
    uint8_t *img = malloc((size_t)rowBytes * h), *table = NULL;
    if (bits == 8) {
        table = calloc(256, 4);
        if (colors == 0 || colors > 256) colors = 256;
        fseek(f, 14 + hdrSize, SEEK_SET);
        if (fread(table, 4, colors, f) != colors) colors = 0;
    }
    fseek(f, offBits, SEEK_SET);
    int ok = bits != 8 || colors > 0, step = -1;
    if (FOnProgress) FOnProgress(0);
    for (int y = 0; ok && y < h; y++) {
        /* held bottom-up: the file's first row is the bottom one unless the file is top-down */
        ok = fread(img + (size_t)(topDown ? h - 1 - y : y) * rowBytes, 1, rowBytes, f) == (size_t)rowBytes;
        if (FOnProgress && (y + 1) * 10 / h != step) FOnProgress((step = (y + 1) * 10 / h) * 10);
    }
    fclose(f);
    if (!ok) { free(img); free(table); return rcFail; }
    free(FImage); free(FColorTable);
    FImage = img; FColorTable = table;
    *pStart0 = img; *pColorTable = table;
    *stride = rowBytes; *width = w; *height = h; *bpp = (uint8_t)bits; *upward = 1;
    return rcSuccess;
}

int RvRaster_Image_LoadToMemory_Dialog(const char **fileName, uint8_t **pStart0, int *stride, int *width, int *height,
                                       uint8_t *bpp, int *upward, uint8_t **pColorTable)
{
    const char *name = getenv("RVRASTER_OPEN_FILE");
    if (!name) return rcFail;
    int rc = RvRaster_Image_LoadToMemory(name, pStart0, stride, width, height, bpp, upward, pColorTable);
    *fileName = FFileName;
    return rc;
}

int RvRaster_Image_SaveFromMemory_Dialog(const char **fileName, const uint8_t *start0, int *stride, int *width, int *height,
                                         uint8_t bpp, int upward, const uint8_t *colorTable)
{
    const char *name = getenv("RVRASTER_SAVE_FILE");
    int w = *width, h = *height, rowBytes = (w * bpp / 8 + 3) & ~3, tableBytes = bpp == 8 ? 1024 : 0;
    if (!name || !start0 || w <= 0 || h <= 0 || (bpp != 8 && bpp != 24 && bpp != 32)) return rcFail;
    FILE *f = open_file(name, "wb");
    if (!f) return rcFail;
    uint8_t hdr[54] = { 'B', 'M' }, table[1024];
    put32(hdr + 2, 54 + tableBytes + rowBytes * h);
    put32(hdr + 10, 54 + tableBytes);
    put32(hdr + 14, 40);
    put32(hdr + 18, w);
    put32(hdr + 22, h);
    put16(hdr + 26, 1);
    put16(hdr + 28, bpp);
    put32(hdr + 34, rowBytes * h);
    int ok = fwrite(hdr, 1, 54, f) == 54;
    if (bpp == 8) {
        for (int i = 0; i < 1024; i++) table[i] = colorTable ? colorTable[i] : (i % 4 == 3 ? 0 : i / 4);
        ok = ok && fwrite(table, 1, 1024, f) == 1024;
    }
    for (int y = 0; ok && y < h; y++) /* the file is bottom-up */
        ok = fwrite(start0 + (size_t)(upward ? y : h - 1 - y) * *stride, 1, rowBytes, f) == (size_t)rowBytes;
    ok = (fclose(f) == 0) && ok;
    *fileName = FFileName;
    return ok ? rcSuccess : rcFail;
}

/* canvas = canvas centre + R(degree) * (image - view centre) * scale, y downward on both;
 * this is its inverse */
static void canvas_to_image(const TRastView *v, double cx, double cy, double *ix, double *iy)
{
    double r = v->Degree * M_PI / 180, dx = cx - v->CnvW / 2.0, dy = cy - v->CnvH / 2.0;
    *ix = v->CenterX + (dx * cos(r) + dy * sin(r)) / v->Scale;
    *iy = v->CenterY + (-dx * sin(r) + dy * cos(r)) / v->Scale;
}

/* moves the view centre by a canvas distance */
static void shift_view(double dx, double dy)
{
    double ix, iy;
    canvas_to_image(&FView, FView.CnvW / 2.0 + dx, FView.CnvH / 2.0 + dy, &ix, &iy);
    FView.CenterX = ix; FView.CenterY = iy;
}

/* centres an image rectangle and scales it to fit the canvas as rotated */
static int fit_view(double minX, double minY, double maxX, double maxY, int cnvW, int cnvH)
{
    double r = FView.Degree * M_PI / 180, w = maxX - minX, h = maxY - minY;
    if (w <= 0 || h <= 0 || cnvW <= 0 || cnvH <= 0) return rcFail;
    double rw = fabs(cos(r)) * w + fabs(sin(r)) * h, rh = fabs(sin(r)) * w + fabs(cos(r)) * h;
    FView.CnvW = cnvW; FView.CnvH = cnvH;
    FView.CenterX = (minX + maxX) / 2; FView.CenterY = (minY + maxY) / 2;
    FView.Scale = fmin(cnvW / rw, cnvH / rh);
    return rcSuccess;
}

int RvRaster_Paint_UpdateView_Home(int cnvW, int cnvH, int imgW, int imgH) { return fit_view(0, 0, imgW, imgH, cnvW, cnvH); }
int RvRaster_Paint_UpdateView_Zoom(int minX, int minY, int maxX, int maxY, int cnvW, int cnvH) { return fit_view(minX, minY, maxX, maxY, cnvW, cnvH); }
int RvRaster_Paint_UpdateView_ZoomIn(void) { FView.Scale *= 1.5; return rcSuccess; }
int RvRaster_Paint_UpdateView_ZoomOut(void) { FView.Scale /= 1.5; return rcSuccess; }
int RvRaster_Paint_UpdateView_ViewLeft(void) { shift_view(-FView.CnvW / 4.0, 0); return rcSuccess; }
int RvRaster_Paint_UpdateView_ViewRight(void) { shift_view(FView.CnvW / 4.0, 0); return rcSuccess; }
int RvRaster_Paint_UpdateView_ViewUp(void) { shift_view(0, -FView.CnvH / 4.0); return rcSuccess; }
int RvRaster_Paint_UpdateView_ViewDown(void) { shift_view(0, FView.CnvH / 4.0); return rcSuccess; }
int RvRaster_Paint_UpdateView_Degree(float degree) { FView.Degree = degree; return rcSuccess; }
int RvRaster_Paint_UpdateView_ViewAt(float imgX, float imgY) { FView.CenterX = imgX; FView.CenterY = imgY; return rcSuccess; }

int RvRaster_Paint_UpdateView_MouseWheel(float delta)
{
    if (delta > 0) RvRaster_Paint_UpdateView_ZoomIn();
    else if (delta < 0) RvRaster_Paint_UpdateView_ZoomOut();
    return rcSuccess;
}

int RvRaster_Paint_UpdateView_MouseDown(float x, float y) { FDownX = x; FDownY = y; FMoved = 0; return rcSuccess; }

int RvRaster_Paint_UpdateView_MouseMove(float x, float y, int action)
{
    if (action != maMoveView) return rcSuccess;
    shift_view(FDownX - x, FDownY - y); /* the image follows the mouse */
    FDownX = x; FDownY = y; FMoved = 1;
    return rcSuccess;
}

int RvRaster_Paint_UpdateView_MouseUp(float x, float y, void (*render)(void), void *externalMouseUp)
{
    if (FMoved && render) render();
    FMoved = 0;
    return rcSuccess;
}

int RvRaster_Convert_CanvasToImageXY(TSingleXY canvas, TSingleXY *image)
{
    double ix, iy;
    canvas_to_image(&FView, canvas.X, canvas.Y, &ix, &iy);
    image->X = (float)ix; image->Y = (float)iy;
    return rcSuccess;
}

int RvRaster_Get_CurrentView(TRastView **view) { *view = &FView; return rcSuccess; }

int RvRaster_Paint(uint8_t *cnv, int cnvRowBytes, int cnvW, int cnvH, int cnvBpp,
                   const uint8_t *img, int imgRowBytes, int imgW, int imgH, int imgBpp,
                   int cnvUpward, int imgUpward, const TRastView *view, uint8_t alpha)
{
    if (!cnv || !img || cnvBpp != 32 || (imgBpp != 8 && imgBpp != 24 && imgBpp != 32)) return rcFail;
    if (!view) {
        FView.CnvW = cnvW; FView.CnvH = cnvH;
        view = &FView;
    }
    int bytes = imgBpp / 8;
    for (int y = 0; y < cnvH; y++) {
        uint8_t *out = cnv + (size_t)(cnvUpward ? cnvH - 1 - y : y) * cnvRowBytes;
        for (int x = 0; x < cnvW; x++, out += 4) {
            double fx, fy;
            canvas_to_image(view, x + 0.5, y + 0.5, &fx, &fy);
            if (fx < 0 || fy < 0 || fx >= imgW || fy >= imgH) continue;
            int ix = (int)fx, iy = (int)fy;
            const uint8_t *p = img + (size_t)(imgUpward ? imgH - 1 - iy : iy) * imgRowBytes + ix * bytes;
            out[0] = p[0];
            out[1] = bytes == 1 ? p[0] : p[1];
            out[2] = bytes == 1 ? p[0] : p[2];
            out[3] = alpha;
        }
    }
    return rcSuccess;
}

/* plain stand-in of the settings dialog: hands back its settings and changes nothing */
int RvRaster_Dialog_ImageProcess(void **setting, const uint8_t *img, int w, int h, int rowBytes, uint8_t bpp,
                                 int upward, void *render)
{
    *setting = &FImgPrcSetting;
    return rcSuccess;
}
