/* Part of the native CAN stand-ins (ftd2xx, icsneo40, viaCAN_Velmefen): an ECU that answers
 * diagnostic requests from the reply table named by the environment variable EOL_ECU_TABLE.
 * Table lines are "request hex = reply hex [; reply hex ...]", '#' starts a comment, the first line
 * whose request equals the received request wins, a request with no line gets no reply.
 * On CAN the ECU does ISO 15765-2 itself: it reassembles FF/CF requests (sending FC 30 00 00) and
 * segments long replies, waiting for the tester's FC.
 * A line starting with "raw" ("raw FD 01 FC 23 = 68 FD FC 23 00") is for protocols outside ISO 15765-2:
 * a CAN frame whose data begins with its request is answered with plain frames, 8 reply bytes a
 * frame (each ';'-separated reply starts a new frame). */
#ifndef EOL_ECU_H
#define EOL_ECU_H
#include <stdint.h>

typedef struct ecu ecu;

/* Reads the table named by EOL_ECU_TABLE (none or unreadable: an ECU that never answers); the table
 * is read again for each frame or request, so the variable may name another table later. */
ecu *ecu_open(void);
void ecu_close(ecu *e);

/* A CAN frame from the tester; replies are queued as frames. ext: 29-bit identifier. */
void ecu_can_in(ecu *e, uint32_t id, int ext, const uint8_t *data, int dlc);
/* Takes the next queued frame for the tester (8 bytes); returns 0 when there is none. */
int ecu_can_out(ecu *e, uint32_t *id, int *ext, uint8_t data[8]);

/* Whole-message exchange (K-line): the replies to one request, one after another.
 * ecu_request queues the replies; ecu_reply takes the next one into buf and returns its length
 * (0 when none is left). */
void ecu_request(ecu *e, const uint8_t *req, int len);
int ecu_reply(ecu *e, uint8_t *buf, int max);

#endif
