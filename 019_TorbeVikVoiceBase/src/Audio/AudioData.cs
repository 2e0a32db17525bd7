using System;
using System.Collections.Generic;
using System.Linq;

namespace TorbeVik.Voice.Base.Audio
{
    /// <summary>
    /// One quantum of voice data (10msec).
    /// </summary>
    [Serializable]
    public class AudioAtom : ICloneable, IAtom
    {
        /// <summary>
        /// Number of atoms per second.
        /// </summary>
        public const int AtomsPerSec = 100;

        //---------------------
        //properties
        //---------------------

        /// <summary>
        /// Format of the data.
        /// </summary>
        public readonly PCMAudioFormat Format;

        //---------------------
        //data members
        //---------------------

        /// <summary>
        /// Voice data.
        /// </summary>
        protected byte[] Data = null;

        /// <summary>
        /// 100.
        /// </summary>
        public int GetAtomsPerSec()
        {
            // Fixed at 100, so one atom is always 10 ms whatever the format.
            return AudioAtom.AtomsPerSec;
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AudioAtom()
        {
            this.Format = new PCMAudioFormat();
            // Default format 16 kHz, mono, 16-bit gives 16000*1*2/100 = 320 bytes of silence.
            Data = new byte[Format.AtomBytes];
        }

        /// <summary>
        /// Constructor from the data.
        /// </summary>
        /// <param name="Data"></param>
        public AudioAtom(Span<byte> Data, PCMAudioFormat Format) : this(Data.ToArray(), Format)
        {
        }
        
        /// <summary>
        /// Constructor from the data.
        /// </summary>
        /// <param name="Data"></param>
        public AudioAtom(byte[] Data, PCMAudioFormat Format)
        {
            this.Format = Format;
            // Format is assigned before this check; the exception is thrown in the constructor, so
            // no half-built object gets out.
            if (Format == null) throw new ArgumentException("Format has to be given for creation of atomic audio data.");
            if (Data == null || Data.Length != Format.AtomBytes) throw new ArgumentException("Atomic audio data of given format must be " + Format.AtomBytes.ToString() + " bytes long.");
            // Stores the caller's array without copying; later changes to that array change this
            // atom.
            this.Data = Data;
        }
        
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="Copy"></param>
        public AudioAtom(AudioAtom Copy)
        {
            // Copy itself being null throws NullReferenceException, not ArgumentException.
            if (Copy.Format == null || Copy.Data == null) throw new ArgumentException("It is possible to copy valid atomic audio data only.");
            this.Format = Copy.Format;
            // The length comes from the format, not from the source array, which the byte[]
            // constructor guaranteed to be AtomBytes long.
            Data = new byte[Format.AtomBytes];
            Array.Copy(Copy.Data, Data, Data.Length);
        }

        /// <summary>
        /// The copied atom.
        /// </summary>
        /// <returns></returns>
        //Clonable
        public object Clone()
        {
            return new AudioAtom(this);
        }//met

        /// <summary>
        /// Returns the raw sample data.
        /// </summary>
        /// <returns></returns>
        public byte[] GetData()
        {
            // Returns the internal array itself, so writes through it change the atom.
            return Data;
        }

        /// <summary>
        /// Size of the atom (10msec).
        /// </summary>
        /// <returns></returns>
        public int GetDataLength()
        {
            return Data == null ? 0 : Data.Length;
        }

        //---------------------
        //static
        //---------------------

        /// <summary>
        /// Copies a list of audio atoms.
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public static List<AudioAtom> Copy(List<AudioAtom> Source)
        {
            List<AudioAtom> ret = new List<AudioAtom>();
            // A null Source list or a null element throws.
            foreach (AudioAtom p in Source) ret.Add(new AudioAtom(p));
            return ret;
        }
    }//class

    /// <summary>
    /// An abstract audio data format.
    /// </summary>
    [Serializable]
    public abstract class AudioFormat
    {
        public AudioFormat() { }

        /// <summary>
        /// Format equality testing.
        /// </summary>
        /// <param name="Obj"></param>
        /// <returns></returns>
        public virtual bool IsEqual(AudioFormat Obj)
        {
            // Base check only rules out null; subclasses add the field comparisons.
            if (Obj == null) return false;
            return true;
        }

        /// <summary>
        /// Copies the format object.
        /// </summary>
        public abstract AudioFormat Copy();
    }//class

    /// <summary>
    /// PCM format {number of channels, sample rate, number of bits per sample}.
    /// </summary>
    [Serializable]
    public sealed class PCMAudioFormat : AudioFormat
    {
        public readonly int Channels;
        public readonly int SampleRate;
        public readonly int BitsPerSample;

        /// <summary>
        /// The size of one blok of data [100 - one atom]
        /// </summary>
        public int AtomBytes { get { return SampleRate * Channels * (BitsPerSample / 8) / AudioAtom.AtomsPerSec; } }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PCMAudioFormat()
        {
            this.Channels = 1;
            this.SampleRate = 16000;
            this.BitsPerSample = 16;
        }

        public PCMAudioFormat(int Channels, int SampleRate, int BitsPerSample)
        {
            this.Channels = Channels;
            this.SampleRate = SampleRate;
            this.BitsPerSample = BitsPerSample;
        }

        public PCMAudioFormat(PCMAudioFormat Copy)
        {
            Channels = Copy.Channels;
            SampleRate = Copy.SampleRate;
            BitsPerSample = Copy.BitsPerSample;
        }

        public override bool IsEqual(AudioFormat Obj)
        {
            PCMAudioFormat format = Obj as PCMAudioFormat;
            if (format == null) return false;
            return base.IsEqual(format) && (format.Channels == Channels) && (format.SampleRate == SampleRate) && (format.BitsPerSample == BitsPerSample);
        }

        public override AudioFormat Copy()
        {
            return new PCMAudioFormat(this);
        }

        public int Samples2Bytes(int Samples)
        {
            // For example 160 samples at 16-bit mono gives 320 bytes. Samples are counted per
            // channel.
            return Samples * (Channels * (BitsPerSample / 8));
        }
        public int Bytes2Samples(int Bytes)
        {
            // Integer division truncates a partial sample frame. BitsPerSample below 8 divides by
            // zero.
            return Bytes / Channels / (BitsPerSample / 8);
        }
        public int Sec2Bytes(double Sec)
        {
            // Truncates to whole sample frames before scaling, so the result is always
            // frame-aligned, for example 0.01 s at 16 kHz 16-bit mono gives 320.
            return (int)(Sec * SampleRate) * Channels * (BitsPerSample / 8);
        }
        public double Bytes2Sec(int Bytes)
        {
            // Inverse of Sec2Bytes without rounding, for example 320 bytes at 16 kHz 16-bit mono
            // gives 0.01 s.
            return (double)Bytes / (SampleRate * Channels * (BitsPerSample / 8));
        }
    }//class
}//ns
