/* Stand-in for the viaCAN adapter driver viaCAN_Velmefen.dll (CAN and K-line) with an ECU on each
 * line answering from the reply table named by EOL_ECU_TABLE (see ecu.h). Calls return 0 on
 * success.
 * CAN: Can_Write sends a frame (bit 31 of the id marks a 29-bit id); Can_Read returns up to three
 * received frames, each data word big-endian (bytes 0..3 and 4..7).
 * K-line: a request is [length][payload][sum], or the KWP2000 form [80|length, target, source,
 * payload, sum] that StartKlineDiagnostic sends; replies come back in the form of the request,
 * the KWP2000 form with target and source swapped. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "ecu.h"

enum { OK = 0, NOT_INIT = 1, BUS_CLOSED = 2, BAD_PARAM = 3, NO_DATA = 4 };

typedef struct { uint32_t id, stamp; uint8_t len, d[8]; } msg;

static int inited, busopen, listening;
static ecu *can, *kline;
static msg *rxq;
static int rxn, rxcap;
static int kwpform;
static uint8_t ktarget, ksource;

static uint32_t stamp(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

uint32_t Init_Device(void)
{
    if (!can) can = ecu_open();
    if (!kline) kline = ecu_open();
    inited = 1;
    return OK;
}

uint32_t InitCommunicationToDevice(void) { return inited ? OK : NOT_INIT; }

uint32_t ResetviaCan(void)
{
    if (!inited) return NOT_INIT;
    rxn = 0;
    return OK;
}

uint32_t OpenCanBus(uint16_t rate, uint8_t btr0, uint8_t btr1)
{
    if (!inited) return NOT_INIT;
    if (rate == 0) return BAD_PARAM;
    busopen = 1;
    return OK;
}

uint32_t StartCanListenning(void)
{
    if (!busopen) return BUS_CLOSED;
    listening = 1;
    return OK;
}

uint32_t StopCanListenning(void)
{
    if (!busopen) return BUS_CLOSED;
    listening = 0;
    return OK;
}

uint32_t CloseCanBus(void)
{
    if (!busopen) return BUS_CLOSED;
    busopen = 0;
    rxn = 0;
    return OK;
}

void Close_Device(void)
{
    ecu_close(can);
    ecu_close(kline);
    can = kline = NULL;
    inited = busopen = listening = 0;
    rxn = 0;
}

uint32_t Can_Write(uint32_t id, uint8_t length, const uint8_t *data)
{
    if (!busopen) return BUS_CLOSED;
    if (length > 8) return BAD_PARAM;
    int ext = (id & 0x80000000u) != 0;
    ecu_can_in(can, id & 0x1FFFFFFF, ext, data, length);
    msg m;
    uint32_t rid;
    while (ecu_can_out(can, &rid, &ext, m.d)) {
        if (!listening) continue;
        m.id = rid | (ext ? 0x80000000u : 0);
        m.len = 8;
        m.stamp = stamp();
        if (rxn == rxcap) {
            rxcap = rxcap ? 2 * rxcap : 64;
            rxq = realloc(rxq, rxcap * sizeof(msg));
        }
        rxq[rxn++] = m;
    }
    return OK;
}

static void take(msg *m, uint32_t *id, uint32_t *ts, uint8_t *ch, uint8_t *st, uint8_t *len, uint32_t *d1, uint32_t *d2)
{
    *id = m->id;
    *ts = m->stamp;
    *ch = 1;
    *st = 0;
    *len = m->len;
    *d1 = (uint32_t)m->d[0] << 24 | m->d[1] << 16 | m->d[2] << 8 | m->d[3];
    *d2 = (uint32_t)m->d[4] << 24 | m->d[5] << 16 | m->d[6] << 8 | m->d[7];
}

uint32_t Can_Read(uint32_t *id0, uint32_t *ts0, uint8_t *ch0, uint8_t *st0, uint8_t *len0, uint32_t *a0, uint32_t *b0,
                  uint32_t *id1, uint32_t *ts1, uint8_t *ch1, uint8_t *st1, uint8_t *len1, uint32_t *a1, uint32_t *b1,
                  uint32_t *id2, uint32_t *ts2, uint8_t *ch2, uint8_t *st2, uint8_t *len2, uint32_t *a2, uint32_t *b2,
                  int *count)
{
    if (!busopen) return BUS_CLOSED;
    int n = rxn < 3 ? rxn : 3;
    if (n > 0) take(&rxq[0], id0, ts0, ch0, st0, len0, a0, b0);
    if (n > 1) take(&rxq[1], id1, ts1, ch1, st1, len1, a1, b1);
    if (n > 2) take(&rxq[2], id2, ts2, ch2, st2, len2, a2, b2);
    memmove(rxq, rxq + n, (rxn - n) * sizeof(msg));
    rxn -= n;
    *count = n;
    return OK;
}

static int checksum_ok(const uint8_t *p, int n)
{
    uint8_t sum = 0;
    for (int i = 0; i < n - 1; i++) sum += p[i];
    return n >= 2 && sum == p[n - 1];
}

uint32_t StartKlineDiagnostic(const uint8_t *data, uint8_t len)
{
    if (!inited) return NOT_INIT;
    /* KWP2000 header: format 80|length, target, source, then the payload and the sum */
    if (len < 5 || (data[0] & 0xC0) != 0x80 || (data[0] & 0x3F) + 4 != len || !checksum_ok(data, len))
        return BAD_PARAM;
    kwpform = 1;
    ktarget = data[1];
    ksource = data[2];
    ecu_request(kline, data + 3, data[0] & 0x3F);
    return OK;
}

uint32_t UpdateKLineBaudrate(uint32_t rate)
{
    if (!inited) return NOT_INIT;
    if (rate == 0) return BAD_PARAM;
    return OK;
}

uint32_t SendServiceRequest(const uint8_t *data, uint8_t len, uint32_t timeout)
{
    if (!inited) return NOT_INIT;
    if (!checksum_ok(data, len)) return BAD_PARAM;
    /* [length][payload][sum], where a leading 00 marks a length above 0x3B */
    int off = data[0] == 0 && len > 3 ? 1 : 0;
    int n = len - 1 - off - 1;
    if (n < 1) return BAD_PARAM;
    kwpform = 0;
    ecu_request(kline, data + off + 1, n);
    return OK;
}

uint32_t GetServiceResponse(uint8_t *out, uint8_t *outlen, uint32_t timeout)
{
    if (!inited) return NOT_INIT;
    uint8_t reply[255];
    int n = ecu_reply(kline, reply, kwpform ? 63 : 250);
    if (n == 0) return NO_DATA;
    int k = 0;
    if (kwpform) {
        out[k++] = (uint8_t)(0x80 | n);
        out[k++] = ksource;
        out[k++] = ktarget;
    } else {
        out[k++] = (uint8_t)n;
    }
    memcpy(out + k, reply, n);
    k += n;
    uint8_t sum = 0;
    for (int i = 0; i < k; i++) sum += out[i];
    out[k++] = sum;
    *outlen = (uint8_t)k;
    return OK;
}
