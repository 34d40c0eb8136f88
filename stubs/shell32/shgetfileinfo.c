/* Stand-in for the Windows shell's SHGetFileInfo (shell32.dll), which appupdatercore asks for a program's
   icon (SHGFI_ICON). The shell's icons can't be had here: every file gets a blank icon of the asked size
   (16x16 for SHGFI_SMALLICON, else 32x32). Under Mono an icon handle is a libgdiplus image, so the blank
   icon is a transparent libgdiplus bitmap. */
#include <dlfcn.h>
#include <stddef.h>

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned int dwAttributes;
    /* szDisplayName and szTypeName are left empty */
} SHFILEINFO;

typedef int (*create_bitmap_fn)(int width, int height, int stride, int format, void *scan0, void **bitmap);

void *SHGetFileInfo(const char *path, unsigned int attributes, SHFILEINFO *info, unsigned int size, unsigned int flags)
{
    (void)path; (void)attributes; (void)size;
    if (!info || !(flags & SHGFI_ICON))
        return NULL;
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    create_bitmap_fn create = gdiplus ? (create_bitmap_fn)dlsym(gdiplus, "GdipCreateBitmapFromScan0") : NULL;
    int side = (flags & SHGFI_SMALLICON) ? 16 : 32;
    info->hIcon = NULL;
    if (!create || create(side, side, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &info->hIcon) != 0)
        return NULL;
    return (void *)1;
}
