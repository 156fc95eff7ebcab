/* Stand-in for RenroTia.dll, the AOI engine (a Windows binary that cannot be had here). Built
 * with gcc into libRenroTia.so, which Mono loads for "RenroTia.dll". Plain stand-in of the
 * vendor's settings dialog, the one export the program reaches: it returns rcSuccess. */
#include <stdint.h>

enum { rcFail, rcSuccess, rcUnAuthorized };

int DalsaVex_Dialog_Setting(const uint8_t *img, int w, int h, int rowBytes, uint8_t bpp, int upward, void *render)
{
    return rcSuccess;
}
