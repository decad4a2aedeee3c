/* Stand-in for G131.dll, the seed/key library of the WISE 13G controllers that the WISE15 CBCU
 * window calls for the 13G security access (seed2Key). The vendor's algorithm can't be known; this
 * one computes the key by a plain rule of its own:
 *     keylen[0] = sendlen (at most 16)
 *     key[i]    = (seed[i] XOR 0xA5) + 0x13 * i      (mod 256), i = 0 .. keylen[0]-1
 * It returns 0, or -1 (key length 0) when a pointer is null or sendlen is negative. */
#include <stdint.h>

int seed2Key(const uint8_t *seed, int sendlen, uint8_t *key, int *keylen)
{
    if (!seed || !key || !keylen || sendlen < 0) {
        if (keylen)
            keylen[0] = 0;
        return -1;
    }
    int n = sendlen > 16 ? 16 : sendlen;
    for (int i = 0; i < n; i++)
        key[i] = (uint8_t)((seed[i] ^ 0xA5) + 0x13 * i);
    keylen[0] = n;
    return 0;
}
