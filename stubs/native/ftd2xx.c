/* Stand-in for the FTDI D2XX driver ftd2xx.dll with the station's FTDI USB CAN box behind it, as
 * 009's ZQEOL drives it, and an ECU on that CAN bus answering from the reply table named by the
 * environment variable EOL_ECU_TABLE (see ecu.h).
 * Box protocol (11-byte commands written with FT_Write):
 *   setup  [type 45/46/48/49, send id LSB first x4, receive id LSB first x4, rate code, 0]
 *   frame  [43 or 4D, 01, 0B, d0..d7]        a CAN frame to the ECU on the send id
 *   poll   [52, 43] (2 bytes)                the next FT_Read of 11 bytes gets [index, 01, 0B,
 *                                            d0..d7] of the next frame from the ECU, or 11 zeros */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include "ecu.h"

enum { FT_OK = 0, FT_INVALID_HANDLE = 1, FT_DEVICE_NOT_FOUND = 2, FT_INVALID_PARAMETER = 6, FT_INVALID_BAUD_RATE = 7 };

typedef struct {
    ecu *e;
    uint32_t sendid;
    int ext;
    uint8_t index;
    uint8_t pending[64];
    int npending;
} box;

int FT_Open(int device, void **handle)
{
    if (device != 0 || !handle)
        return FT_DEVICE_NOT_FOUND;
    box *b = calloc(1, sizeof(box));
    b->e = ecu_open();
    b->sendid = 0x18DA00F1;
    b->ext = 1;
    b->index = 0x43;
    *handle = b;
    return FT_OK;
}

static box *valid(void *handle)
{
    return handle && handle != (void *)(intptr_t)-1 ? (box *)handle : NULL;
}

int FT_Close(void *handle)
{
    box *b = valid(handle);
    if (!b)
        return FT_INVALID_HANDLE;
    ecu_close(b->e);
    free(b);
    return FT_OK;
}

int FT_Write(void *handle, const uint8_t *buf, int count, int *written)
{
    box *b = valid(handle);
    if (!b)
        return FT_INVALID_HANDLE;
    if (!buf || count < 0)
        return FT_INVALID_PARAMETER;
    if (count >= 11 && (buf[0] == 0x43 || buf[0] == 0x4D) && buf[1] == 0x01 && buf[2] == 0x0B) {
        b->index = buf[0];
        ecu_can_in(b->e, b->sendid, b->ext, buf + 3, 8);
    } else if (count >= 11 && (buf[0] == 0x45 || buf[0] == 0x46 || buf[0] == 0x48 || buf[0] == 0x49)) {
        b->sendid = buf[1] | buf[2] << 8 | buf[3] << 16 | (uint32_t)buf[4] << 24;
        b->ext = buf[0] == 0x48 || buf[0] == 0x49;
    } else if (count >= 2 && buf[0] == 0x52 && buf[1] == 0x43) {
        uint32_t id;
        int ext;
        memset(b->pending, 0, 11);
        if (ecu_can_out(b->e, &id, &ext, b->pending + 3)) {
            b->pending[0] = b->index;
            b->pending[1] = 0x01;
            b->pending[2] = 0x0B;
        }
        b->npending = 11;
    }
    if (written)
        *written = count;
    return FT_OK;
}

int FT_Read(void *handle, uint8_t *buf, int count, int *read)
{
    box *b = valid(handle);
    if (!b)
        return FT_INVALID_HANDLE;
    int n = count < b->npending ? count : b->npending;
    if (n > 0) {
        memcpy(buf, b->pending, n);
        memmove(b->pending, b->pending + n, b->npending - n);
        b->npending -= n;
    }
    if (read)
        *read = n;
    return FT_OK;
}

/* The box is the one FTDI device here: serial number "FT000001", description "USB CAN box".
 * Flags as D2XX: FT_LIST_NUMBER_ONLY puts the count in *arg1; FT_LIST_BY_INDEX with
 * FT_OPEN_BY_SERIAL_NUMBER/DESCRIPTION copies device (intptr_t)arg1's text into arg2;
 * FT_LIST_ALL with either copies each device's text into the buffers of the array arg1 and the
 * count into *arg2. Anything else: FT_INVALID_PARAMETER. */
#define FT_LIST_NUMBER_ONLY 0x80000000u
#define FT_LIST_BY_INDEX 0x40000000u
#define FT_LIST_ALL 0x20000000u
#define FT_OPEN_BY_SERIAL_NUMBER 1u
#define FT_OPEN_BY_DESCRIPTION 2u

int FT_ListDevices(void *arg1, void *arg2, uint32_t flags)
{
    const char *text = (flags & FT_OPEN_BY_DESCRIPTION) ? "USB CAN box" : "FT000001";
    int by = (flags & (FT_OPEN_BY_SERIAL_NUMBER | FT_OPEN_BY_DESCRIPTION)) != 0;
    if (flags == FT_LIST_NUMBER_ONLY) {
        if (!arg1)
            return FT_INVALID_PARAMETER;
        *(uint32_t *)arg1 = 1;
        return FT_OK;
    }
    if ((flags & FT_LIST_BY_INDEX) && by) {
        if (!arg2)
            return FT_INVALID_PARAMETER;
        if ((intptr_t)arg1 != 0)
            return FT_DEVICE_NOT_FOUND;
        strcpy((char *)arg2, text);
        return FT_OK;
    }
    if ((flags & FT_LIST_ALL) && by) {
        char **buffers = (char **)arg1;
        if (!buffers || !arg2 || !buffers[0])
            return FT_INVALID_PARAMETER;
        strcpy(buffers[0], text);
        *(uint32_t *)arg2 = 1;
        return FT_OK;
    }
    return FT_INVALID_PARAMETER;
}

int FT_SetBaudRate(void *handle, uint32_t baud)
{
    if (!valid(handle))
        return FT_INVALID_HANDLE;
    if (baud == 0)
        return FT_INVALID_BAUD_RATE;
    return FT_OK;
}

/* word length 7 or 8; stop bits 0 (one) or 2 (two); parity 0 none .. 4 space */
int FT_SetDataCharacteristics(void *handle, uint8_t word_length, uint8_t stop_bits, uint8_t parity)
{
    if (!valid(handle))
        return FT_INVALID_HANDLE;
    if ((word_length != 7 && word_length != 8) || (stop_bits != 0 && stop_bits != 2) || parity > 4)
        return FT_INVALID_PARAMETER;
    return FT_OK;
}

int FT_SetTimeouts(void *handle, uint32_t read_timeout, uint32_t write_timeout)
{
    if (!valid(handle))
        return FT_INVALID_HANDLE;
    return FT_OK;
}
