/* Stand-in for OALXServerVD.dll, the device driver the tray program relays to. Each call is
 * written as one line, the function's name and its arguments, to the file named by
 * OALXSERVERVD_LOG (standard output without it), and succeeds (0). */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>

static int record(const char *format, ...)
{
    const char *path = getenv("OALXSERVERVD_LOG");
    FILE *log = path ? fopen(path, "a") : stdout;
    if (log == NULL)
        return -1;
    va_list args;
    va_start(args, format);
    vfprintf(log, format, args);
    va_end(args);
    fputc('\n', log);
    if (path)
        fclose(log);
    else
        fflush(log);
    return 0;
}

int OlysvdInitialize(void) { return record("OlysvdInitialize"); }
int OlysvdTerminate(void) { return record("OlysvdTerminate"); }

int NotifyConnectHidDevice(uint32_t deviceId, uint32_t productId, uint32_t vendorId, uint32_t deviceType)
{
    return record("NotifyConnectHidDevice %u %u %u %u", deviceId, productId, vendorId, deviceType);
}

/* The drive name comes as UTF-16 text; it is written as UTF-8. */
int NotifyConnectDvrDevice(uint32_t deviceId, uint32_t productId, uint32_t vendorId, const uint16_t *driveName)
{
    char name[1024];
    size_t n = 0;
    for (; *driveName && n + 4 < sizeof name; driveName++) {
        uint16_t c = *driveName;
        if (c < 0x80) {
            name[n++] = (char)c;
        } else if (c < 0x800) {
            name[n++] = (char)(0xC0 | c >> 6);
            name[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            name[n++] = (char)(0xE0 | c >> 12);
            name[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            name[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    name[n] = 0;
    return record("NotifyConnectDvrDevice %u %u %u %s", deviceId, productId, vendorId, name);
}

int NotifyDisconnectDevice(uint32_t deviceId) { return record("NotifyDisconnectDevice %u", deviceId); }

int NotifyButtonEvent(uint32_t deviceId, uint32_t buttonType, uint32_t buttonCondition)
{
    return record("NotifyButtonEvent %u %u %u", deviceId, buttonType, buttonCondition);
}
