/* Stand-in for the Windows winmm.dll MIDI driver: one output port besides the
 * MIDI mapper (id -1), as Windows lists it, and no input port. Messages sent
 * to a port are written as one line to standard error, e.g.
 *     winmm: MIDI Mapper: B0 7B 00
 * Built as lib/libwinmm.so. (Mono probes "midiOutGetDevCaps" before
 * "midiOutGetDevCapsA" for CharSet.Ansi, so the plain name is exported.)
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MMSYSERR_NOERROR     0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_INVALPARAM  11
#define MIDI_MAPPER          (-1)

typedef struct {                   /* MIDIOUTCAPSA, 52 bytes */
    uint16_t wMid, wPid;
    uint32_t vDriverVersion;
    char     szPname[32];
    uint16_t wTechnology, wVoices, wNotes, wChannelMask;
    uint32_t dwSupport;
} MIDIOUTCAPS;

static const MIDIOUTCAPS mapper_caps = { 1, 1, 0x0100, "MIDI Mapper",       5, 0,  0,  0xFFFF, 0 };
/* The synthesizer supports volume control (MIDICAPS_VOLUME, 1). */
static const MIDIOUTCAPS synth_caps  = { 1, 27, 0x0100, "Stand-in MIDI Out", 7, 32, 32, 0xFFFF, 1 };

static const MIDIOUTCAPS *caps_of(int id)
{
    return id == MIDI_MAPPER ? &mapper_caps : id == 0 ? &synth_caps : NULL;
}

/* An open port. Handles are checked against the list of open ones, so a
 * stale or made-up handle is refused instead of dereferenced. */
struct port { struct port *next; int id; };
static struct port *open_ports;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int is_open(struct port *p)      /* call with lock held */
{
    struct port *q;
    for (q = open_ports; q; q = q->next)
        if (q == p)
            return 1;
    return 0;
}

unsigned midiOutGetNumDevs(void) { return 1; }
unsigned midiInGetNumDevs(void)  { return 0; }

unsigned midiOutGetDevCaps(int uDeviceID, MIDIOUTCAPS *caps, unsigned size)
{
    const MIDIOUTCAPS *c = caps_of(uDeviceID);

    if (!c)
        return MMSYSERR_BADDEVICEID;
    if (!caps)
        return MMSYSERR_INVALPARAM;
    memcpy(caps, c, size < sizeof *c ? size : sizeof *c);
    return MMSYSERR_NOERROR;
}

int midiOutOpen(struct port **lphmo, int uDeviceID, void *dwCallback, void *dwInstance, int dwFlags)
{
    struct port *p;

    if (!lphmo)
        return MMSYSERR_INVALPARAM;
    *lphmo = NULL;
    if (!caps_of(uDeviceID))
        return MMSYSERR_BADDEVICEID;
    if (!(p = malloc(sizeof *p)))
        return 7;                                   /* MMSYSERR_NOMEM */
    p->id = uDeviceID;
    pthread_mutex_lock(&lock);
    p->next = open_ports;
    open_ports = p;
    pthread_mutex_unlock(&lock);
    *lphmo = p;
    return MMSYSERR_NOERROR;
}

int midiOutShortMsg(struct port *hmo, int dwMsg)
{
    int result = MMSYSERR_INVALHANDLE;

    pthread_mutex_lock(&lock);
    if (is_open(hmo)) {
        fprintf(stderr, "winmm: %s: %02X %02X %02X\n", caps_of(hmo->id)->szPname,
                dwMsg & 0xFF, (dwMsg >> 8) & 0xFF, (dwMsg >> 16) & 0xFF);
        fflush(stderr);
        result = MMSYSERR_NOERROR;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

int midiOutReset(struct port *hmo)
{
    int result;

    pthread_mutex_lock(&lock);
    result = is_open(hmo) ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE;
    pthread_mutex_unlock(&lock);
    return result;
}

int midiOutClose(struct port *hmo)
{
    struct port **pp;
    int result = MMSYSERR_INVALHANDLE;

    pthread_mutex_lock(&lock);
    for (pp = &open_ports; *pp; pp = &(*pp)->next)
        if (*pp == hmo) {
            *pp = hmo->next;
            free(hmo);
            result = MMSYSERR_NOERROR;
            break;
        }
    pthread_mutex_unlock(&lock);
    return result;
}
