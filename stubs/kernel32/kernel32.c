/* Stand-in for the console functions of the Windows system library kernel32 that the plug-in
 * runner (174_PrideZaPluginRunner, Kernel32Native) calls, built as a shared library for Linux.
 * A Linux process has no Windows console to attach to or create: AttachConsole answers that the
 * parent has none (ERROR_INVALID_HANDLE), AllocConsole fails (ERROR_ACCESS_DENIED), FreeConsole
 * has nothing to free; SetConsoleCtrlHandler takes the handler and never calls it (no console
 * control events; the runner stops on the host's Stop message or when the plug-in ends). */
#include <errno.h>

#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6

int AttachConsole(int processId)
{
    (void)processId;
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

int AllocConsole(void)
{
    errno = ERROR_ACCESS_DENIED;
    return 0;
}

int FreeConsole(void)
{
    return 1;
}

int SetConsoleCtrlHandler(void *handler, int add)
{
    (void)handler;
    (void)add;
    return 1;
}
