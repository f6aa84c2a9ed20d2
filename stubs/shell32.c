/*
 * Stand-in for shell32.dll's SHGetFileInfo, for running the launcher under mono on Linux, where
 * no shell32.dll exists. The shell's icons are not rebuilt: whatever the path, the call sets
 * hIcon (the first field of SHFILEINFO) to a new 16 x 16 libgdiplus bitmap of one plain colour,
 * which mono's Icon.FromHandle accepts, and returns non-zero. Built as libshell32.so by
 * src/Launcher.csproj, linked with libgdiplus.
 */
#include <stdint.h>

#define PIXEL_FORMAT_32BPP_ARGB 0x0026200A
#define ICON_SIZE 16
#define ICON_COLOUR 0xFF808080u

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format,
                                     unsigned char *scan0, void **bitmap);
extern int GdipBitmapSetPixel(void *bitmap, int x, int y, uint32_t argb);

intptr_t SHGetFileInfo(const char *path, uint32_t attributes, void **info, uint32_t infoSize,
                       uint32_t flags)
{
    void *bitmap = 0;
    int x, y;
    (void)path; (void)attributes; (void)infoSize; (void)flags;
    if (GdipCreateBitmapFromScan0(ICON_SIZE, ICON_SIZE, 0, PIXEL_FORMAT_32BPP_ARGB, 0, &bitmap) != 0)
        return 0;
    for (y = 0; y < ICON_SIZE; y++)
        for (x = 0; x < ICON_SIZE; x++)
            GdipBitmapSetPixel(bitmap, x, y, ICON_COLOUR);
    *info = bitmap;
    return 1;
}
