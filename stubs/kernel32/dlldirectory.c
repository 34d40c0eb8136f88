/*
 * Stand-in for the Windows host's kernel32 DLL-directory calls (SetDllDirectoryW,
 * SetDefaultDllDirectories), which meldanix.DLLSearchPathRestriction makes at each program's start.
 * There is no Windows loader here: the calls check their arguments as kernel32 does and keep the
 * setting, which changes nothing about how this machine loads libraries.
 */
#include <stdint.h>

#define LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR    0x00000100u
#define LOAD_LIBRARY_SEARCH_APPLICATION_DIR 0x00000200u
#define LOAD_LIBRARY_SEARCH_USER_DIRS       0x00000400u
#define LOAD_LIBRARY_SEARCH_SYSTEM32        0x00000800u
#define LOAD_LIBRARY_SEARCH_DEFAULT_DIRS    0x00001000u

static uint32_t default_dll_directories = 0;
static int dll_directory_set = 0;

int SetDllDirectoryW(const uint16_t *path)
{
    dll_directory_set = path != 0;
    return 1;
}

int SetDefaultDllDirectories(uint32_t flags)
{
    const uint32_t known = LOAD_LIBRARY_SEARCH_DLL_LOAD_DIR | LOAD_LIBRARY_SEARCH_APPLICATION_DIR
        | LOAD_LIBRARY_SEARCH_USER_DIRS | LOAD_LIBRARY_SEARCH_SYSTEM32 | LOAD_LIBRARY_SEARCH_DEFAULT_DIRS;
    if (flags == 0 || (flags & ~known) != 0)
        return 0; /* ERROR_INVALID_PARAMETER */
    default_dll_directories = flags;
    return 1;
}
