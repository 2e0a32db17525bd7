/* Stand-in for a serial-port foot pedal (011 FootHIDDeviceSerialRTSCTS), preloaded with
 * LD_PRELOAD. Pseudo-terminals have no modem lines, so where a terminal refuses the modem-line
 * ioctls this answers them: it keeps the lines the program sets and reports CTS raised while
 * RTS is set and the pedal is pressed (the pedal's switch loops RTS back to CTS). The pedal is
 * pressed while the file named by SERIALPEDAL_FILE holds "1". Every other ioctl, and any real
 * serial port, passes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines;

static int pressed(void)
{
    const char *path = getenv("SERIALPEDAL_FILE");
    FILE *state = path ? fopen(path, "r") : NULL;
    int down = state != NULL && fgetc(state) == '1';
    if (state)
        fclose(state);
    return down;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    static int (*real)(int, unsigned long, void *);
    if (real == NULL)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    int *bits = arg;
    if (result != -1 || errno != ENOTTY || !isatty(fd))
        return result;
    switch (request) {
    case TIOCMGET: *bits = lines | ((lines & TIOCM_RTS) && pressed() ? TIOCM_CTS : 0); return 0;
    case TIOCMSET: lines = *bits; return 0;
    case TIOCMBIS: lines |= *bits; return 0;
    case TIOCMBIC: lines &= ~*bits; return 0;
    default: return result;
    }
}
