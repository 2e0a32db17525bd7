/* Shared by the audio device stand-ins (winmm.c, ole32.c): the capture devices are named by
 * WINMM_CAPTURE_DEVICES, ';'-separated. */
#ifndef CAPTURE_DEVICES_H
#define CAPTURE_DEVICES_H
#include <stdlib.h>
#include <string.h>

static int capture_count(void)
{
    const char *names = getenv("WINMM_CAPTURE_DEVICES");
    if (names == NULL || *names == 0)
        return 0;
    int n = 1;
    for (; *names; names++)
        n += *names == ';';
    return n;
}

/* The name of capture device index, at most size - 1 bytes. */
static void capture_name(int index, char *name, int size)
{
    const char *names = getenv("WINMM_CAPTURE_DEVICES");
    for (; index > 0 && names; index--) {
        names = strchr(names, ';');
        if (names) names++;
    }
    int n = 0;
    for (; names && names[n] && names[n] != ';' && n < size - 1; n++)
        name[n] = names[n];
    name[n] = 0;
}
#endif
