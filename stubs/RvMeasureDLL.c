/* Stand-in for RvMeasureDLL.dll, the measurement engine (a Windows binary that cannot be had
 * here). Built with gcc into libRvMeasureDLL.so, which Mono loads for "RvMeasureDLL.dll".
 * Plain stand-in: the measurements are defined in the vendor's own dialog, which is not rebuilt,
 * so it keeps the image it is given and holds no measurements. Names and formula results come
 * back empty, the overlay paint draws nothing, the settings dialog returns rcSuccess. The report
 * and CAD save dialogs take their file from RVMEASURE_REPORT_FILE and RVMEASURE_CAD_FILE (unset:
 * cancelled) and write the empty report there. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

enum { rcFail, rcSuccess, rcUnAuthorized };
enum { vtUnknown, vtGerber274X };

static const uint8_t *FImage;
static int FImgW, FImgH, FImgRowBytes, FImgBpp;
static char FFileName[4096];

int RvMeasure_GetDLLInfo(const char **info)
{
    *info = "RvMeasureDLL stand-in: keeps the image, holds no measurements.";
    return rcSuccess;
}

int RvMeasure_Set_MeasureImage(const uint8_t *start0, int w, int h, int rowBytes, uint8_t bpp, int upward,
                               const uint8_t *colorTable, int reset)
{
    if (!start0) return rcFail;
    FImage = start0; FImgW = w; FImgH = h; FImgRowBytes = rowBytes; FImgBpp = bpp;
    return rcSuccess;
}

int RvMeasure_Paint_MeasureObjects(uint8_t *cnv, int rowBytes, int w, int h, int bpp, int upward, uint8_t alpha,
                                   int solidMask, const void *view)
{
    return rcSuccess;
}

int RvMeasure_Dialog_Setting(const uint8_t *img, int w, int h, int rowBytes, uint8_t bpp, int upward, void *render)
{
    return rcSuccess;
}

int RvMeasure_Clear_MeasureData_MeasureValue(void) { return rcSuccess; }

static int names(const char **list, int *count) { *list = ""; *count = 0; return rcSuccess; }
int RvMeasure_Get_AllMeasureDataNames(const char **list, int *count) { return names(list, count); }
int RvMeasure_Get_AllMeasureFormulaNames(const char **list, int *count) { return names(list, count); }

int RvMeasure_Measure_MeasureFormulaID(int formulaId, const char **results, int *count, void *res, void *shift, void *rot)
{
    return names(results, count);
}

static int save(const char *setting, const char *content, const char **fileName)
{
    const char *name = getenv(setting);
    if (!name) return rcFail;
    snprintf(FFileName, sizeof FFileName, "%s", name);
    for (char *c = FFileName; *c; c++)
        if (*c == '\\') *c = '/';
    FILE *f = fopen(FFileName, "w");
    if (!f) return rcFail;
    int ok = fputs(content, f) >= 0;
    ok = (fclose(f) == 0) && ok;
    *fileName = FFileName;
    return ok ? rcSuccess : rcFail;
}

int RvMeasure_Measure_Save_MeasureReport_Dialog(const char **fileName, int fileType)
{
    return save("RVMEASURE_REPORT_FILE", "", fileName);
}

int RvMeasure_Measure_Save_AllMeasureData_CAD_Dialog(const char **fileName, int *fileType)
{
    *fileType = vtGerber274X;
    return save("RVMEASURE_CAD_FILE", "%FSLAX26Y26*%\n%MOMM*%\nM02*\n", fileName);
}
