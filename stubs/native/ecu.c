/* Part of the native CAN stand-ins (ftd2xx, icsneo40, viaCAN_Velmefen): the ECU that answers from
 * the EOL_ECU_TABLE reply table, with ISO 15765-2 segmentation on CAN. See ecu.h. */
#include "ecu.h"
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAXMSG 4095
#define PAD 0xAA

typedef struct { uint8_t *b; int n; } bytes;
typedef struct { bytes req; bytes *rep; int nrep; int raw; } pair;
typedef struct { uint32_t id; int ext; uint8_t d[8]; } frame;

struct ecu {
    pair *pairs; int npairs;
    /* replies waiting to go out, in order */
    bytes *outmsg; int nout, capout, headout;
    /* segmented reply in progress */
    int txpos, txsn, txwaitfc, txbs;
    uint32_t txid; int txext;
    /* request being reassembled */
    uint8_t rx[MAXMSG]; int rxlen, rxpos, rxsn, rxactive;
    /* frames for the tester */
    frame *q; int qn, qcap, qhead;
};

static int hexval(int c)
{
    if (c >= '0' && c <= '9') return c - '0';
    c = tolower(c);
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

/* Hex digits of [s, end), spaces ignored; -1 on any other character or an odd digit count. */
static int parsehex(const char *s, const char *end, bytes *out)
{
    uint8_t tmp[MAXMSG];
    int n = 0, half = -1;
    for (; s < end; s++) {
        if (isspace((unsigned char)*s)) continue;
        int v = hexval((unsigned char)*s);
        if (v < 0 || n >= MAXMSG) return -1;
        if (half < 0) half = v;
        else { tmp[n++] = (uint8_t)(half << 4 | v); half = -1; }
    }
    if (half >= 0 || n == 0) return -1;
    out->b = malloc(n);
    memcpy(out->b, tmp, n);
    out->n = n;
    return 0;
}

static void parseline(ecu *e, char *line)
{
    char *hash = strchr(line, '#');
    if (hash) *hash = 0;
    char *eq = strchr(line, '=');
    if (!eq) return;
    pair p = { { 0, 0 }, 0, 0, 0 };
    while (isspace((unsigned char)*line)) line++;
    if (strncmp(line, "raw", 3) == 0 && isspace((unsigned char)line[3])) {
        p.raw = 1;
        line += 3;
    }
    if (parsehex(line, eq, &p.req) < 0) return;
    char *s = eq + 1;
    for (;;) {
        char *semi = strchr(s, ';');
        char *end = semi ? semi : s + strlen(s);
        bytes r;
        if (parsehex(s, end, &r) == 0) {
            p.rep = realloc(p.rep, (p.nrep + 1) * sizeof(bytes));
            p.rep[p.nrep++] = r;
        }
        if (!semi) break;
        s = semi + 1;
    }
    e->pairs = realloc(e->pairs, (e->npairs + 1) * sizeof(pair));
    e->pairs[e->npairs++] = p;
}

static void freepairs(ecu *e)
{
    for (int i = 0; i < e->npairs; i++) {
        free(e->pairs[i].req.b);
        for (int j = 0; j < e->pairs[i].nrep; j++) free(e->pairs[i].rep[j].b);
        free(e->pairs[i].rep);
    }
    free(e->pairs);
    e->pairs = NULL;
    e->npairs = 0;
}

/* (Re)reads the table that EOL_ECU_TABLE names now, so an edited table, or another one named,
 * answers the next request. */
static void load(ecu *e)
{
    freepairs(e);
    const char *path = getenv("EOL_ECU_TABLE");
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f) {
        char line[4 * MAXMSG + 64];
        while (fgets(line, sizeof line, f))
            parseline(e, line);
        fclose(f);
    }
}

ecu *ecu_open(void)
{
    ecu *e = calloc(1, sizeof(ecu));
    load(e);
    return e;
}

void ecu_close(ecu *e)
{
    if (!e) return;
    freepairs(e);
    for (int i = e->headout; i < e->nout; i++) free(e->outmsg[i].b);
    free(e->outmsg);
    free(e->q);
    free(e);
}

/* Queues the replies of the first line whose request equals req. */
void ecu_request(ecu *e, const uint8_t *req, int len)
{
    load(e);
    for (int i = 0; i < e->npairs; i++) {
        pair *p = &e->pairs[i];
        if (p->raw || p->req.n != len || memcmp(p->req.b, req, len) != 0) continue;
        if (e->headout == e->nout) e->headout = e->nout = 0;
        for (int j = 0; j < p->nrep; j++) {
            if (e->nout == e->capout) {
                e->capout = e->capout ? 2 * e->capout : 8;
                e->outmsg = realloc(e->outmsg, e->capout * sizeof(bytes));
            }
            bytes copy = { malloc(p->rep[j].n), p->rep[j].n };
            memcpy(copy.b, p->rep[j].b, copy.n);
            e->outmsg[e->nout++] = copy;
        }
        return;
    }
}

int ecu_reply(ecu *e, uint8_t *buf, int max)
{
    if (e->headout >= e->nout) return 0;
    bytes *m = &e->outmsg[e->headout++];
    int n = m->n < max ? m->n : max;
    memcpy(buf, m->b, n);
    free(m->b);
    return n;
}

static void push(ecu *e, const uint8_t *d, int n)
{
    if (e->qhead > 0 && e->qhead == e->qn) e->qhead = e->qn = 0;
    if (e->qn == e->qcap) {
        e->qcap = e->qcap ? 2 * e->qcap : 64;
        e->q = realloc(e->q, e->qcap * sizeof(frame));
    }
    frame *f = &e->q[e->qn++];
    f->id = e->txid;
    f->ext = e->txext;
    memset(f->d, PAD, 8);
    memcpy(f->d, d, n);
}

/* Sends queued replies until one needs the tester's flow control. */
static void pump(ecu *e)
{
    while (e->headout < e->nout && !e->txwaitfc) {
        bytes *m = &e->outmsg[e->headout];
        uint8_t d[8];
        if (m->n <= 7) {
            d[0] = (uint8_t)m->n;
            memcpy(d + 1, m->b, m->n);
            push(e, d, m->n + 1);
        } else if (e->txpos == 0) {
            d[0] = (uint8_t)(0x10 | (m->n >> 8));
            d[1] = (uint8_t)m->n;
            memcpy(d + 2, m->b, 6);
            push(e, d, 8);
            e->txpos = 6;
            e->txsn = 1;
            e->txwaitfc = 1;
            return;
        } else {
            int sent = 0;
            while (e->txpos < m->n && (e->txbs == 0 || sent < e->txbs)) {
                int k = m->n - e->txpos < 7 ? m->n - e->txpos : 7;
                d[0] = (uint8_t)(0x20 | (e->txsn & 0x0F));
                memcpy(d + 1, m->b + e->txpos, k);
                push(e, d, k + 1);
                e->txpos += k;
                e->txsn++;
                sent++;
            }
            if (e->txpos < m->n) {
                e->txwaitfc = 1;
                return;
            }
        }
        free(m->b);
        e->headout++;
        e->txpos = 0;
    }
}

/* Reply identifier: 29-bit normal fixed addressing swaps target and source, 11-bit adds 8 (the
 * functional 7DF is answered from 7E8). */
static void replyid(ecu *e, uint32_t id, int ext)
{
    e->txext = ext;
    if (ext)
        e->txid = (id & 0xFFFF0000u) | ((id & 0xFF) << 8) | ((id >> 8) & 0xFF);
    else
        e->txid = id == 0x7DF ? 0x7E8 : id + 8;
}

/* A "raw" line: a frame whose data begins with its request is answered with plain frames (8 reply
 * bytes a frame), outside ISO 15765-2. Returns 1 when a raw line took the frame. */
static int rawframe(ecu *e, uint32_t id, int ext, const uint8_t *d, int dlc)
{
    for (int i = 0; i < e->npairs; i++) {
        pair *p = &e->pairs[i];
        if (!p->raw || p->req.n > dlc || memcmp(p->req.b, d, p->req.n) != 0) continue;
        replyid(e, id, ext);
        for (int j = 0; j < p->nrep; j++)
            for (int k = 0; k < p->rep[j].n; k += 8)
                push(e, p->rep[j].b + k, p->rep[j].n - k < 8 ? p->rep[j].n - k : 8);
        return 1;
    }
    return 0;
}

void ecu_can_in(ecu *e, uint32_t id, int ext, const uint8_t *d, int dlc)
{
    if (dlc < 1) return;
    load(e);
    if (rawframe(e, id, ext, d, dlc)) return;
    switch (d[0] >> 4) {
    case 0: { /* single frame */
        int n = d[0] & 0x0F;
        if (n == 0 || n > 7 || n > dlc - 1) return;
        e->rxactive = 0;
        replyid(e, id, ext);
        ecu_request(e, d + 1, n);
        break;
    }
    case 1: { /* first frame */
        if (dlc < 8) return;
        int n = (d[0] & 0x0F) << 8 | d[1];
        if (n < 8) return;
        memcpy(e->rx, d + 2, 6);
        e->rxlen = n;
        e->rxpos = 6;
        e->rxsn = 1;
        e->rxactive = 1;
        replyid(e, id, ext);
        uint8_t fc[3] = { 0x30, 0x00, 0x00 };
        push(e, fc, 3);
        return;
    }
    case 2: { /* consecutive frame */
        if (!e->rxactive || (d[0] & 0x0F) != (e->rxsn & 0x0F)) return;
        int k = e->rxlen - e->rxpos < 7 ? e->rxlen - e->rxpos : 7;
        if (k > dlc - 1) k = dlc - 1;
        memcpy(e->rx + e->rxpos, d + 1, k);
        e->rxpos += k;
        e->rxsn++;
        if (e->rxpos < e->rxlen) return;
        e->rxactive = 0;
        ecu_request(e, e->rx, e->rxlen);
        break;
    }
    case 3: /* flow control for a reply in progress */
        if (!e->txwaitfc || dlc < 3) return;
        if ((d[0] & 0x0F) == 0) {
            e->txbs = d[1];
            e->txwaitfc = 0;
        } else if ((d[0] & 0x0F) == 2) { /* overflow: the reply is dropped */
            free(e->outmsg[e->headout].b);
            e->headout++;
            e->txpos = 0;
            e->txwaitfc = 0;
        }
        break;
    default:
        return;
    }
    pump(e);
}

int ecu_can_out(ecu *e, uint32_t *id, int *ext, uint8_t data[8])
{
    if (e->qhead >= e->qn) return 0;
    frame *f = &e->q[e->qhead++];
    *id = f->id;
    *ext = f->ext;
    memcpy(data, f->d, 8);
    return 1;
}
