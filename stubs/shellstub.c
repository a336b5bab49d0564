/*
 * Stand-in for the Windows shell (shell32.dll and user32.dll), which Linux lacks; the
 * program's App.config maps both names here under Mono. SHGetFileInfo hands back a blank icon,
 * 16x16 for SHGFI_SMALLICON, else 32x32. Under Mono an icon handle is a GDI+ image, so the
 * icon is a bitmap made by libgdiplus, and DestroyIcon disposes it.
 */
#include <stddef.h>

#define SHGFI_SMALLICON 0x1
#define PixelFormat32bppARGB 0x26200A
#define GdiplusNotInitialized 18

typedef struct { unsigned int GdiplusVersion; void *DebugEventCallback; int SuppressBackgroundThread; int SuppressExternalCodecs; } GdiplusStartupInput;

extern int GdiplusStartup(unsigned long *token, const GdiplusStartupInput *input, void *output);
extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap);
extern int GdipDisposeImage(void *image);

/* The first member of SHFILEINFO is the icon handle; nothing else is filled. */
void *SHGetFileInfo(const void *path, unsigned int attributes, void **info, unsigned int size, unsigned int flags)
{
    int side = (flags & SHGFI_SMALLICON) ? 16 : 32;
    void *bitmap = NULL;
    if (GdipCreateBitmapFromScan0(side, side, 0, PixelFormat32bppARGB, NULL, &bitmap) == GdiplusNotInitialized) {
        unsigned long token;
        GdiplusStartupInput input = { 1, NULL, 0, 0 };
        GdiplusStartup(&token, &input, NULL);
        GdipCreateBitmapFromScan0(side, side, 0, PixelFormat32bppARGB, NULL, &bitmap);
    }
    *info = bitmap;
    return (void *)1;
}

int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}
