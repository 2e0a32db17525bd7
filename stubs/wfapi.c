/* Stand-in for wfapi.dll, the ICA host's virtual channel API (WFVirtualChannel*), as
 * Obrotro.Cps.Wfapi calls it. The client's side answers each request packet (Signature,
 * PacketLength, Content) with the same Signature and PacketLength and the next code of the feed
 * named by WFAPI_FEED in Content. Without that variable the channel does not open. */
#include <errno.h>
#include <stdint.h>
#include <string.h>
#include "channel_feed.h"

typedef struct {
    FILE *feed;
    uint8_t request[6];
} channel;

void *WFVirtualChannelOpen(void *server, int sessionId, const char *name)
{
    FILE *feed = feed_open("WFAPI_FEED");
    if (feed == NULL) {
        if (errno == 0)
            errno = ENOENT;
        return NULL;
    }
    channel *c = calloc(1, sizeof *c);
    c->feed = feed;
    return c;
}

int WFVirtualChannelClose(channel *c)
{
    fclose(c->feed);
    free(c);
    return 1;
}

/* Client data: the 52-byte VelvodorComHeader, MaximumDataSize 6 at 48, client version 1 at 50.
 * The caller frees the block. */
int WFVirtualChannelQuery(channel *c, int queryType, void **buffer, int *bytesRead)
{
    if (queryType != 0) {
        errno = EINVAL;
        return 0;
    }
    uint8_t *data = calloc(1, 52);
    uint16_t maximumDataSize = 6, version = 1;
    memcpy(data + 48, &maximumDataSize, 2);
    memcpy(data + 50, &version, 2);
    *buffer = data;
    *bytesRead = 52;
    return 1;
}

int WFVirtualChannelWrite(channel *c, const uint8_t *buffer, int size, int *bytesWritten)
{
    memcpy(c->request, buffer, size < 6 ? size : 6);
    *bytesWritten = size;
    return 1;
}

int WFVirtualChannelRead(channel *c, int timeout, uint8_t *buffer, int size, int *bytesRead)
{
    if (size < 6) {
        errno = ENOBUFS;
        return 0;
    }
    uint16_t code = (uint16_t)feed_next_code(c->feed);
    memcpy(buffer, c->request, 4);
    memcpy(buffer + 4, &code, 2);
    *bytesRead = 6;
    return 1;
}
