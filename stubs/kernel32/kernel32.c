/* Stand-in for the two kernel32.dll entries PLTAnalysisClass uses to test whether a file is held
 * by another process (_lopen / CloseHandle). Mono reaches it through the dllmap in
 * PrintManagerWinForms.exe.config; built as libkernel32.so next to the program. */
#include <fcntl.h>
#include <stdint.h>
#include <unistd.h>

/* Opens the file read/write; -1 (HFILE_ERROR) when it cannot be opened. */
intptr_t _lopen(const char *path, int mode)
{
    (void)mode;
    return open(path, O_RDWR);
}

int CloseHandle(intptr_t h)
{
    if (h >= 0)
        close((int)h);
    return 1;
}
