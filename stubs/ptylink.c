/*
 * Stand-in for a serial cable's modem lines: an LD_PRELOAD library that lets Mono's SerialPort
 * open a pseudo-terminal. SerialPort.Open sets DTR and RTS, and a pty refuses those ioctls with
 * ENOTTY. Here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC on a terminal that refuses them answer
 * as over a null-modem cable (all lines up); every other request goes to the real ioctl.
 *
 * gcc -shared -fPIC -o ptylink.so ptylink.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret, err;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    err = errno;
    if (ret == -1 && (err == ENOTTY || err == EINVAL) && isatty(fd)) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    errno = err;
    return ret;
}
