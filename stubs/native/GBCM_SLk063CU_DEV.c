/* Stand-in for the GBCM seed/key library GBCM_SLk063CU_DEV.dll (GenerateKeyEx). The vendor's
 * algorithm is not known; this stand-in's own plain rule is:
 *     key[i] = seed[i % seedlen] XOR (level + i) XOR 0x5A,  for i < maxlen
 * It returns 0 with *outlen = maxlen, or 1 (and *outlen = 0) when seed or key is missing or
 * seedlen is 0. */
#include <stdint.h>

unsigned int GenerateKeyEx(const uint8_t *seed, unsigned int seedlen, unsigned int level, const char *name,
                           uint8_t *key, unsigned int maxlen, unsigned int *outlen)
{
    (void)name;
    if (!seed || !key || seedlen == 0) {
        if (outlen)
            *outlen = 0;
        return 1;
    }
    for (unsigned int i = 0; i < maxlen; i++)
        key[i] = (uint8_t)(seed[i % seedlen] ^ (uint8_t)(level + i) ^ 0x5A);
    if (outlen)
        *outlen = maxlen;
    return 0;
}
