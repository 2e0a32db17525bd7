/*
 * Declares the Dirac.dll entry points that Dirac calls, plus the delegate type the native side
 * calls back with a data pointer and byte count.
 */
namespace TorbeVik.Voice.AudioLib.Dirac
{
    using System;
    using System.Runtime.InteropServices;

    public delegate int DiracDataCallBack(IntPtr Data, int NumBytes);

    internal static class LibDirac
    {
        [DllImport("Dirac.dll")]
        public static extern string DiracVersion();
        [DllImport("Dirac.dll")]
        public static extern int DiracLECreate([MarshalAs(UnmanagedType.FunctionPtr)] DiracDataCallBack CallBack, double TimeFactor);
        [DllImport("Dirac.dll")]
        public static extern int DiracLEProcess(byte[] AudioOut, int NumBytes, int Handle);
        [DllImport("Dirac.dll")]
        public static extern int DiracLEProcess(IntPtr AudioOut, int NumBytes, int Handle);
        [DllImport("Dirac.dll")]
        public static extern void DiracLEDestroy(int Handle);
    }
}
