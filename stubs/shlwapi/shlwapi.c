/* Stand-in for StrCmpLogicalW of Windows' shlwapi.dll, built with gcc as libshlwapi.dll.so (the name Mono probes) so that
 * Mono finds it for DllImport("shlwapi.dll"). Natural order: letters compare without regard to
 * case or accent (the Latin-1 accented letters fold to their base letter, so "Óleo" < "Zinco"),
 * and runs of digits compare by their value, so "item2" < "item10". The strings are UTF-16,
 * as CharSet.Unicode marshals them. */
#include <stdint.h>

static int is_digit(uint16_t c) { return c >= '0' && c <= '9'; }

/* Base letters of the lower-case Latin-1 letters 0xE0 to 0xFF; 0 keeps the letter. */
static const char fold[32] = "aaaaaa\0ceeeeiiiidnooooo\0ouuuuy\0y";

static uint16_t lower(uint16_t c)
{
    if ((c >= 'A' && c <= 'Z') || (c >= 0xC0 && c <= 0xDE && c != 0xD7))
        c += 32;
    if (c >= 0xE0 && c <= 0xFF && fold[c - 0xE0])
        return fold[c - 0xE0];
    return c;
}

int StrCmpLogicalW(const uint16_t *a, const uint16_t *b)
{
    while (*a && *b) {
        if (is_digit(*a) && is_digit(*b)) {
            const uint16_t *da, *db;
            int la = 0, lb = 0, i;
            while (*a == '0') a++;
            while (*b == '0') b++;
            for (da = a; is_digit(*a); a++) la++;
            for (db = b; is_digit(*b); b++) lb++;
            if (la != lb)
                return la < lb ? -1 : 1;
            for (i = 0; i < la; i++)
                if (da[i] != db[i])
                    return da[i] < db[i] ? -1 : 1;
            continue;
        }
        uint16_t ca = lower(*a), cb = lower(*b);
        if (ca != cb)
            return ca < cb ? -1 : 1;
        a++;
        b++;
    }
    if (*a) return 1;
    if (*b) return -1;
    return 0;
}
