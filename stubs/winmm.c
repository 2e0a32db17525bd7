/* Stand-in for Windows' winmm.dll: the waveIn, waveOut and mixer functions that NAudio's
 * WaveInEvent, WaveOutEvent, WaveInterop and Mixer classes call for TorbeVik.Voice.Base.AudioControl.
 * Capture devices are named by WINMM_CAPTURE_DEVICES (';'-separated); each capture reads 16-bit
 * PCM (a WAV header is skipped) from the file named by WINMM_CAPTURE_FILE in real time, and
 * silence after its end. One playback device writes what is played to the file named by
 * WINMM_PLAYBACK_FILE (raw PCM), in real time. The mixer holds each capture device's volume and
 * mute: one microphone line per capture device with a volume and a mute control. Devices are opened with CALLBACK_EVENT: a finished WAVEHDR is marked done and the event is
 * signalled through the Mono runtime hosting the program. */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include "capture_devices.h"

enum { WHDR_DONE = 1, WHDR_PREPARED = 2, WHDR_INQUEUE = 16 };
enum { MMSYSERR_NOERROR = 0, MMSYSERR_BADDEVICEID = 2, MMSYSERR_INVALHANDLE = 5, MMSYSERR_INVALPARAM = 11 };

typedef struct {
    uint8_t *data;
    int32_t length, recorded;
    intptr_t user;
    int32_t flags, loops;
    void *next, *reserved;
} WAVEHDR;

typedef struct {
    uint16_t tag, channels;
    uint32_t rate, bytes_per_second;
    uint16_t block_align, bits, extra;
} __attribute__((packed)) WAVEFORMATEX;

/* ---- signalling the managed event (System.Threading.NativeEventCalls.SetEvent_internal) ---- */

static void *(*mono_get_root_domain_p)(void);
static void *(*mono_thread_attach_p)(void *);
static void *(*mono_thread_current_p)(void);
static void (*mono_thread_detach_p)(void *);
static void *(*mono_runtime_invoke_p)(void *, void *, void **, void **);
static void *set_event;

static void attach(void)
{
    mono_get_root_domain_p = dlsym(RTLD_DEFAULT, "mono_get_root_domain");
    mono_thread_attach_p = dlsym(RTLD_DEFAULT, "mono_thread_attach");
    mono_thread_current_p = dlsym(RTLD_DEFAULT, "mono_thread_current");
    mono_thread_detach_p = dlsym(RTLD_DEFAULT, "mono_thread_detach");
    mono_runtime_invoke_p = dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
    mono_thread_attach_p(mono_get_root_domain_p());
    if (set_event == NULL) {
        void *(*get_corlib)(void) = dlsym(RTLD_DEFAULT, "mono_get_corlib");
        void *(*class_from_name)(void *, const char *, const char *) = dlsym(RTLD_DEFAULT, "mono_class_from_name");
        void *(*method_from_name)(void *, const char *, int) = dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
        set_event = method_from_name(class_from_name(get_corlib(), "System.Threading", "NativeEventCalls"), "SetEvent_internal", 1);
    }
}

/* Only from the device's own thread: the runtime's API cannot be entered from a P/Invoke. The
 * thread is attached just for the call, so an idle device never keeps the process from ending. */
static void signal_event(void *event)
{
    void *args[1] = { &event };
    attach();
    mono_runtime_invoke_p(set_event, NULL, args, NULL);
    mono_thread_detach_p(mono_thread_current_p());
}

/* ---- a device: a queue of headers worked through by its own thread in real time ---- */

typedef struct device {
    int capture, index, running, paused, closing, reset;
    WAVEFORMATEX format;
    void *event;
    FILE *file;
    WAVEHDR *queue[64];
    int queued;
    pthread_mutex_t lock;
    pthread_t thread;
} device;

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static void *work(void *arg)
{
    device *d = arg;
    double clock = now();
    for (;;) {
        pthread_mutex_lock(&d->lock);
        int was_reset = d->reset;
        d->reset = 0;
        pthread_mutex_unlock(&d->lock);
        if (was_reset)
            signal_event(d->event);
        pthread_mutex_lock(&d->lock);
        if (d->closing) {
            pthread_mutex_unlock(&d->lock);
            break;
        }
        WAVEHDR *h = (d->running && !d->paused && d->queued > 0) ? d->queue[0] : NULL;
        pthread_mutex_unlock(&d->lock);
        if (h == NULL) {
            usleep(2000);
            clock = now();
            continue;
        }
        int length = h->length;
        if (d->capture) {
            size_t got = d->file ? fread(h->data, 1, length, d->file) : 0;
            memset(h->data + got, 0, length - got);
        } else if (d->file) {
            fwrite(h->data, 1, length, d->file);
            fflush(d->file);
        }
        clock += (double)length / d->format.bytes_per_second;
        double wait = clock - now();
        if (wait > 0)
            usleep((useconds_t)(wait * 1e6));
        pthread_mutex_lock(&d->lock);
        if (d->queued > 0 && d->queue[0] == h) {
            memmove(d->queue, d->queue + 1, --d->queued * sizeof(WAVEHDR *));
            h->recorded = d->capture ? length : 0;
            h->flags = (h->flags & ~WHDR_INQUEUE) | WHDR_DONE;
        }
        pthread_mutex_unlock(&d->lock);
        signal_event(d->event);
    }
    return NULL;
}

static int open_device(device **handle, int capture, int index, const WAVEFORMATEX *format, void *event)
{
    device *d = calloc(1, sizeof *d);
    d->capture = capture;
    d->index = index;
    d->format = *format;
    d->event = event;
    const char *path = getenv(capture ? "WINMM_CAPTURE_FILE" : "WINMM_PLAYBACK_FILE");
    if (path)
        d->file = fopen(path, capture ? "rb" : "ab");
    if (capture && d->file) {
        char riff[4];
        if (fread(riff, 1, 4, d->file) == 4 && memcmp(riff, "RIFF", 4) == 0)
            fseek(d->file, 44, SEEK_SET);
        else
            rewind(d->file);
    }
    d->running = !capture;
    pthread_mutex_init(&d->lock, NULL);
    pthread_create(&d->thread, NULL, work, d);
    *handle = d;
    return MMSYSERR_NOERROR;
}

static int queue_header(device *d, WAVEHDR *h)
{
    if (d == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    h->flags = (h->flags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->recorded = 0;
    d->queue[d->queued++] = h;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

/* Returns every queued header as done; the device's thread signals the owner. */
static int reset(device *d)
{
    if (d == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    for (int i = 0; i < d->queued; i++)
        d->queue[i]->flags = (d->queue[i]->flags & ~WHDR_INQUEUE) | WHDR_DONE;
    d->queued = 0;
    d->reset = 1;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

static int close_device(device *d)
{
    if (d == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    d->closing = 1;
    pthread_mutex_unlock(&d->lock);
    pthread_join(d->thread, NULL);
    if (d->file)
        fclose(d->file);
    free(d);
    return MMSYSERR_NOERROR;
}

static int prepare(WAVEHDR *h) { h->flags |= WHDR_PREPARED; return MMSYSERR_NOERROR; }
static int unprepare(WAVEHDR *h) { h->flags &= ~WHDR_PREPARED; return MMSYSERR_NOERROR; }

/* ---- capture ---- */

int waveInGetNumDevs(void) { return capture_count(); }

/* WAVEINCAPS with an 8-bit product name, as Mono marshals it. */
int waveInGetDevCaps(intptr_t id, uint8_t *caps, int size)
{
    if (id < 0 || id >= capture_count())
        return MMSYSERR_BADDEVICEID;
    memset(caps, 0, size);
    capture_name((int)id, (char *)caps + 8, 32);
    caps[44] = 1;
    return MMSYSERR_NOERROR;
}

int waveInOpen(device **handle, intptr_t id, const WAVEFORMATEX *format, void *event, intptr_t instance, int flags)
{
    if (id < 0 || id >= capture_count())
        return MMSYSERR_BADDEVICEID;
    return open_device(handle, 1, (int)id, format, event);
}

int waveInPrepareHeader(device *d, WAVEHDR *h, int size) { return prepare(h); }
int waveInUnprepareHeader(device *d, WAVEHDR *h, int size) { return unprepare(h); }
int waveInAddBuffer(device *d, WAVEHDR *h, int size) { return queue_header(d, h); }
int waveInStart(device *d) { if (d) d->running = 1; return d ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveInStop(device *d) { if (d) d->running = 0; return d ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveInReset(device *d) { if (d) d->running = 0; return reset(d); }
int waveInClose(device *d) { return close_device(d); }

/* ---- playback ---- */

int waveOutGetNumDevs(void) { return 1; }

int waveOutOpen(device **handle, intptr_t id, const WAVEFORMATEX *format, void *event, intptr_t instance, int flags)
{
    if (id != 0 && id != -1)
        return MMSYSERR_BADDEVICEID;
    return open_device(handle, 0, 0, format, event);
}

int waveOutPrepareHeader(device *d, WAVEHDR *h, int size) { return prepare(h); }
int waveOutUnprepareHeader(device *d, WAVEHDR *h, int size) { return unprepare(h); }
int waveOutWrite(device *d, WAVEHDR *h, int size) { return queue_header(d, h); }
int waveOutPause(device *d) { if (d) d->paused = 1; return d ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveOutRestart(device *d) { if (d) d->paused = 0; return d ? MMSYSERR_NOERROR : MMSYSERR_INVALHANDLE; }
int waveOutReset(device *d) { return reset(d); }
int waveOutClose(device *d) { return close_device(d); }

/* ---- mixer: per capture device, a microphone line with volume (ID 1) and mute (ID 2) ---- */

enum { MIXER_OBJECTF_HANDLE = (int)0x80000000, MIXER_GETLINECONTROLSF_ONEBYID = 1 };
enum { CONTROL_VOLUME = 0x50030001, CONTROL_MUTE = 0x20010002, COMPONENT_SRC_MICROPHONE = 0x1003 };

static uint32_t mixer_volume[16] = { [0 ... 15] = 0xFFFF };
static uint32_t mixer_mute[16];

/* The capture device a mixer call names, by handle or by number; -1 for none. */
static int mixer_device(intptr_t object, int flags)
{
    int index = (flags & MIXER_OBJECTF_HANDLE) ? (object ? ((device *)object)->index : -1) : (int)object;
    return index >= 0 && index < capture_count() && index < 16 ? index : -1;
}

int mixerGetLineInfo(intptr_t object, uint8_t *line, int flags)
{
    int index = mixer_device(object, flags);
    if (index < 0)
        return MMSYSERR_INVALHANDLE;
    memset(line + 4, 0, 168);
    *(int32_t *)(line + 12) = index;                    /* dwLineID */
    *(int32_t *)(line + 16) = 1;                        /* fdwLine: active */
    *(int32_t *)(line + 28) = COMPONENT_SRC_MICROPHONE; /* dwComponentType */
    *(int32_t *)(line + 32) = 1;                        /* cChannels */
    *(int32_t *)(line + 40) = 2;                        /* cControls */
    strcpy((char *)line + 44, "Mic");
    capture_name(index, (char *)line + 60, 64);
    capture_name(index, (char *)line + 140, 32);
    return MMSYSERR_NOERROR;
}

/* MIXERCONTROL, 148 bytes with 8-bit names. */
static void describe_control(uint8_t *control, int id)
{
    memset(control, 0, 148);
    *(uint32_t *)control = 148;
    *(int32_t *)(control + 4) = id;
    *(uint32_t *)(control + 8) = id == 1 ? CONTROL_VOLUME : CONTROL_MUTE;
    strcpy((char *)control + 20, id == 1 ? "Volume" : "Mute");
    strcpy((char *)control + 36, id == 1 ? "Microphone Volume" : "Microphone Mute");
    *(uint32_t *)(control + 104) = id == 1 ? 0xFFFF : 1;  /* Bounds: maximum */
    *(uint32_t *)(control + 124) = id == 1 ? 0xFFFF : 0;  /* Metrics: steps */
}

/* MIXERLINECONTROLS: cbStruct, dwLineID, dwControlID, cControls, cbmxctrl, pamxctrl. */
int mixerGetLineControls(intptr_t object, uint8_t *controls, int flags)
{
    if (mixer_device(object, flags) < 0)
        return MMSYSERR_INVALHANDLE;
    uint8_t *array = *(uint8_t **)(controls + 20);
    int size = *(int32_t *)(controls + 16);
    if ((flags & 0xF) == MIXER_GETLINECONTROLSF_ONEBYID) {
        int id = *(int32_t *)(controls + 8);
        if (id != 1 && id != 2)
            return MMSYSERR_INVALPARAM;
        describe_control(array, id);
    } else {
        describe_control(array, 1);
        describe_control(array + size, 2);
    }
    return MMSYSERR_NOERROR;
}

/* MIXERCONTROLDETAILS: cbStruct, dwControlID, cChannels, cMultipleItems, cbDetails, paDetails. */
static int control_details(intptr_t object, uint8_t *details, int flags, int set)
{
    int index = mixer_device(object, flags);
    if (index < 0)
        return MMSYSERR_INVALHANDLE;
    int id = *(int32_t *)(details + 4);
    uint32_t *value = *(uint32_t **)(details + 24);
    uint32_t *state = id == 1 ? &mixer_volume[index] : id == 2 ? &mixer_mute[index] : NULL;
    if (state == NULL)
        return MMSYSERR_INVALPARAM;
    if (set)
        *state = *value;
    else
        *value = *state;
    return MMSYSERR_NOERROR;
}

int mixerGetControlDetails(intptr_t object, uint8_t *details, int flags) { return control_details(object, details, flags, 0); }
int mixerSetControlDetails(intptr_t object, uint8_t *details, int flags) { return control_details(object, details, flags, 1); }
