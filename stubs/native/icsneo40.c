/* Stand-in for the Intrepid Control Systems neoVI driver icsneo40.dll with one neoVI and an ECU
 * on its CAN network answering from the reply table named by EOL_ECU_TABLE (see ecu.h).
 * Transmitted frames come back from icsneoGetMessages with SPY_STATUS_TX_MSG, followed by the
 * ECU's answers. Calls return 1 on success, 0 on failure. The message layout is the one
 * CALTEZA.icsSpyMessage declares. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "ecu.h"

#define SPY_STATUS_TX_MSG 0x02
#define SPY_STATUS_XTD_FRAME 0x04
#define MAX_GET 1000

typedef struct { int32_t DeviceType, Handle, NumberOfClients, SerialNumber, MaxAllowedClients; } NeoDevice;

typedef struct {
    int32_t StatusBitField;
    int32_t TimeHardware;
    int32_t ArbIDOrHeader;
    uint8_t NumberBytesData;
    uint8_t Data[8];
} icsSpyMessage;

typedef struct {
    ecu *e;
    int open;
    struct timespec start;
    icsSpyMessage *q;
    int qn, qcap;
} neovi;

static neovi dev;

static int32_t micros(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (int32_t)((now.tv_sec - dev.start.tv_sec) * 1000000 + (now.tv_nsec - dev.start.tv_nsec) / 1000);
}

static void queue(const icsSpyMessage *m)
{
    if (dev.qn == dev.qcap) {
        dev.qcap = dev.qcap ? 2 * dev.qcap : 256;
        dev.q = realloc(dev.q, dev.qcap * sizeof(icsSpyMessage));
    }
    dev.q[dev.qn] = *m;
    dev.q[dev.qn].TimeHardware = micros();
    dev.qn++;
}

int icsneoFindNeoDevices(int types, NeoDevice *found, int *count)
{
    if (!found || !count || *count < 1)
        return 0;
    memset(found, 0, sizeof *found);
    found->DeviceType = 1;
    found->Handle = 1;
    found->NumberOfClients = dev.open;
    found->SerialNumber = 10001;
    found->MaxAllowedClients = 1;
    *count = 1;
    return 1;
}

int icsneoOpenNeoDevice(NeoDevice *device, int *handle, uint8_t *networkIds, int configRead, int syncToPc)
{
    if (!device || device->Handle != 1 || dev.open)
        return 0;
    dev.e = ecu_open();
    dev.open = 1;
    dev.qn = 0;
    clock_gettime(CLOCK_MONOTONIC, &dev.start);
    *handle = 1;
    return 1;
}

int icsneoSetBitRate(int handle, int bitrate, int network)
{
    if (handle != 1 || !dev.open || bitrate <= 0)
        return 0;
    return 1;
}

int icsneoTxMessages(int handle, icsSpyMessage *msgs, int network, int count)
{
    if (handle != 1 || !dev.open)
        return 0;
    for (int i = 0; i < count; i++) {
        icsSpyMessage echo = msgs[i];
        echo.StatusBitField |= SPY_STATUS_TX_MSG;
        queue(&echo);
        int ext = (msgs[i].StatusBitField & SPY_STATUS_XTD_FRAME) != 0;
        ecu_can_in(dev.e, (uint32_t)msgs[i].ArbIDOrHeader, ext, msgs[i].Data, msgs[i].NumberBytesData);
        icsSpyMessage reply;
        uint32_t id;
        while (memset(&reply, 0, sizeof reply), ecu_can_out(dev.e, &id, &ext, reply.Data)) {
            reply.ArbIDOrHeader = (int32_t)id;
            reply.StatusBitField = ext ? SPY_STATUS_XTD_FRAME : 0;
            reply.NumberBytesData = 8;
            queue(&reply);
        }
    }
    return 1;
}

int icsneoGetMessages(int handle, icsSpyMessage *msgs, int *count, int *errors)
{
    if (handle != 1 || !dev.open)
        return 0;
    int n = dev.qn < MAX_GET ? dev.qn : MAX_GET;
    memcpy(msgs, dev.q, n * sizeof(icsSpyMessage));
    memmove(dev.q, dev.q + n, (dev.qn - n) * sizeof(icsSpyMessage));
    dev.qn -= n;
    *count = n;
    if (errors)
        *errors = 0;
    return 1;
}

int icsneoGetTimeStampForMsg(int handle, icsSpyMessage *msg, double *seconds)
{
    if (handle != 1 || !dev.open)
        return 0;
    *seconds = msg->TimeHardware / 1e6;
    return 1;
}

int icsneoClosePort(int handle, int *errors)
{
    if (handle != 1 || !dev.open)
        return 0;
    ecu_close(dev.e);
    dev.e = NULL;
    dev.open = 0;
    dev.qn = 0;
    if (errors)
        *errors = 0;
    return 1;
}
