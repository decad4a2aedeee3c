/* Stand-in for the kernel32.dll calls the libraries make: the event calls (CreateEvent, SetEvent,
 * WaitForSingleObject) of the Vector XL receive path, where CANDevice waits with
 * WaitForSingleObject on the notification event that the vxlapi_NET20 stand-in creates and sets,
 * and the performance counter (QueryPerformanceCounter/Frequency) of the microsecond delays of
 * 005's Ftxx2dl and 009's ZQEOL.
 * An event is a Linux eventfd; a wait that finds it set also resets it (auto-reset), as the XL
 * notification does. The counter is CLOCK_MONOTONIC in nanoseconds. */
#include <stdint.h>
#include <poll.h>
#include <time.h>
#include <unistd.h>
#include <sys/eventfd.h>

#define WAIT_OBJECT_0 0
#define WAIT_TIMEOUT 0x102
#define WAIT_FAILED 0xFFFFFFFF

intptr_t CreateEvent(void *attributes, int manualReset, int initialState, const void *name)
{
    int fd = eventfd(initialState ? 1 : 0, EFD_NONBLOCK | EFD_CLOEXEC);
    return fd < 0 ? 0 : fd;
}

int SetEvent(intptr_t handle)
{
    uint64_t one = 1;
    return write((int)handle, &one, sizeof one) == sizeof one;
}

int WaitForSingleObject(intptr_t handle, int timeout)
{
    struct pollfd p = { (int)handle, POLLIN, 0 };
    int r = poll(&p, 1, timeout < 0 ? -1 : timeout);
    if (r < 0)
        return (int)WAIT_FAILED;
    if (r == 0)
        return WAIT_TIMEOUT;
    uint64_t count;
    if (read((int)handle, &count, sizeof count) < 0)
        return (int)WAIT_FAILED;
    return WAIT_OBJECT_0;
}

short QueryPerformanceCounter(int64_t *count)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    *count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

short QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}
