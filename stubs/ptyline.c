/*
 * Stand-in for the modem lines of a real serial port, preloaded (LD_PRELOAD) into Mono by
 * stubs/start. Mono's SerialPort reads and sets the modem lines with TIOCMGET and TIOCMSET, which
 * the meter stand-in's pseudo-terminal does not have. Where such a call fails with ENOTTY, this
 * answers as a serial port would, keeping the line bits that were set.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && fd >= 0 && fd < 1024) {
        if (request == TIOCMGET) {
            *(int *)arg = lines[fd];
            return 0;
        }
        if (request == TIOCMSET) {
            lines[fd] = *(int *)arg;
            return 0;
        }
    }
    return result;
}
