/* Stands in for user32.dll's RegisterDeviceNotification. No device broadcasts exist under X11,
   so the registration is only recorded; the handle returned is that record. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct {
    void *recipient;
    uint32_t flags;
    unsigned char filter[];   /* copy of the DEV_BROADCAST_* filter, dbcc_size bytes */
} notification;

void *RegisterDeviceNotificationA(void *recipient, const void *filter, uint32_t flags)
{
    uint32_t size;
    notification *n;
    if (!recipient || !filter)
        return NULL;
    memcpy(&size, filter, sizeof size);   /* dbcc_size, the filter's first field */
    if (size < 3 * sizeof(uint32_t))
        return NULL;
    n = malloc(sizeof *n + size);
    if (!n)
        return NULL;
    n->recipient = recipient;
    n->flags = flags;
    memcpy(n->filter, filter, size);
    return n;
}
