/*
 * Managed wrappers that run the native Speex calls through SafeCall and copy each returned native
 * buffer into managed arrays. They free the native pointer afterwards and pass on the native or
 * SafeCall return code, with 0 meaning success. All Decode overloads lead into one core overload,
 * which can split the decoded bytes into equal-sized chunks. The single-array overloads request
 * the whole output as one chunk.
 */
using System;
using System.Runtime.InteropServices;

namespace TorbeVik.Voice.AudioLib.SpeexNet
{
	public static class Speex
	{
		public static int Encode(byte[] Input, int InputLen, SpeexMode Mode, int Quality, int Complexity, out byte[] Output)
		{
			// Output stays null whenever Ret is nonzero.
			Output = null;
			IntPtr Out = IntPtr.Zero;
			int OutLen = 0;
			int Ret = LibSpeex.SafeCall(() => LibSpeex.SpeexEncode(Input, InputLen, (int)Mode, Quality, Complexity, ref Out, ref OutLen));
			if (Ret == 0)
			{
				Output = new byte[OutLen];
				Marshal.Copy(Out, Output, 0, OutLen);
			}
			// SpeexFree is called whatever Ret is, and its own result is discarded.
			LibSpeex.SafeCall(() => { LibSpeex.SpeexFree(ref Out); return 0; });
			return Ret;
		}

		public static int Encode(byte[] Input, SpeexMode Mode, int Quality, int Complexity, out byte[] Output)
		{
			// Input.Length is read outside SafeCall, so a null Input throws here rather than
			// returning a code.
			return Encode(Input, Input.Length, Mode, Quality, Complexity, out Output);
		}

		public static int Decode(byte[] Input, int InputLen, out byte[][] Output, int OutSize, out SpeexMode Mode)
		{
			Output = null;
			IntPtr Out = IntPtr.Zero;
			int OutLen = 0;
			// The wideband value is 1 as an int, and the native call may replace it.
			int M = (int)SpeexMode.SPEEX_MODEID_WB;
			int Ret = LibSpeex.SafeCall(() => LibSpeex.SpeexDecode(Input, InputLen, ref Out, ref OutLen, ref M));
			Mode = (SpeexMode)M;
			if (Ret == 0)
			{
				// Any OutSize below 2, such as the 0 passed by the single-array overloads, means
				// one chunk holding all OutLen bytes.
				if (OutSize < 2)
				{
					OutSize = OutLen;
				}
				// Integer division drops any tail: with OutLen 1000 and OutSize 320 there are 3
				// chunks, and the last 40 bytes are not copied.
				Output = new byte[OutLen / OutSize][];
				for (int bi = 0; bi < (OutLen / OutSize); bi++)
				{
					Output[bi] = new byte[OutSize];
					// The offset is added as a long so that the pointer arithmetic keeps 64-bit
					// addresses.
					Marshal.Copy((IntPtr)((long)Out + (bi * OutSize)), Output[bi], 0, OutSize);
				}
			}
			LibSpeex.SafeCall(() => { LibSpeex.SpeexFree(ref Out); return 0; });
			return Ret;
		}

		public static int Decode(byte[] Input, out byte[][] Output, int OutSize, out SpeexMode Mode)
		{
			return Decode(Input, Input.Length, out Output, OutSize, out Mode);
		}

		public static int Decode(byte[] Input, int InputLen, out byte[] Output, out SpeexMode Mode)
		{
			Output = null;
			byte[][] t;
			int Ret = Decode(Input, InputLen, out t, 0, out Mode);
			if (Ret == 0)
			{
				if (t == null || t.Length != 1)
				{
					// -9 signals a successful native decode whose result is not exactly one chunk.
					Ret = -9;
				}
				else
				{
					Output = t[0];
				}
			}
			return Ret;
		}

		public static int Decode(byte[] Input, out byte[] Output, out SpeexMode Mode)
		{
			return Decode(Input, Input.Length, out Output, out Mode);
		}

		public static int Decode(byte[] Input, int InputLen, out byte[][] Output, int OutSize)
		{
			SpeexMode M;
			return Decode(Input, InputLen, out Output, OutSize, out M);
		}

		public static int Decode(byte[] Input, out byte[][] Output, int OutSize)
		{
			SpeexMode M;
			return Decode(Input, out Output, OutSize, out M);
		}

		public static int Decode(byte[] Input, int InputLen, out byte[] Output)
		{
			SpeexMode M;
			return Decode(Input, InputLen, out Output, out M);
		}

		public static int Decode(byte[] Input, out byte[] Output)
		{
			SpeexMode M;
			return Decode(Input, out Output, out M);
		}
	}
	/// <summary>
	/// Each value's position (0, 1, 2) is the int handed to the native Mode parameter.
	/// </summary>
	public enum SpeexMode
	{
		SPEEX_MODEID_NB,
		SPEEX_MODEID_WB,
		SPEEX_MODEID_UWB
	}
	public enum SpeexContainer
	{
		None,
		GOF,
		Flash,
		Packet,
		Ogg
	}
}
