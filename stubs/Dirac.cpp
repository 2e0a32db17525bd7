/* Stand-in for Dirac.dll, the outside time-stretch library that TorbeVik.Voice.AudioLib.Dirac
 * (004 LibDirac.cs) calls, on Debian's SoundTouch: DiracLEProcess fills the output with audio at
 * 1 / TimeFactor times the tempo, same pitch, pulling input through the callback until it returns
 * 0. The calls carry no format: audio is taken as 16-bit mono at 16 kHz, the dictations' own. */
#include <soundtouch/SoundTouch.h>
#include <map>
#include <vector>

typedef int (*DiracDataCallBack)(void *data, int numBytes);

struct Session {
    soundtouch::SoundTouch stretch;
    DiracDataCallBack callback;
    bool ended = false;
};

static std::map<int, Session *> sessions;
static int lastHandle;

extern "C" int DiracLECreate(DiracDataCallBack CallBack, double TimeFactor)
{
    if (CallBack == nullptr || TimeFactor <= 0)
        return 0;
    Session *session = new Session();
    session->callback = CallBack;
    session->stretch.setSampleRate(16000);
    session->stretch.setChannels(1);
    session->stretch.setTempo(1.0 / TimeFactor);
    sessions[++lastHandle] = session;
    return lastHandle;
}

/* Returns the bytes written: fewer than asked only once the input has ended. */
extern "C" int DiracLEProcess(unsigned char *AudioOut, int NumBytes, int Handle)
{
    auto found = sessions.find(Handle);
    if (found == sessions.end())
        return 0;
    Session *session = found->second;
    short *out = (short *)AudioOut;
    int wanted = NumBytes / 2, done = 0;
    std::vector<short> input(1024);
    std::vector<float> samples(1024);
    while (done < wanted) {
        int got = session->stretch.receiveSamples(samples.data(), std::min(wanted - done, 1024));
        for (int i = 0; i < got; i++)
            out[done + i] = (short)std::max(-32768.0f, std::min(32767.0f, samples[i] * 32768.0f));
        done += got;
        if (got > 0)
            continue;
        if (session->ended)
            break;
        int read = session->callback(input.data(), (int)input.size() * 2) / 2;
        if (read <= 0) {
            session->ended = true;
            session->stretch.flush();
            continue;
        }
        for (int i = 0; i < read; i++)
            samples[i] = input[i] / 32768.0f;
        session->stretch.putSamples(samples.data(), read);
    }
    return done * 2;
}

extern "C" void DiracLEDestroy(int Handle)
{
    auto found = sessions.find(Handle);
    if (found == sessions.end())
        return;
    delete found->second;
    sessions.erase(found);
}
