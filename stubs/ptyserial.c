/* Stand-in for the Arduino's serial line: a pseudo-terminal takes its place.
 * Loaded with LD_PRELOAD into Mono, this library answers ioctl(TIOCMGET) on a
 * terminal that has no modem lines (a pty answers ENOTTY) as "no lines set",
 * so that SerialPort.Open succeeds on it. Every other call goes on unchanged.
 * Build: gcc -shared -fPIC -o stubs/libptyserial.so stubs/ptyserial.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && request == TIOCMGET && isatty(fd)) {
        *(int *)arg = 0;
        return 0;
    }
    return result;
}
