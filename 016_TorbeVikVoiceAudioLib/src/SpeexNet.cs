/*
 * Wraps native Speex encoder, decoder and resampler handles in disposable classes that report
 * results as integer status codes. Each Init obtains Handle (and State for the codecs) through
 * LibSpeex calls run via SafeCall, the working methods pass those pointers back, and Deinit
 * releases them and zeros the fields. Dispose and the finalizer both reach Deinit under a lock on
 * the instance. SpeexComp encodes either a whole buffer at once (Packet) or streamed chunks
 * (Packet_Add, then Packet_Write), carrying partial frames between calls in a cache. SpeexDecomp
 * decodes a plain packet, a packet behind a one-byte prefix (Flash), or a group of fixed-size
 * frames behind an 8-byte header (GOF).
 */
using System;

namespace TorbeVik.Voice.AudioLib
{
  namespace SpeexNet
  {
    public class SpeexComp : IDisposable
    {
      /// <summary>
      /// Bytes in one input frame, written by the native init through an out argument; every native
      /// encode step consumes exactly this many bytes.
      /// </summary>
      protected int InBufferSize;
      public const int MaxFrameSize = 2000;
      protected int bitRate;
      public virtual int BufferSize
      {
        get{return this.InBufferSize;}
      }
      public int BitRate
      {
        get{return this.bitRate;}
      }
      protected bool Initialized;
      
      /// <summary>
      /// True while a streamed packet is open; the first Packet_Add after it becomes false resets
      /// the native bit buffer.
      /// </summary>
      protected bool ProbihaPrubeznyPacket;
      /// <summary>
      /// Holds leftover input shorter than one frame between Packet_Add calls; Packet_Add_Cache_Ptr
      /// counts the valid bytes at its start.
      /// </summary>
      protected byte[] Packet_Add_Cache;
      protected int Packet_Add_Cache_Ptr;

      ~SpeexComp()
      {
        this.Dispose(false);
      }
      
      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      /// <summary>
      /// Deinit returns -1 without a native call when not initialized, so a Dispose followed by the
      /// finalizer, or repeated Dispose calls, release the native state only once.
      /// </summary>
      protected virtual void Dispose(bool Disposing)
      {
        lock(this)
        {
          this.Deinit();
        }
      }
      
      public void Close()
      {
        this.Dispose();
      }
      
      public virtual int Init(SpeexMode Mode, int Quality, int Complexity)
      {
        // -5 means already initialized; call Deinit first to change mode or quality.
        if(this.Initialized) return -5;
        
        this.ProbihaPrubeznyPacket = false;
        this.Packet_Add_Cache_Ptr = 0;
        
        // The fields are passed straight to the native init, which fills InBufferSize, Handle and
        // State; on a nonzero result Initialized stays false.
        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexComp_Init((int)Mode, Quality, Complexity, out this.InBufferSize, ref this.Handle, ref this.State); });
        if(iError != 0) return iError;
        
        this.Initialized = true;
        
        this.bitRate = 0;
        // bitRate is looked up only for quality 0..10 and the three listed modes, otherwise it
        // stays 0; for example, WB at quality 8 gives 27800.
        if(Quality >= 0 && Quality <= 10)
        {
          switch(Mode)
          {
            case SpeexMode.SPEEX_MODEID_NB:  this.bitRate = this.bitRate_NB[Quality]; break;
            case SpeexMode.SPEEX_MODEID_WB:  this.bitRate = this.bitRate_WB[Quality]; break;
            case SpeexMode.SPEEX_MODEID_UWB: this.bitRate = this.bitRate_UWB[Quality]; break;
          }
        }
        
        return 0;
      }

      public virtual int Packet(byte[] Input, int InputFrom, int InputLen, ref byte[] Output, int OutputFrom, out int OutputLen)
      {
        // At least one full frame is required, and the range must lie inside Input.
        if(Input == null || InputLen < this.InBufferSize || Input.Length < (InputFrom+InputLen))
        {
          OutputLen = 0;
          return -1;
        }

        // Clears the native bit buffer so the packet holds only this call's frames; it also
        // abandons any streamed packet, hence the flag and cache reset below.
        int iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Reset(this.Handle); return 0;});
        if(iError != 0)
        {
          OutputLen = 0;
          return iError;
        }
        
        this.ProbihaPrubeznyPacket = false;
        this.Packet_Add_Cache_Ptr = 0;

        // Only whole frames are encoded and trailing bytes are dropped; with InBufferSize 320 and
        // InputLen 700, frames start at 0 and 320 and the last 60 bytes are ignored.
        for(int i=0; (i+this.InBufferSize) <= InputLen; i+=this.InBufferSize)
        { 
          iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_FrameEncode(Input, InputFrom+i, this.Handle, this.State); return 0;});
          if(iError != 0)
          {
            OutputLen = 0;
            return iError;
          }
        }
        
        int _OutputLen = 0;
        // The encoded size is queried first so Output can be sized before the write.
        iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Bytes(out _OutputLen, this.Handle); return 0;});
        OutputLen = _OutputLen;
        if(iError != 0)
        {
          OutputLen = 0;
          return iError;
        }
        
        // Output is replaced by a larger array when too small, keeping the bytes before
        // OutputFrom.
        if(Output == null || Output.Length < (OutputFrom+OutputLen))
        {
          byte[] T =  new byte[OutputFrom+OutputLen];
          if(Output != null && OutputFrom > 0 && Output.Length > 0)
            Array.Copy(Output, T, OutputFrom > Output.Length ? Output.Length : OutputFrom);
          Output = T;
        }
        // Anonymous methods cannot capture ref or out parameters, so the array goes through a
        // local and is assigned back afterwards.
        byte[] _Output = Output;
        
        // The status of the write itself is what the method returns.
        iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Write(_Output, OutputFrom, _Output.Length, out _OutputLen, this.Handle); return 0;});
        Output = _Output;
        OutputLen = _OutputLen;
        
        return iError;
      }
      
      public virtual int Packet(byte[] Input, ref byte[] Output, out int OutputLen)
      {
        return this.Packet(Input, 0, Input.Length, ref Output, 0, out OutputLen);
      }
      
      public virtual void Packet_Reset()
      {
        this.ProbihaPrubeznyPacket = false;
        this.Packet_Add_Cache_Ptr = 0;
      }
      
      /// <summary>
      /// Appends PCM bytes to the open packet, encoding each full frame as soon as it is complete;
      /// it returns no status.
      /// </summary>
      public virtual void Packet_Add(byte[] Input, int InputFrom, int InputLen)
      {
        // The first append after Packet_Write opens a new packet by resetting the native bit
        // buffer.
        if(!this.ProbihaPrubeznyPacket)
        {
          LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Reset(this.Handle); return 0;});
          this.ProbihaPrubeznyPacket = true;
        }
        
        // The cache is allocated lazily at one frame's size; existing cached bytes are kept if it
        // must grow.
        if(this.Packet_Add_Cache == null || this.Packet_Add_Cache.Length < this.InBufferSize)
        {
          byte[] T =  new byte[this.InBufferSize];
          if(this.Packet_Add_Cache != null && this.Packet_Add_Cache_Ptr > 0 && this.Packet_Add_Cache.Length > 0)
            Array.Copy(this.Packet_Add_Cache, T, this.Packet_Add_Cache_Ptr > this.Packet_Add_Cache.Length ? this.Packet_Add_Cache.Length : this.Packet_Add_Cache_Ptr);
          this.Packet_Add_Cache = T;
        }
        
        // Strictly less, so input that exactly completes a frame takes the encoding branch.
        if((this.Packet_Add_Cache_Ptr+InputLen) < this.InBufferSize)
        {
          Array.Copy(Input, InputFrom, this.Packet_Add_Cache, this.Packet_Add_Cache_Ptr, InputLen);
          this.Packet_Add_Cache_Ptr += InputLen;
        }
        else
        {
          // Tops up the pending partial frame and encodes it; with InBufferSize 320, 200 bytes
          // cached and 500 added, Pad is 120, then 380 remain, one more frame is encoded and 60
          // bytes are cached.
          if(this.Packet_Add_Cache_Ptr > 0)
          {
            int Pad = this.InBufferSize - this.Packet_Add_Cache_Ptr;
            Array.Copy(Input, InputFrom, this.Packet_Add_Cache, this.Packet_Add_Cache_Ptr, Pad);
            LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_FrameEncode(this.Packet_Add_Cache, 0, this.Handle, this.State); return 0;});
            
            this.Packet_Add_Cache_Ptr = 0;
            InputFrom += Pad;
            InputLen -= Pad;
          }
          
          while(InputLen >= this.InBufferSize)
          {
            LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_FrameEncode(Input, InputFrom, this.Handle, this.State); return 0;});
            
            InputFrom += this.InBufferSize;
            InputLen -= this.InBufferSize;
          }
          
          // The remainder, always shorter than one frame, is kept at the start of the cache.
          if(InputLen > 0)
            Array.Copy(Input, InputFrom, this.Packet_Add_Cache, 0, InputLen);
          this.Packet_Add_Cache_Ptr = InputLen;
        }        
      }
      
      public virtual void Packet_Add(byte[] Input)
      {
        this.Packet_Add(Input, 0, Input.Length);
      }
      
      /// <summary>
      /// Writes out the frames added since the packet was opened; the cached partial frame is not
      /// encoded and Packet_Add_Cache_Ptr is not cleared, so those bytes begin the next packet's
      /// first frame.
      /// </summary>
      public virtual void Packet_Write(ref byte[] Output, int OutputFrom, out int OutputLen)
      {
        int _OutputLen = 0;
        LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Bytes(out _OutputLen, this.Handle); return 0;});
        OutputLen = _OutputLen;
        
        if(Output == null || Output.Length < (OutputFrom+OutputLen))
        {
          byte[] T =  new byte[OutputFrom+OutputLen];
          if(Output != null && OutputFrom > 0 && Output.Length > 0)
            Array.Copy(Output, T, OutputFrom > Output.Length ? Output.Length : OutputFrom);
          Output = T;
        }
        byte[] _Output = Output;
        
        LibSpeex.SafeCall(delegate{LibSpeex.SpeexComp_Packet_Write(_Output, OutputFrom, _Output.Length, out _OutputLen, this.Handle); return 0;});
        OutputLen = _OutputLen;
        Output = _Output;
        
        // Closing the packet makes the next Packet_Add reset the native bit buffer.
        this.ProbihaPrubeznyPacket = false;
      }
      
      public virtual void Packet_Write(ref byte[] Output, out int OutputLen)
      {
        this.Packet_Write(ref Output, 0, out OutputLen);
      }
      
      /// <summary>
      /// Bit rates indexed by quality 0..10, one table per mode, read only by Init.
      /// </summary>
      protected int[] bitRate_NB  = new int[] { 2150, 3950, 5950,  8000,  8000,  11000, 11000, 15000, 15000, 18200, 24600 };
      protected int[] bitRate_WB  = new int[] { 3950, 5750, 7750,  9800,  12800, 16800, 20600, 23800, 27800, 34400, 42400 };
      protected int[] bitRate_UWB = new int[] { 4150, 7550, 9550, 11600, 14600, 18600, 22400, 25600, 29600, 36200, 44200 };
      
      protected IntPtr Handle = IntPtr.Zero;
      protected IntPtr State  = IntPtr.Zero;
      
      /// <summary>
      /// Returns -1 when not initialized; the pointers and flag are cleared even if the native
      /// deinit reports an error.
      /// </summary>
      public virtual int Deinit()
      {
        if(!this.Initialized) return -1;

        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexComp_Deinit(this.Handle, this.State);});
        
        this.Handle = IntPtr.Zero;
        this.State = IntPtr.Zero;
        
        this.Initialized = false;

        return iError;
      }
    }
    
    public class SpeexDecomp : IDisposable
    {
      /// <summary>
      /// Bytes of decoded output per frame, set by the native init; the decode loops advance the
      /// output by this amount per frame.
      /// </summary>
      protected int OutBufferSize;
      public virtual int BufferSize
      {
        get{return this.OutBufferSize;}
      }
      protected bool Initialized;

      ~SpeexDecomp()
      {
        this.Dispose(false);
      }
      
      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool Disposing)
      {
        lock(this)
        {
          this.Deinit();
        }
      }
      
      public void Close()
      {
        this.Dispose();
      }
      
      public virtual int Init(SpeexMode Mode)
      {
        // -5 means already initialized; Initialized is set only when the native init returns 0.
        if(this.Initialized) return -5;
        
        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexDecomp_Init((int)Mode, out this.OutBufferSize, ref this.Handle, ref this.State); });

        if(iError == 0) 
          this.Initialized = true;
        
        return iError;
      }
      
      public virtual int Packet(byte[] Input, int From, int InputLen, ref byte[] Output, out int OutputLen)
      {
        int iError = 0;
        OutputLen = 0;
        
        // The bounds test is written as From > Length - InputLen so that a large From plus
        // InputLen cannot overflow.
        if(Input == null || From < 0 || InputLen < 0 || From > Input.Length - InputLen) return -3;
        
        // Loads the whole packet into the native bit buffer; the loop below then pulls frames from
        // it.
        iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexDecomp_Frame_Read(Input, From, InputLen, this.Handle); return 0;});
        if(iError != 0) return iError;
        
        // Decodes frames until the native decode returns -1, which the loop treats as no more
        // frames; any other nonzero code aborts with that code.
        while(true)
        {
          // Grows Output so one more frame fits after OutputLen, keeping frames already decoded;
          // with OutBufferSize 640 and two frames done, Output needs at least 1920 bytes.
          if(Output == null || Output.Length < (OutputLen+OutBufferSize))
          {
            byte[] T =  new byte[OutputLen+OutBufferSize];
            if(Output != null && OutputLen > 0 && Output.Length > 0)
              Array.Copy(Output, T, OutputLen > Output.Length ? Output.Length : OutputLen);
            Output = T;
          }
          byte[] _Output = Output;
          int __OutputLen = OutputLen;
          
          iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexDecomp_Frame_Decode(_Output, __OutputLen, this.Handle, this.State);});
          if(iError == -1) break;
          if(iError != 0)  return iError;
          OutputLen += OutBufferSize;
        }
        
        // A packet yielding no frames returns -1.
        if(OutputLen > 0) return 0;
        return -1;
      }
      
      public virtual int Packet(byte[] Input, ref byte[] Output, out int OutputLen)
      {
        return this.Packet(Input, 0, Input.Length, ref Output, out OutputLen);
      }

      /// <summary>
      /// Skips the first byte of the input and decodes the rest as a plain packet; an empty or
      /// out-of-range input gives -3.
      /// </summary>
      public virtual int Flash(byte[] Input, int From, int InputLen, ref byte[] Output, out int OutputLen)
      {
        if(Input == null || InputLen < 1 || Input.Length < (From+InputLen))
        {
          OutputLen = 0;
          return -3;
        }
        
        return this.Packet(Input, From+1, InputLen-1, ref Output, out OutputLen);
      }
      
      public virtual int Flash(byte[] Input, ref byte[] Output, out int OutputLen)
      {
        return this.Flash(Input, 0, Input.Length, ref Output, out OutputLen);
      }

      /// <summary>
      /// Input is an 8-byte header of two Int32 values in the machine's byte order, Count frames
      /// and FRMS bytes per frame, followed by Count frames of FRMS bytes each.
      /// </summary>
      public virtual int GOF(byte[] Input, int From, int InputLen, ref byte[] Output, out int OutputLen)
      {
        OutputLen = 0;
        
        if(Input == null || From < 0 || InputLen < 0 || From > Input.Length - InputLen) return -3;
        
        if(InputLen < 8) return -3;
        int Count = BitConverter.ToInt32(Input, From);
        int FRMS  = BitConverter.ToInt32(Input, From+4);
        int Ptr = From+8;
        
        if(Count < 1 || FRMS < 1) return -3;
        // Long arithmetic keeps these checks from overflowing; output is capped below 1 GiB, and
        // the frames must fit after the header, e.g. Count 3 and FRMS 20 need InputLen of at least
        // 68.
        if(((long)Count*this.OutBufferSize) >= (1024*1024*1024)) return -3;
        if(((long)Count*FRMS) > (InputLen-8)) return -3;
        
        // A new array is allocated when too small, without keeping old contents, since every frame
        // slot is written.
        if(Output == null || Output.Length < (Count*this.OutBufferSize))
          Output = new byte[Count*this.OutBufferSize];
        
        int iError = 0;
        for(int i=0; i<Count; i++)
        {
          iError = LibSpeex.SafeCall(delegate{LibSpeex.SpeexDecomp_Frame_Read(Input, Ptr, FRMS, this.Handle); return 0;});
          if(iError != 0) return iError;
          
          byte[] _Output = Output;
          // Frame i is decoded into the slot starting at i*OutBufferSize.
          iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexDecomp_Frame_Decode(_Output, i*this.OutBufferSize, this.Handle, this.State);});
          
          // -1 before the last frame gives -4; on the last frame it is accepted, the frame is
          // counted, and -1 becomes the method's return value.
          if(iError == -1 && i+1 < Count) return -4;
          if(iError != 0 && iError != -1) return iError;
          OutputLen += this.OutBufferSize;
          Ptr += FRMS;
        }
        
        return iError;
      }
      
      public virtual int GOF(byte[] Input, ref byte[] Output, out int OutputLen)
      {
        return this.GOF(Input, 0, Input.Length, ref Output, out OutputLen);
      }

      protected IntPtr Handle = IntPtr.Zero;
      protected IntPtr State  = IntPtr.Zero;

      public virtual int Deinit()
      {
        if(!this.Initialized) return -1;

        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.SpeexDecomp_Deinit(this.Handle, this.State);});
        
        this.Handle = IntPtr.Zero;
        this.State = IntPtr.Zero;
        
        this.Initialized = false;

        return iError;
      }
    }
    
    public class Resampler : IDisposable
    {
      protected bool Initialized;

      ~Resampler()
      {
        this.Dispose(false);
      }
      
      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }
      
      protected virtual void Dispose(bool Disposing)
      {
        lock(this)
        {
          this.Deinit();
        }
      }
      
      public void Close()
      {
        this.Dispose();
      }
      
      public virtual int Init(int InChannels, int InBitsPerSample, int InRate, int OutChannels, int OutBitsPerSample, int OutRate, int Quality)
      {
        // -2 means already initialized, unlike the -5 the codec classes use.
        if(this.Initialized) return -2;
        
        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.Resample_Init(InChannels, InBitsPerSample, InRate, OutChannels, OutBitsPerSample, OutRate, Quality, ref this.Handle);});
        
        if(iError == 0) this.Initialized = true;
        
        return iError;
      }
      
      /// <summary>
      /// The sample counts go through locals because anonymous methods cannot capture ref
      /// parameters; whatever the native call writes to them is passed back to the caller.
      /// </summary>
      public virtual int Process(byte[] InData, ref int InSamples, byte[] OutData, ref int OutSamples)
      {
        int _InSamples = InSamples;
        int _OutSamples = OutSamples;
        
        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.Resample_Process(InData, ref _InSamples, OutData, ref _OutSamples, this.Handle);});

        InSamples = _InSamples;
        OutSamples = _OutSamples;
        
        return iError;
      }
      
      public virtual int Reset()
      {
        return LibSpeex.SafeCall(delegate{return LibSpeex.Resample_Reset(this.Handle);}); 
      }
      
      protected IntPtr Handle = IntPtr.Zero;

      /// <summary>
      /// Returns -1 when not initialized; otherwise the handle and flag are cleared whatever the
      /// native deinit returns.
      /// </summary>
      public virtual int Deinit()
      {
        if(!this.Initialized) return -1;

        int iError = LibSpeex.SafeCall(delegate{return LibSpeex.Resample_Deinit(this.Handle);});
        
        this.Handle = IntPtr.Zero;
        
        this.Initialized = false;

        return iError;
      }      
    }
  }
}
