/* Stand-in for Windows winmm.dll PlaySound: reads the file, checks it is RIFF/WAVE, writes
   "PlaySound <path> <bytes>" to stderr; returns whether it could (no sound output). Takes Windows "\\" paths. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

long PlaySound(const char *pszSound, void *hmod, unsigned int fdwSound)
{
    char head[12], *path, *p;
    int ok;
    FILE *f;
    if (!pszSound)
        return 0;
    path = strdup(pszSound);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "rb");
    free(path);
    if (!f)
        return 0;
    ok = fread(head, 1, 12, f) == 12 && !memcmp(head, "RIFF", 4) && !memcmp(head + 8, "WAVE", 4);
    if (ok) {
        fseek(f, 0, SEEK_END);
        fprintf(stderr, "PlaySound %s %ld\n", pszSound, ftell(f));
    }
    fclose(f);
    return ok;
}
