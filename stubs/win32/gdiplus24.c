/* Stands in for Windows GDI+'s handling of 24-bit pixels handed over in memory:
   GdipCreateBitmapFromScan0 with PixelFormat24bppRGB, which System.Drawing calls for
   new Bitmap(width, height, stride, Format24bppRgb, scan0) (DeviceHelper.getImage on a camera
   frame). libgdiplus keeps 24-bit bitmaps as 32-bit internally and reads such rows as 4 bytes a
   pixel; here the rows are copied into a 24-bit bitmap libgdiplus owns. Loaded with LD_PRELOAD.
   Mono looks libgdiplus's functions up in the handle dlopen gave it, so dlopen of libgdiplus
   loads it into the global scope and hands back the process's handle, where this library's
   GdipCreateBitmapFromScan0 comes first. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>
#include <string.h>

#define PixelFormat24bppRGB 0x00021808
#define ImageLockModeWrite 2

typedef struct { int X, Y, Width, Height; } GpRect;

/* GDI+'s BitmapData; libgdiplus keeps further fields after these. */
typedef struct {
    unsigned int Width, Height;
    int Stride;
    int PixelFormat;
    void *Scan0;
    size_t Reserved;
    unsigned char more[256];
} GpBitmapData;

typedef int (*create_fn)(int, int, int, int, unsigned char *, void **);
typedef int (*lock_fn)(void *, GpRect *, int, int, GpBitmapData *);
typedef int (*unlock_fn)(void *, GpBitmapData *);
typedef int (*dispose_fn)(void *);

static void *(*real_dlopen)(const char *, int);

static void *next_dlopen(const char *file, int mode)
{
    if (!real_dlopen)
        real_dlopen = (void *(*)(const char *, int))dlsym(RTLD_NEXT, "dlopen");
    return real_dlopen(file, mode);
}

void *dlopen(const char *file, int mode)
{
    const char *base = file ? strrchr(file, '/') : NULL;
    base = base ? base + 1 : file;
    if (!base || strncmp(base, "libgdiplus.so", 13) != 0)
        return next_dlopen(file, mode);
    if (!next_dlopen(file, mode | RTLD_GLOBAL))
        return NULL;
    return next_dlopen(NULL, mode);
}

static void *gdiplus(const char *name)
{
    void *lib = next_dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_NOLOAD);
    return lib ? dlsym(lib, name) : NULL;
}

int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, void **bitmap)
{
    create_fn create = (create_fn)gdiplus("GdipCreateBitmapFromScan0");
    lock_fn lock = (lock_fn)gdiplus("GdipBitmapLockBits");
    unlock_fn unlock = (unlock_fn)gdiplus("GdipBitmapUnlockBits");
    dispose_fn dispose = (dispose_fn)gdiplus("GdipDisposeImage");
    GpRect rect = { 0, 0, width, height };
    GpBitmapData data;
    int status, y;

    if (format != PixelFormat24bppRGB || scan0 == NULL || width <= 0 || height <= 0)
        return create(width, height, stride, format, scan0, bitmap);

    status = create(width, height, 0, format, NULL, bitmap);
    if (status != 0)
        return status;
    memset(&data, 0, sizeof data);
    status = lock(*bitmap, &rect, ImageLockModeWrite, format, &data);
    if (status != 0) {
        dispose(*bitmap);
        *bitmap = NULL;
        return status;
    }
    for (y = 0; y < height; y++)
        memcpy((unsigned char *)data.Scan0 + (ptrdiff_t)y * data.Stride, scan0 + (ptrdiff_t)y * stride, (size_t)width * 3);
    return unlock(*bitmap, &data);
}
