/* Stand-in for the Windows kernel32.dll: the global atom table only
 * (GlobalAddAtom, GlobalDeleteAtom, GlobalGetAtomName), for running the
 * program under Mono on Linux. Built as lib/libkernel32.so.
 *
 * String atoms are numbered from 0xC000 as on Windows; names compare without
 * regard to case; adding an existing name returns its atom and counts a
 * reference, deleting drops one.
 *
 * Note: /etc/mono/config maps "kernel32.dll" to __Internal (for CopyMemory &
 * co.), so a DllImport("kernel32.dll") is looked up among the process's global
 * symbols. Mono dlopens P/Invoke libraries RTLD_GLOBAL, so that works once this
 * library has been loaded through a DllImport("kernel32") call (GlobalAddAtom).
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define FIRST_ATOM 0xC000
#define MAX_ATOMS  0x4000           /* 0xC000 .. 0xFFFF */

static struct { char *name; int refs; } atoms[MAX_ATOMS];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

short GlobalAddAtom(const char *name)
{
    int i, free_slot = -1;
    unsigned short atom = 0;

    if (!name || !*name || strlen(name) > 255)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_ATOMS; i++) {
        if (atoms[i].refs && strcasecmp(atoms[i].name, name) == 0)
            break;
        if (!atoms[i].refs && free_slot < 0)
            free_slot = i;
    }
    if (i < MAX_ATOMS) {                        /* known name */
        atoms[i].refs++;
        atom = FIRST_ATOM + i;
    } else if (free_slot >= 0 && (atoms[free_slot].name = strdup(name))) {
        atoms[free_slot].refs = 1;
        atom = FIRST_ATOM + free_slot;
    }
    pthread_mutex_unlock(&lock);
    return (short)atom;
}

/* Returns 0 on success, the atom itself when it is unknown (as Windows). */
short GlobalDeleteAtom(short nAtom)
{
    int i = (unsigned short)nAtom - FIRST_ATOM;
    short result = nAtom;

    pthread_mutex_lock(&lock);
    if (i >= 0 && i < MAX_ATOMS && atoms[i].refs) {
        if (--atoms[i].refs == 0) {
            free(atoms[i].name);
            atoms[i].name = NULL;
        }
        result = 0;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

/* Mono (CharSet.Auto = Ansi on Linux) passes the StringBuilder as a UTF-8
 * char* and probes "GlobalGetAtomName" first, then "GlobalGetAtomNameA".
 * Copies at most nSize - 1 bytes plus the NUL; returns the length copied. */
unsigned GlobalGetAtomName(unsigned short nAtom, char *buffer, int nSize)
{
    int i = nAtom - FIRST_ATOM;
    size_t len = 0;

    if (!buffer || nSize <= 0)
        return 0;
    pthread_mutex_lock(&lock);
    if (i >= 0 && i < MAX_ATOMS && atoms[i].refs) {
        len = strlen(atoms[i].name);
        if (len > (size_t)nSize - 1)
            len = nSize - 1;
        memcpy(buffer, atoms[i].name, len);
        buffer[len] = '\0';
    }
    pthread_mutex_unlock(&lock);
    return len;
}
