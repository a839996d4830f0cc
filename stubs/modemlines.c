/*
 * Stand-in for the fiscal printer's modem lines (DTR, RTS, CTS, DSR, CD) on the virtual serial line.
 * The printer stand-in is a pseudo-terminal (see printer.sh), and a pseudo-terminal has no modem
 * lines: it answers TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC with ENOTTY, and Mono's SerialPort.Open
 * then throws "Inappropriate ioctl for device" as it sets DTR and RTS. Loaded with LD_PRELOAD, this
 * library lets those four requests succeed on a terminal that refuses them, keeping the lines' state
 * in memory; every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc, err, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    err = errno;
    if (rc == 0 || (err != ENOTTY && err != EINVAL) || !isatty(fd)) {
        errno = err;
        return rc;
    }
    bits = (int *)arg;
    switch (request) {
    case TIOCMGET: *bits = lines; break;
    case TIOCMSET: lines = *bits; break;
    case TIOCMBIS: lines |= *bits; break;
    case TIOCMBIC: lines &= ~*bits; break;
    default: return rc;
    }
    errno = 0;
    return 0;
}
