/* Stand-in for the Windows DestroyIcon (user32.dll), with which appupdatercore frees the icon handle that
   SHGetFileInfo hands it. Under Mono an icon handle is a libgdiplus image (see stubs/shell32), so destroying
   it disposes of that image. */
#include <dlfcn.h>

typedef int (*dispose_image_fn)(void *image);

int DestroyIcon(void *icon)
{
    void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY);
    dispose_image_fn dispose = gdiplus ? (dispose_image_fn)dlsym(gdiplus, "GdipDisposeImage") : 0;
    return icon && dispose && dispose(icon) == 0;
}
