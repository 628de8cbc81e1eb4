/* Stand-in for the device maker's md5Herny.dll: HenryStrDec encodes (uppercase hex of each byte XOR 0x5A),
   HenryDecOut decodes. The out string (C# "ref string", char** in/out) is freed and replaced with malloc,
   as Mono frees it with g_free (= free). */
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

static void put(char **out, char *s)
{
    free(*out);
    *out = s;
}

void HenryStrDec(const char *value, char **outValue)
{
    size_t n = value ? strlen(value) : 0, i;
    char *s = malloc(2 * n + 1);
    for (i = 0; i < n; i++)
        sprintf(s + 2 * i, "%02X", (unsigned char)value[i] ^ 0x5A);
    s[2 * n] = 0;
    put(outValue, s);
}

void HenryDecOut(const char *value, char **outValue)
{
    size_t n = value ? strlen(value) / 2 : 0, i;
    char *s = malloc(n + 1);
    unsigned int b;
    for (i = 0; i < n && sscanf(value + 2 * i, "%2x", &b) == 1; i++)
        s[i] = (char)(b ^ 0x5A);
    s[i] = 0;
    put(outValue, s);
}
