/* Speex.dll of TorbeVik.Voice.AudioLib (SpeexNet/LibSpeex.cs), on libspeex, libspeexdsp and libogg.
 *
 * Status codes: 0 is success; -1 an invalid argument or unreadable data; -2 out of memory.
 * Frame decoding returns what speex_decode_int returns (-1 at the end of a packet).
 *
 * SpeexEncode/SpeexDecode: 16-bit mono PCM at the mode's rate (8, 16 or 32 kHz) in an Ogg Speex
 * stream (the Ogg container): header and comment packets, then one frame per packet; the last
 * page's granule position is the sample count, so decoding gives back the input's length.
 * SpeexComp/SpeexDecomp: raw Speex packets of one or more frames (Handle is the SpeexBits, State
 * the codec state); buffer sizes are one frame of 16-bit samples in bytes.
 * Resample_*: PCM of 1 or 2 channels and 8 or 16 bits to another rate, channel count and width.
 * Counts are in sample frames (one sample of every channel). */
#include <stdlib.h>
#include <string.h>
#include <ogg/ogg.h>
#include <speex/speex.h>
#include <speex/speex_header.h>
#include <speex/speex_resampler.h>

static const SpeexMode *mode_of(int mode)
{
    return mode >= 0 && mode < SPEEX_NB_MODES ? speex_lib_get_mode(mode) : NULL;
}

/* ---- Ogg Speex buffers ---- */

typedef struct {
    unsigned char *data;
    int length, capacity;
} buffer;

static int append(buffer *b, const unsigned char *data, int length)
{
    if (b->length + length > b->capacity) {
        int capacity = (b->length + length) * 2 + 4096;
        unsigned char *grown = realloc(b->data, capacity);
        if (grown == NULL)
            return -2;
        b->data = grown;
        b->capacity = capacity;
    }
    memcpy(b->data + b->length, data, length);
    b->length += length;
    return 0;
}

static int write_pages(ogg_stream_state *os, buffer *out, int flush)
{
    ogg_page page;
    while (flush ? ogg_stream_flush(os, &page) : ogg_stream_pageout(os, &page))
        if (append(out, page.header, page.header_len) || append(out, page.body, page.body_len))
            return -2;
    return 0;
}

static int add_packet(ogg_stream_state *os, buffer *out, unsigned char *data, int length,
                      ogg_int64_t packetno, ogg_int64_t granulepos, int bos, int eos)
{
    ogg_packet op = { data, length, bos, eos, granulepos, packetno };
    ogg_stream_packetin(os, &op);
    return write_pages(os, out, bos || eos);
}

int SpeexEncode(const unsigned char *Input, int InLen, int Mode, int Quality, int Complexity,
                unsigned char **Output, int *OutLen)
{
    const SpeexMode *mode = mode_of(Mode);
    if (mode == NULL || Input == NULL || InLen < 0)
        return -1;
    void *state = speex_encoder_init(mode);
    if (state == NULL)
        return -2;
    int frame_size, rate;
    speex_encoder_ctl(state, SPEEX_SET_QUALITY, &Quality);
    speex_encoder_ctl(state, SPEEX_SET_COMPLEXITY, &Complexity);
    speex_encoder_ctl(state, SPEEX_GET_FRAME_SIZE, &frame_size);
    speex_encoder_ctl(state, SPEEX_GET_SAMPLING_RATE, &rate);

    SpeexHeader header;
    speex_init_header(&header, rate, 1, mode);
    header.frames_per_packet = 1;
    int header_size;
    unsigned char *header_packet = (unsigned char *)speex_header_to_packet(&header, &header_size);
    static unsigned char comment[] = { 7, 0, 0, 0, 'S', 'p', 'e', 'e', 'x', 'N', 'T', 0, 0, 0, 0 };

    buffer out = { NULL, 0, 0 };
    ogg_stream_state os;
    ogg_stream_init(&os, 1);
    int error = add_packet(&os, &out, header_packet, header_size, 0, 0, 1, 0);
    speex_header_free(header_packet);
    if (!error)
        error = add_packet(&os, &out, comment, sizeof comment, 1, 0, 0, 0);

    int samples = InLen / 2, frames = (samples + frame_size - 1) / frame_size;
    short *pcm = malloc(frame_size * sizeof(short));
    unsigned char bytes[2000];
    SpeexBits bits;
    speex_bits_init(&bits);
    for (int f = 0; !error && f < frames; f++) {
        int n = samples - f * frame_size < frame_size ? samples - f * frame_size : frame_size;
        memset(pcm, 0, frame_size * sizeof(short));
        memcpy(pcm, Input + f * frame_size * 2, n * 2);
        speex_bits_reset(&bits);
        speex_encode_int(state, pcm, &bits);
        int length = speex_bits_write(&bits, (char *)bytes, sizeof bytes);
        error = add_packet(&os, &out, bytes, length, f + 2, f * frame_size + n, 0, f == frames - 1);
    }
    if (!error && frames == 0)
        error = write_pages(&os, &out, 1);
    speex_bits_destroy(&bits);
    free(pcm);
    ogg_stream_clear(&os);
    speex_encoder_destroy(state);
    if (error) {
        free(out.data);
        return error;
    }
    *Output = out.data;
    *OutLen = out.length;
    return 0;
}

int SpeexDecode(const unsigned char *Input, int InLen, unsigned char **Output, int *OutLen, int *Mode)
{
    if (Input == NULL || InLen < 0)
        return -1;
    ogg_sync_state oy;
    ogg_stream_state os;
    ogg_page page;
    ogg_packet op;
    ogg_sync_init(&oy);
    memcpy(ogg_sync_buffer(&oy, InLen), Input, InLen);
    ogg_sync_wrote(&oy, InLen);

    buffer out = { NULL, 0, 0 };
    void *state = NULL;
    SpeexBits bits;
    speex_bits_init(&bits);
    int error = 0, stream = 0, packets = 0, frame_size = 0, frames_per_packet = 1, headers = 2;
    ogg_int64_t samples = -1;
    short pcm[2000];
    while (!error && ogg_sync_pageout(&oy, &page) == 1) {
        if (!stream) {
            ogg_stream_init(&os, ogg_page_serialno(&page));
            stream = 1;
        }
        ogg_stream_pagein(&os, &page);
        while (!error && ogg_stream_packetout(&os, &op) == 1) {
            if (packets++ == 0) {
                SpeexHeader *header = speex_packet_to_header((char *)op.packet, op.bytes);
                const SpeexMode *mode = header ? mode_of(header->mode) : NULL;
                if (mode == NULL || (state = speex_decoder_init(mode)) == NULL) {
                    error = -1;
                } else {
                    *Mode = header->mode;
                    frames_per_packet = header->frames_per_packet > 0 ? header->frames_per_packet : 1;
                    headers += header->extra_headers;
                    speex_decoder_ctl(state, SPEEX_GET_FRAME_SIZE, &frame_size);
                }
                speex_header_free(header);
                continue;
            }
            if (packets <= headers)
                continue;
            if (op.granulepos >= 0)
                samples = op.granulepos;
            speex_bits_read_from(&bits, (char *)op.packet, op.bytes);
            for (int f = 0; !error && f < frames_per_packet; f++) {
                if (speex_decode_int(state, &bits, pcm) < 0)
                    break;
                error = append(&out, (unsigned char *)pcm, frame_size * 2);
            }
        }
    }
    if (!error && state == NULL)
        error = -1;
    if (stream)
        ogg_stream_clear(&os);
    ogg_sync_clear(&oy);
    speex_bits_destroy(&bits);
    if (state)
        speex_decoder_destroy(state);
    if (error) {
        free(out.data);
        return error;
    }
    if (samples >= 0 && samples * 2 < out.length)
        out.length = (int)samples * 2;
    *Output = out.data ? out.data : malloc(1);
    *OutLen = out.length;
    return 0;
}

void SpeexFree(void **Output)
{
    free(*Output);
    *Output = NULL;
}

/* ---- raw packets ---- */

int SpeexComp_Init(int Mode, int Quality, int Complexity, int *InBufferSize, SpeexBits **Handle, void **State)
{
    const SpeexMode *mode = mode_of(Mode);
    if (mode == NULL)
        return -1;
    int frame_size;
    *State = speex_encoder_init(mode);
    *Handle = malloc(sizeof(SpeexBits));
    if (*State == NULL || *Handle == NULL)
        return -2;
    speex_bits_init(*Handle);
    speex_encoder_ctl(*State, SPEEX_SET_QUALITY, &Quality);
    speex_encoder_ctl(*State, SPEEX_SET_COMPLEXITY, &Complexity);
    speex_encoder_ctl(*State, SPEEX_GET_FRAME_SIZE, &frame_size);
    *InBufferSize = frame_size * 2;
    return 0;
}

void SpeexComp_Packet_Reset(SpeexBits *Handle)
{
    speex_bits_reset(Handle);
}

void SpeexComp_Packet_FrameEncode(const unsigned char *Input, int InOffs, SpeexBits *Handle, void *State)
{
    speex_encode_int(State, (short *)(Input + InOffs), Handle);
}

void SpeexComp_Packet_Bytes(int *OutBytes, SpeexBits *Handle)
{
    *OutBytes = speex_bits_nbytes(Handle);
}

void SpeexComp_Packet_Write(unsigned char *Output, int OutOffs, int OutSize, int *OutBytes, SpeexBits *Handle)
{
    *OutBytes = speex_bits_write(Handle, (char *)Output + OutOffs, OutSize - OutOffs);
}

int SpeexComp_Deinit(SpeexBits *Handle, void *State)
{
    speex_bits_destroy(Handle);
    free(Handle);
    speex_encoder_destroy(State);
    return 0;
}

int SpeexDecomp_Init(int Mode, int *OutBufferSize, SpeexBits **Handle, void **State)
{
    const SpeexMode *mode = mode_of(Mode);
    if (mode == NULL)
        return -1;
    int frame_size;
    *State = speex_decoder_init(mode);
    *Handle = malloc(sizeof(SpeexBits));
    if (*State == NULL || *Handle == NULL)
        return -2;
    speex_bits_init(*Handle);
    speex_decoder_ctl(*State, SPEEX_GET_FRAME_SIZE, &frame_size);
    *OutBufferSize = frame_size * 2;
    return 0;
}

void SpeexDecomp_Frame_Read(const unsigned char *Input, int InOffs, int InLen, SpeexBits *Handle)
{
    speex_bits_read_from(Handle, (char *)Input + InOffs, InLen);
}

int SpeexDecomp_Frame_Decode(unsigned char *Output, int OutOffs, SpeexBits *Handle, void *State)
{
    return speex_decode_int(State, Handle, (short *)(Output + OutOffs));
}

int SpeexDecomp_Deinit(SpeexBits *Handle, void *State)
{
    speex_bits_destroy(Handle);
    free(Handle);
    speex_decoder_destroy(State);
    return 0;
}

/* ---- resampling ---- */

typedef struct {
    SpeexResamplerState *resampler;
    int in_channels, in_bits, out_channels, out_bits;
    short *in, *out;
    int in_capacity, out_capacity;
} resampler;

int Resample_Init(int InChannels, int InBitsPerSample, int InRate, int OutChannels, int OutBitsPerSample,
                  int OutRate, int Quality, resampler **Handle)
{
    if (InChannels < 1 || InChannels > 2 || OutChannels < 1 || OutChannels > 2 ||
        (InBitsPerSample != 8 && InBitsPerSample != 16) || (OutBitsPerSample != 8 && OutBitsPerSample != 16))
        return -1;
    int error;
    resampler *r = calloc(1, sizeof *r);
    if (r == NULL)
        return -2;
    r->resampler = speex_resampler_init(OutChannels, InRate, OutRate, Quality, &error);
    if (r->resampler == NULL) {
        free(r);
        return error ? error : -1;
    }
    r->in_channels = InChannels;
    r->in_bits = InBitsPerSample;
    r->out_channels = OutChannels;
    r->out_bits = OutBitsPerSample;
    *Handle = r;
    return 0;
}

static int reserve(short **samples, int *capacity, int needed)
{
    if (needed <= *capacity)
        return 0;
    short *grown = realloc(*samples, needed * sizeof(short));
    if (grown == NULL)
        return -2;
    *samples = grown;
    *capacity = needed;
    return 0;
}

static int sample(const unsigned char *data, int bits, int index)
{
    return bits == 8 ? (data[index] - 128) << 8 : ((const short *)data)[index];
}

int Resample_Process(const unsigned char *InData, int *InSamples, unsigned char *OutData, int *OutSamples, resampler *Handle)
{
    resampler *r = Handle;
    if (r == NULL || *InSamples < 0 || *OutSamples < 0)
        return -1;
    if (reserve(&r->in, &r->in_capacity, *InSamples * r->out_channels) ||
        reserve(&r->out, &r->out_capacity, *OutSamples * r->out_channels))
        return -2;
    /* Mix to the output channels and 16 bits first: mono is doubled, stereo averaged. */
    for (int i = 0; i < *InSamples; i++)
        for (int c = 0; c < r->out_channels; c++)
            r->in[i * r->out_channels + c] = r->in_channels == r->out_channels
                ? sample(InData, r->in_bits, i * r->in_channels + c)
                : r->in_channels == 1 ? sample(InData, r->in_bits, i)
                : (sample(InData, r->in_bits, 2 * i) + sample(InData, r->in_bits, 2 * i + 1)) / 2;
    spx_uint32_t in_length = *InSamples, out_length = *OutSamples;
    int error = speex_resampler_process_interleaved_int(r->resampler, r->in, &in_length, r->out, &out_length);
    if (error)
        return error;
    for (unsigned i = 0; i < out_length * r->out_channels; i++) {
        if (r->out_bits == 8)
            OutData[i] = (unsigned char)((r->out[i] >> 8) + 128);
        else
            ((short *)OutData)[i] = r->out[i];
    }
    *InSamples = in_length;
    *OutSamples = out_length;
    return 0;
}

int Resample_Reset(resampler *Handle)
{
    return Handle ? speex_resampler_reset_mem(Handle->resampler) : -1;
}

int Resample_Deinit(resampler *Handle)
{
    speex_resampler_destroy(Handle->resampler);
    free(Handle->in);
    free(Handle->out);
    free(Handle);
    return 0;
}
