/*
 * Stand-in for kernel32's WaitForSingleObject, which XLDriver.XL_WaitForSingleObject imports from kernel32.dll.
 * The handle is the one the driver stand-in (vxlapi.c) gives from xlSetNotification: a file descriptor that is
 * readable while the port's receive queue holds events, or once its next timer or measurement event is due.
 * A handle that is not open fails the wait.
 */
#include <poll.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 258
#define WAIT_FAILED (-1)

int WaitForSingleObject(int handle, int timeout)
{
    struct pollfd fd = { .fd = handle, .events = POLLIN };
    int ready = poll(&fd, 1, timeout);
    return ready == 0 ? WAIT_TIMEOUT : ready > 0 && !(fd.revents & POLLNVAL) ? WAIT_OBJECT_0 : WAIT_FAILED;
}
