/* Stand-in helper for the serial device stand-in (nmea-device.sh); not part of the program.
 * LD_PRELOAD library: Mono's SerialPort sets DTR/RTS when it opens a port, which a pseudo-terminal
 * refuses with ENOTTY. This ioctl wrapper turns ENOTTY from the modem-line requests
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC into success and passes everything else to the real ioctl.
 * Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
