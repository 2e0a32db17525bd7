/* Stand-in for wtsapi32.dll's virtual channel functions (the RDP channel), as the tray program
 * calls them. The client answers each one-byte request with the next code of the feed named by
 * WTSAPI32_FEED, as a 32-bit little-endian integer. Without that variable the channel does not
 * open. One channel at a time, read afresh from the feed on each open; its handle is 1. */
#include <errno.h>
#include <stdint.h>
#include <string.h>
#include "channel_feed.h"

static FILE *feed;

void *WTSVirtualChannelOpen(void *server, int sessionId, const char *name)
{
    if (feed != NULL)
        fclose(feed);
    feed = feed_open("WTSAPI32_FEED");
    if (feed == NULL && errno == 0)
        errno = ENOENT;
    return feed ? (void *)1 : NULL;
}

int WTSVirtualChannelWrite(void *handle, const uint8_t *buffer, int length, int *bytesWritten)
{
    *bytesWritten = length;
    return feed != NULL;
}

int WTSVirtualChannelRead(void *handle, int timeout, uint8_t *buffer, int size, int *bytesRead)
{
    if (feed == NULL || size < 4)
        return 0;
    int32_t code = feed_next_code(feed);
    memcpy(buffer, &code, 4);
    *bytesRead = 4;
    return 1;
}
