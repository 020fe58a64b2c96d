/* Stand-in for a serial port's modem-control lines, loaded with LD_PRELOAD. Mono's SerialPort sets
   DTR/RTS while opening a port; on a pseudo-terminal (where the ARC decoder emulator sits) those
   ioctls fail with ENOTTY. Here they succeed: the bits are kept per file descriptor, and CTS, DSR
   and CD read as high. Every other ioctl goes to the real one. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int bits[4096];

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, void *) = 0;
    if (!real)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 4096 &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        int *p = (int *)arg;
        if (req == TIOCMGET)
            *p = bits[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        else if (req == TIOCMSET)
            bits[fd] = *p;
        else if (req == TIOCMBIS)
            bits[fd] |= *p;
        else
            bits[fd] &= ~*p;
        errno = 0;
        return 0;
    }
    return r;
}
