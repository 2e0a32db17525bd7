/*
 * Declares the native Speex.dll entry points and one wrapper that turns managed exceptions into
 * integer return codes. The one-shot SpeexEncode and SpeexDecode calls hand back a natively
 * allocated buffer through a ref pointer and length; Speex.cs copies that buffer and then passes
 * the pointer to SpeexFree. The stateful compressor, decompressor and resampler calls start with
 * an Init call that fills Handle and State pointers, which the later calls and the matching Deinit
 * then take. Callers run native calls through SafeCall and treat 0 as success.
 */
using System;
using System.Runtime.InteropServices;

namespace TorbeVik.Voice.AudioLib.SpeexNet
{
	internal static class LibSpeex
	{
		/// <summary>
		/// Output and OutLen are ref so the native side can return a buffer pointer and its byte
		/// length.
		/// </summary>
		[DllImport("Speex.dll", EntryPoint="SpeexEncode")]
		public static extern int SpeexEncode(byte[] Input, int InLen, int Mode, int Quality, int Complexity, ref IntPtr Output, ref int OutLen);
		/// <summary>
		/// Mode is ref: Speex.Decode seeds it with the wideband value and reads back whatever the
		/// native side leaves there.
		/// </summary>
		[DllImport("Speex.dll", EntryPoint="SpeexDecode")]
		public static extern int SpeexDecode(byte[] Input, int InLen, ref IntPtr Output, ref int OutLen, ref int Mode);
		[DllImport("Speex.dll", EntryPoint="SpeexFree")]
		public static extern void SpeexFree(ref IntPtr Output);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Init")]
		public static extern int SpeexComp_Init(int Mode, int Quality, int Complexity, out int InBufferSize, ref IntPtr Handle, ref IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Packet_Reset")]
		public static extern void SpeexComp_Packet_Reset(IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Packet_FrameEncode")]
		public static extern void SpeexComp_Packet_FrameEncode(byte[] Input, int InOffs, IntPtr Handle, IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Packet_Bytes")]
		public static extern void SpeexComp_Packet_Bytes(out int OutBytes, IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Packet_Write")]
		public static extern void SpeexComp_Packet_Write(byte[] Output, int OutOffs, int OutSize, out int OutBytes, IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexComp_Deinit")]
		public static extern int SpeexComp_Deinit(IntPtr Handle, IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexDecomp_Init")]
		public static extern int SpeexDecomp_Init(int Mode, out int OutBufferSize, ref IntPtr Handle, ref IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexDecomp_Frame_Read")]
		public static extern void SpeexDecomp_Frame_Read(byte[] Input, int InOffs, int InLen, IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexDecomp_Frame_Decode")]
		public static extern int SpeexDecomp_Frame_Decode(byte[] Output, int OutOffs, IntPtr Handle, IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexDecomp_Deinit")]
		public static extern int SpeexDecomp_Deinit(IntPtr Handle, IntPtr State);
		[DllImport("Speex.dll", EntryPoint="SpeexResample_Init")]
		public static extern int SpeexResample_Init(int Channels, int InRate, int OutRate, int Quality, ref IntPtr Handle);
		/// <summary>
		/// InSamples and OutSamples are passed by ref, so the native side can overwrite both
		/// counts.
		/// </summary>
		[DllImport("Speex.dll", EntryPoint="SpeexResample_Process")]
		public static extern int SpeexResample_Process(byte[] InData, ref int InSamples, byte[] OutData, ref int OutSamples, IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexResample_Reset")]
		public static extern int SpeexResample_Reset(IntPtr Handle);
		[DllImport("Speex.dll", EntryPoint="SpeexResample_Deinit")]
		public static extern int SpeexResample_Deinit(IntPtr Handle);
		/// <summary>
		/// With no EntryPoint given, the C# method name itself is used as the export name, and the
		/// same holds for the declarations below.
		/// </summary>
		[DllImport("Speex.dll")]
		public static extern int Resample_Mix(int InChannels, int InBitsPerSample, byte[] InData, int InStartSample, int InSamples, int OutChannels, int OutBitsPerSample, byte[] OutData, int OutStartSample, int OutBuffSamples);
		[DllImport("Speex.dll")]
		public static extern int Resample_Init(int InChannels, int InBitsPerSample, int InRate, int OutChannels, int OutBitsPerSample, int OutRate, int Quality, ref IntPtr Handle);
		[DllImport("Speex.dll")]
		public static extern int Resample_Process(byte[] InData, ref int InSamples, byte[] OutData, ref int OutSamples, IntPtr Handle);
		[DllImport("Speex.dll")]
		public static extern int Resample_Reset(IntPtr Handle);
		[DllImport("Speex.dll")]
		public static extern int Resample_Deinit(IntPtr Handle);
		/// <summary>
		/// Runs the delegate and returns its int result, or a fixed nonzero code chosen by the
		/// exception type, so callers only ever test an int. The catch clauses must stay in this
		/// order, because C# rejects a specific catch placed after a broader one that already
		/// covers it.
		/// </summary>
		public static int SafeCall(Func<int> Method)
		{
			try
			{
				return Method();
			}
			catch (ExternalException)
			{
				return 15794175;
			}
			catch (AccessViolationException)
			{
				return 15794174;
			}
			catch (OutOfMemoryException)
			{
				return 15794173;
			}
			catch (Exception)
			{
				// DllNotFoundException and EntryPointNotFoundException derive from
				// TypeLoadException, not ExternalException, so a missing Speex.dll ends up here.
				return 16777215;
			}
		}
	}
}
