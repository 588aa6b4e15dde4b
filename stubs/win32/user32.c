/* Stands in for user32.dll's RegisterDeviceNotification and UnregisterDeviceNotification, and for the device broadcasts behind it:
   the first registration starts a watch on the stand-in instrument of stubs/DirectShowLib, which
   counts as plugged in while both files named by STANDIN_CAMERA_IMAGE and STANDIN_SENSOR_PCM (read
   then) exist. When that changes, every registered window gets WM_DEVICECHANGE, posted the way
   Mono's Windows Forms takes a message from outside: an X ClientMessage of type
   _SWF_PostMessageAtom to the window whose id is the hwnd. The handle returned is the record. */
#include <X11/Xlib.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define WM_DEVICECHANGE 537
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004

typedef struct notification {
    void *recipient;
    uint32_t flags;
    struct notification *next;
    unsigned char filter[];   /* copy of the DEV_BROADCAST_* filter, dbcc_size bytes */
} notification;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static notification *registered;
static char *watched[2];

static int plugged_in(void)
{
    struct stat st;
    int i;
    for (i = 0; i < 2; i++)
        if (!watched[i] || !*watched[i] || stat(watched[i], &st) != 0)
            return 0;
    return 1;
}

static void *watch(void *unused)
{
    Display *display = XOpenDisplay(NULL);
    Atom post;
    int was = plugged_in(), now;
    notification *n;
    XEvent e;
    if (!display)
        return NULL;
    post = XInternAtom(display, "_SWF_PostMessageAtom", False);
    for (;; was = now) {
        usleep(500000);
        if ((now = plugged_in()) == was)
            continue;
        pthread_mutex_lock(&lock);
        for (n = registered; n; n = n->next) {
            memset(&e, 0, sizeof e);
            e.xclient.type = ClientMessage;
            e.xclient.window = (Window)n->recipient;
            e.xclient.message_type = post;
            e.xclient.format = 32;
            e.xclient.data.l[0] = (long)n->recipient;
            e.xclient.data.l[1] = WM_DEVICECHANGE;
            e.xclient.data.l[2] = now ? DBT_DEVICEARRIVAL : DBT_DEVICEREMOVECOMPLETE;
            XSendEvent(display, (Window)n->recipient, False, 0, &e);
        }
        pthread_mutex_unlock(&lock);
        XFlush(display);
    }
}

void *RegisterDeviceNotificationA(void *recipient, const void *filter, uint32_t flags)
{
    uint32_t size;
    notification *n;
    pthread_t watcher;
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
    pthread_mutex_lock(&lock);
    if (!registered) {
        watched[0] = getenv("STANDIN_CAMERA_IMAGE") ? strdup(getenv("STANDIN_CAMERA_IMAGE")) : NULL;
        watched[1] = getenv("STANDIN_SENSOR_PCM") ? strdup(getenv("STANDIN_SENSOR_PCM")) : NULL;
        if (pthread_create(&watcher, NULL, watch, NULL) == 0)
            pthread_detach(watcher);
    }
    n->next = registered;
    registered = n;
    pthread_mutex_unlock(&lock);
    return n;
}

/* Takes a record of RegisterDeviceNotificationA off the list; nonzero when it was there. */
int UnregisterDeviceNotification(void *handle)
{
    notification **p;
    int found = 0;
    pthread_mutex_lock(&lock);
    for (p = &registered; *p; p = &(*p)->next)
        if (*p == handle) {
            *p = ((notification *)handle)->next;
            free(handle);
            found = 1;
            break;
        }
    pthread_mutex_unlock(&lock);
    return found;
}
