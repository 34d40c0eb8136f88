/* Stand-in for the Windows kernel32 process error mode (GetErrorMode / SetErrorMode), which
   appupdatercommon.native.kernel32.NativeMethods calls around drive access. It keeps the mode per process. */
static unsigned int error_mode;

unsigned int GetErrorMode(void) { return error_mode; }

unsigned int SetErrorMode(unsigned int mode)
{
    unsigned int previous = error_mode;
    error_mode = mode;
    return previous;
}
