/*
 * Stand-in for the modem control lines of a serial port, for the widget stand-in's
 * pseudo-terminal. Mono 6.8 opens a serial port by setting DTR and RTS with the
 * TIOCMGET/TIOCMSET family of ioctls, which a pseudo-terminal refuses with ENOTTY.
 * Preloaded (LD_PRELOAD), this answers TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC,
 * where the descriptor refuses them, as a serial line without modem lines would
 * (TIOCMGET gives 0), and passes every other call through.
 *
 * Build: gcc -shared -fPIC -o ptymodem.so ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return result;
}
