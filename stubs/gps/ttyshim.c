/* Stands in for the modem control lines of a GPS receiver's serial port: LD_PRELOAD shim over ioctl.
 * A pseudo-terminal refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (ENOTTY), which makes Mono's
 * SerialPort.Open fail. On a tty that refuses them, this answers them instead: the DTR/RTS bits set
 * by the program are kept, and DCD, DSR and CTS read as present. Every other call passes through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int out_lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc, err, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    err = errno;
    if (rc == 0 || (err != ENOTTY && err != EINVAL) || !isatty(fd)) {
        errno = err;
        return rc;
    }
    bits = arg;
    switch (request) {
    case TIOCMGET: *bits = out_lines | TIOCM_CAR | TIOCM_DSR | TIOCM_CTS; return 0;
    case TIOCMSET: out_lines = *bits & (TIOCM_DTR | TIOCM_RTS); return 0;
    case TIOCMBIS: out_lines |= *bits & (TIOCM_DTR | TIOCM_RTS); return 0;
    case TIOCMBIC: out_lines &= ~*bits; return 0;
    }
    errno = err;
    return rc;
}
