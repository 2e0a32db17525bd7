/* Shared by the virtual channel stand-ins (wfapi.c, wtsapi32.c): the client's side of the
 * channel is a feed file, one button code per line, named by an environment variable. Each poll
 * takes the next line; past the end the client answers 0 (no button), and lines appended later
 * are read on the next polls. */
#ifndef CHANNEL_FEED_H
#define CHANNEL_FEED_H
#include <stdio.h>
#include <stdlib.h>

static FILE *feed_open(const char *variable)
{
    const char *path = getenv(variable);
    return path ? fopen(path, "r") : NULL;   /* errno tells why it failed */
}

static int feed_next_code(FILE *feed)
{
    char line[64];
    if (fgets(line, sizeof line, feed) == NULL) {
        clearerr(feed);
        return 0;
    }
    return atoi(line);
}
#endif
