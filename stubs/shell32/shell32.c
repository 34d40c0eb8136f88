/* Stand-in for the Windows shell (shell32.dll) on this machine: the Windows shell is a host that can't be had.
   ShellExecuteEx opens nothing; it reports each request it gets (verb, file, parameters, show) on standard
   error, one line per request, and answers TRUE. */
#include <stdio.h>
#include <stdint.h>

typedef struct {
    int32_t cbSize;
    uint32_t fMask;
    void *hwnd;
    const char *lpVerb;
    const char *lpFile;
    const char *lpParameters;
    const char *lpDirectory;
    int32_t nShow;
    /* the rest of SHELLEXECUTEINFO is not read */
} SHELLEXECUTEINFO;

static const char *text(const char *s) { return s ? s : ""; }

int ShellExecuteEx(SHELLEXECUTEINFO *info)
{
    fprintf(stderr, "ShellExecuteEx verb=%s file=%s parameters=%s show=%d\n",
            text(info->lpVerb), text(info->lpFile), text(info->lpParameters), info->nShow);
    fflush(stderr);
    return 1;
}
