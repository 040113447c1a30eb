/*
 * Stand-in for the modem lines of the gauge's USB serial port (a device): a pseudo-terminal has
 * none, so Mono's SerialPort fails to set DTR/RTS on it. Loaded with LD_PRELOAD, this library
 * answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on a pseudo-terminal as a USB CDC port does: CTS,
 * DSR and carrier are always up, DTR and RTS keep what was last set (up after opening). Every
 * other ioctl, and every ioctl on anything else, goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o libmodemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

/* DTR and RTS of each pseudo-terminal, by its minor number; 0 means not yet set (both up). */
static int lines[4096];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    struct stat st;
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) /* Unix98 pty slaves */
    {
        int *state = &lines[minor(st.st_rdev) % 4096];
        if (*state == 0)
            *state = TIOCM_DTR | TIOCM_RTS | 0x40000000;
        int bits = *(int *)arg & (TIOCM_DTR | TIOCM_RTS);
        if (request == TIOCMGET)
            *(int *)arg = (*state & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        else if (request == TIOCMSET)
            *state = bits | 0x40000000;
        else if (request == TIOCMBIS)
            *state |= bits;
        else
            *state &= ~bits;
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
