/* Stand-in for the GBCM seed/key library GBCM_SLk063CU_DEV.dll (GenerateKeyEx). The vendor's
 * algorithm is not known; this stand-in's own plain rule makes a 4-byte key:
 *     key[i] = seed[i % seedlen] XOR (level + i) XOR 0x5A,  i = 0..3
 * It returns 0 with *outlen = 4, or 1 (and *outlen = 0) when seed or key is missing, seedlen is 0
 * or the key buffer holds fewer than 4 bytes (maxlen). */
#include <stdint.h>

#define KEY_SIZE 4u

unsigned int GenerateKeyEx(const uint8_t *seed, unsigned int seedlen, unsigned int level, const char *name,
                           uint8_t *key, unsigned int maxlen, unsigned int *outlen)
{
    (void)name;
    if (outlen)
        *outlen = 0;
    if (!seed || !key || seedlen == 0 || maxlen < KEY_SIZE)
        return 1;
    for (unsigned int i = 0; i < KEY_SIZE; i++)
        key[i] = (uint8_t)(seed[i % seedlen] ^ (uint8_t)(level + i) ^ 0x5A);
    if (outlen)
        *outlen = KEY_SIZE;
    return 0;
}
