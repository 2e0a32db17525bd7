/*
 * Wraps one native Dirac LE instance behind an integer handle: Init creates it with a data
 * callback and time factor, Process fills caller buffers through it, and Deinit, Dispose, Close or
 * the finalizer destroy it.
 */
namespace TorbeVik.Voice.AudioLib.Dirac
{
    using System;

    public class Dirac : IDisposable
    {
        /// <summary>
        /// Zero means no native instance exists; Init sets it and Deinit resets it.
        /// </summary>
        protected int DiracLEHandle;

        public Dirac()
        {
        }

        public bool Init(DiracDataCallBack CallBack, double TimeFactor)
        {
            DiracLEHandle = LibDirac.DiracLECreate(CallBack, TimeFactor);
            // A zero handle from the native create call is reported as failure.
            return DiracLEHandle != 0;
        }

        public int Process(byte[] AudioOut, int NumBytes)
        {
            return LibDirac.DiracLEProcess(AudioOut, NumBytes, DiracLEHandle);
        }

        public int Process(IntPtr AudioOut, int NumBytes)
        {
            return LibDirac.DiracLEProcess(AudioOut, NumBytes, DiracLEHandle);
        }

        public void Deinit()
        {
            // Checking for zero and then clearing makes every Deinit, Dispose or Close after the
            // first do nothing.
            if (DiracLEHandle != 0)
            {
                LibDirac.DiracLEDestroy(DiracLEHandle);
            }
            DiracLEHandle = 0;
        }

        ~Dirac()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool Disposing)
        {
            // Both the finalizer and explicit disposal end here, so teardown runs under this lock.
            lock (this)
            {
                Deinit();
            }
        }

        public void Close()
        {
            Dispose();
        }
    }
}
