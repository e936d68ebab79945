/*
 * Stand-in helper, not part of the program: loaded with LD_PRELOAD for the program and its tests
 * so that Mono's SerialPort can open the pseudo-terminal behind which stubs/start-module.sh puts
 * the radio module stand-in. Mono sets DTR/RTS on Open with TIOCMGET/TIOCMSET, which a pty refuses
 * ("Inappropriate ioctl for device"); on a pty exactly those two calls succeed here, TIOCMGET
 * reporting no line set. Every other call goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!next_ioctl)
        next_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = next_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET)) {
        const char *name = ttyname(fd);
        if (name && strncmp(name, "/dev/pts/", 9) == 0) {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            result = 0;
        }
    }
    return result;
}
