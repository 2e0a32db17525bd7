/*
 * Converts audio buffers between PCM and Speex formats, resampling when the uncompressed forms
 * differ. Init fixes the input and output formats and creates a resampler only if their PCM forms
 * are unequal, and it must succeed before any Convert call. The byte-array Convert overloads
 * decode Speex input, resample if needed and encode Speex output. The AudioAtom list overloads
 * pack or split fixed-size atoms around those byte overloads. Failures return false and record a
 * code and message through Error, and Deinit, reached through Dispose, Close or the finalizer,
 * releases the resampler.
 */
using System;
using System.Collections.Generic;
using TorbeVik.Voice.AudioLib.SpeexNet;
using TorbeVik.Voice.Base.Audio; 

namespace TorbeVik.Voice.Base.AudioControl
    {
    public class AudioConverter
        {
        /// <summary>
        /// Only Error writes this field, so after a failure the code stays set through later
        /// successful calls.
        /// </summary>
        public uint LastErrorCode { get { return lasterrorcode; } }
        public string LastError { get { return lasterror; } }
        protected uint lasterrorcode = Errors.OK;
        /// <summary>
        /// Records the failure and returns false, so callers can write "return Error(...)" as the
        /// whole failure path of a bool method.
        /// </summary>
        protected bool Error(uint Code, string Message) { lasterror = Message; lasterrorcode = Code; return false; }
        public const int DefaultResamplingQuality = 3; 
        public static class Errors
            {
            public const int OK = 0;
            public const int NotInitialized = 1;
            public const int AlreadyInitialized = 2;
            public const int InvalidArgument = 3;
            public const int InsufficientOutputBufferSize = 4;
            public const int FailedToInitializeResampler = 5;
            public const int FailedToInitializeSpeexComp = 6;
            public const int FailedToInitializeSpeexDecomp = 7;
            public const int FailedToProcessResampler = 8;
            public const int FailedToProcessSpeexComp = 9;
            public const int FailedToProcessSpeexDecomp = 10;
            public const int FailedToDeinitializeResampler = 11;
            public const int FailedToDeinitializeSpeexComp = 12;
            public const int FailedToDeinitializeSpeexDecomp = 13;
            public const int InvalidInputFormat = 14;
            }
        protected string lasterror = "";
        /// <summary>
        /// Passed unchanged to Resampler.Init as its quality argument.
        /// </summary>
        protected int ResamplingQuality = DefaultResamplingQuality; 
        public AudioConverter() { }
        public AudioConverter(int ResamplingQuality) { this.ResamplingQuality = ResamplingQuality; }
        /// <summary>
        /// Private copies taken in Init, so later changes to the caller's format objects do not
        /// affect an initialized converter.
        /// </summary>
        protected AudioFormat InFormat = null, OutFormat = null;
        protected bool Initialized = false;
        /// <summary>
        /// Stays null when the input and output PCM forms are equal, and every path that calls
        /// Process first checks that the forms differ.
        /// </summary>
        protected Resampler Resampler = null;
        public AudioFormat InputFormat { get { return InFormat; } } 
        public AudioFormat OutputFormat { get { return OutFormat; } } 
        /// <summary>
        /// Returns false with InvalidArgument on a null format and with AlreadyInitialized if
        /// Deinit has not run since the last successful Init.
        /// </summary>
        public bool Init(AudioFormat InFormat, AudioFormat OutFormat)
            {
            if (InFormat == null || OutFormat == null) { return Error(Errors.InvalidArgument, "Input and output format must be specified."); }
            if (Initialized) { return Error(Errors.AlreadyInitialized, "Converter is already initialized, must be deinitialized first."); }
            this.InFormat = InFormat.Copy();
            this.OutFormat = OutFormat.Copy();
            // Any format that is not PCMAudioFormat is cast to SpeexAudioFormat, so the resampler
            // is configured from the PCM form each side carries after decoding or before encoding.
            PCMAudioFormat pInFormat = (InFormat is PCMAudioFormat ? (PCMAudioFormat)InFormat : ((SpeexAudioFormat)InFormat).Uncompressed);
            PCMAudioFormat pOutFormat = (OutFormat is PCMAudioFormat ? (PCMAudioFormat)OutFormat : ((SpeexAudioFormat)OutFormat).Uncompressed);
            if (!pInFormat.IsEqual(pOutFormat))
                {
                Resampler = new Resampler();
                int Result = Resampler.Init(pInFormat.Channels, pInFormat.BitsPerSample, pInFormat.SampleRate,
                    pOutFormat.Channels, pOutFormat.BitsPerSample, pOutFormat.SampleRate, ResamplingQuality);
                // On failure Initialized stays false, so Init can be called again.
                if (Result != 0)
                    {
                    return Error(Errors.FailedToInitializeResampler, "Failed to initialize resampler with error code " + Result);
                    }
                }
            Initialized = true;
            return true;
            }
        /// <summary>
        /// Writes into a caller-supplied buffer and reports the bytes written in OutDataLen, which
        /// is 0 on any failure.
        /// </summary>
        public bool Convert(byte[] InData, int InDataLen, byte[] OutData, out int OutDataLen)
            {
            OutDataLen = 0;
            if (!Initialized) { return Error(Errors.NotInitialized, "Converter is not initialized, must be initialized first."); }
            // Identical formats need no processing, so the bytes are copied only after checking
            // the buffer can hold them.
            if (InFormat.IsEqual(OutFormat))
                {
                if (OutData.Length < InDataLen) { return Error(Errors.InsufficientOutputBufferSize, "Output buffer not large enough, " + InDataLen + " bytes required, " + OutData.Length + " supplied."); }
                System.Array.Copy(InData, OutData, InDataLen);
                OutDataLen = InDataLen;
                return true;
                }
            int Result;
            if(InFormat is PCMAudioFormat && OutFormat is PCMAudioFormat)
                {
                // Process takes counts in samples, so both lengths are converted with
                // Bytes2Samples, and the output count begins as the buffer's full capacity.
                InDataLen = ((PCMAudioFormat)InFormat).Bytes2Samples(InDataLen);
                OutDataLen = ((PCMAudioFormat)OutFormat).Bytes2Samples(OutData.Length); 
                Result = Resampler.Process(InData, ref InDataLen, OutData, ref OutDataLen);
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                    }
                // Process updates OutDataLen to the samples it produced, which are turned back
                // into bytes for the caller.
                OutDataLen = ((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen);
                return true;
                }
            byte[] pBuff;
            int nInDataLen;
            PCMAudioFormat pInFormat;
            if (InFormat is SpeexAudioFormat)
                {
                // Decoding allocates its own PCM buffer, so the rest of the method works on pBuff
                // and nInDataLen instead of the caller's input.
                Result = Speex.Decode(InData, InDataLen, out pBuff);
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessSpeexDecomp, "Failed to decompress data: " + Result);
                    }
                nInDataLen = pBuff.Length;
                pInFormat = ((SpeexAudioFormat)InFormat).Uncompressed; 
                }
            else
                {
                pBuff = InData;
                nInDataLen = InDataLen;
                pInFormat = (PCMAudioFormat)InFormat;
                }
            if (OutFormat is PCMAudioFormat)
                {
                // Reached by PCM-to-PCM with equal formats only through the decode path, since
                // plain PCM-to-PCM returned above.
                if (pInFormat.IsEqual(OutFormat))
                    {
                    if (OutData.Length < nInDataLen) { return Error(Errors.InsufficientOutputBufferSize, "Output buffer not large enough, " + nInDataLen + " bytes required, " + OutData.Length + " supplied."); }
                    System.Array.Copy(pBuff, OutData, nInDataLen);
                    OutDataLen = nInDataLen;
                    }
                else
                    {
                    nInDataLen = pInFormat.Bytes2Samples(nInDataLen);
                    OutDataLen = ((PCMAudioFormat)OutFormat).Bytes2Samples(OutData.Length);
                    Result = Resampler.Process(pBuff, ref nInDataLen, OutData, ref OutDataLen);
                    if (Result != 0)
                        {
                        return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                        }
                    OutDataLen = ((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen);
                    }
                return true;
                }
            // From here the output is Speex, so the data is resampled to the encoder's PCM form if
            // it differs and then encoded.
            PCMAudioFormat pOutFormat = ((SpeexAudioFormat)OutFormat).Uncompressed;
            if (!pInFormat.IsEqual(pOutFormat))
                {
                nInDataLen = pInFormat.Bytes2Samples(nInDataLen);
                // The output sample count is scaled by the rate ratio and truncated, for example
                // 1600 samples at 16000 Hz to 48000 Hz gives 4800.
                int OutDataLenSam = (int)((double)nInDataLen / pInFormat.SampleRate * pOutFormat.SampleRate);
                // Buffer is kept between calls and only grown, so repeated conversions of similar
                // sizes reuse one allocation.
                if (Buffer == null || Buffer.Length < pOutFormat.Samples2Bytes(OutDataLenSam)) { Buffer = new byte[pOutFormat.Samples2Bytes(OutDataLenSam)]; }
                Result = Resampler.Process(pBuff, ref nInDataLen, Buffer, ref OutDataLenSam); 
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                    }
                pBuff = Buffer; 
                nInDataLen = pOutFormat.Samples2Bytes(OutDataLenSam);
                }
            byte[] CompBuff; 
            Result = Speex.Encode(pBuff, nInDataLen, ((SpeexAudioFormat)OutFormat).Mode, ((SpeexAudioFormat)OutFormat).Quality, ((SpeexAudioFormat)OutFormat).Complexity, out CompBuff);
            if (Result != 0)
                {
                return Error(Errors.FailedToProcessSpeexComp, "Failed to compress data: " + Result);
                }
            // Encoding goes to a temporary array first, so the size check can only happen after
            // compression.
            if (OutData.Length < CompBuff.Length) { return Error(Errors.InsufficientOutputBufferSize, "Output buffer not large enough, " + CompBuff.Length + " bytes required, " + OutData.Length + " supplied."); }
            System.Array.Copy(CompBuff, OutData, CompBuff.Length);
            OutDataLen = CompBuff.Length;
            return true;
            }
        /// <summary>
        /// Resampling scratch space shared by both byte-array Convert overloads on the PCM-to-Speex
        /// path.
        /// </summary>
        protected byte[] Buffer = null;
        /// <summary>
        /// Allocates the output array itself. On failure OutData is null and false is returned.
        /// </summary>
        public bool Convert(byte[] InData, int InDataLen, out byte[] OutData)
            {
            OutData = null;
            if (!Initialized) { return Error(Errors.NotInitialized, "Converter is not initialized, must be initialized first."); }
            if (InFormat.IsEqual(OutFormat))
                {
                OutData = new byte[InDataLen];
                System.Array.Copy(InData, OutData, InDataLen);
                return true;
                }
            int Result;
            byte[] pBuff;
            int nInDataLen;
            PCMAudioFormat pInFormat, pOutFormat;
            if (InFormat is PCMAudioFormat && OutFormat is PCMAudioFormat)
                {
                InDataLen = ((PCMAudioFormat)InFormat).Bytes2Samples(InDataLen);
                // No buffer is given, so the output length is estimated from the rate ratio in the
                // same way as the Speex path.
                int OutDataLen = (int)((double)InDataLen / ((PCMAudioFormat)InFormat).SampleRate * ((PCMAudioFormat)OutFormat).SampleRate);
                OutData = new byte[((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen)]; 
                Result = Resampler.Process(InData, ref InDataLen, OutData, ref OutDataLen);
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                    }
                int Used = ((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen); 
                // The resampler may produce fewer samples than estimated. A shortfall of up to 4
                // bytes is zero-padded, and a larger one is trimmed into a new array, for example
                // in a 100-byte array 97 used bytes become 3 zero bytes after them, while 90 used
                // bytes give a new 90-byte array.
                if (Used < OutData.Length)
                    {
                    if ((Used + 4) >= OutData.Length) { while (Used < OutData.Length) { OutData[Used++] = 0; } } 
                    else
                        {
                        byte[] Temp = new byte[Used];
                        System.Array.Copy(OutData, Temp, Used);
                        OutData = Temp;
                        }
                    }
                return true;
                }
            if (InFormat is SpeexAudioFormat)
                {
                Result = Speex.Decode(InData, InDataLen, out pBuff); 
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessSpeexDecomp, "Failed to decompress data: " + Result);
                    }
                nInDataLen = pBuff.Length;
                pInFormat = ((SpeexAudioFormat)InFormat).Uncompressed; 
                }
            else
                {
                pBuff = InData;
                nInDataLen = InDataLen;
                pInFormat = (PCMAudioFormat)InFormat;
                }
            if (OutFormat is PCMAudioFormat)
                {
                if (pInFormat.IsEqual(OutFormat))
                    {
                    // A copy is made when pBuff is still the caller's InData or holds more bytes
                    // than are valid, and otherwise the decoder's own array is handed out
                    // directly.
                    if (pBuff == InData || nInDataLen != pBuff.Length) //Must copy
                        {
                        OutData = new byte[nInDataLen];
                        System.Array.Copy(pBuff, OutData, nInDataLen);
                        }
                    else //No need to copy
                        { OutData = pBuff; }
                    }
                else
                    {
                    nInDataLen = pInFormat.Bytes2Samples(nInDataLen);
                    int OutDataLen = (int)((double)nInDataLen / pInFormat.SampleRate * ((PCMAudioFormat)OutFormat).SampleRate);
                    OutData = new byte[((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen)];  
                    Result = Resampler.Process(pBuff, ref nInDataLen, OutData, ref OutDataLen);
                    if (Result != 0)
                        {
                        return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                        }
                    int Used = ((PCMAudioFormat)OutFormat).Samples2Bytes(OutDataLen); 
                    if (Used < OutData.Length)
                        {
                        if ((Used + 4) >= OutData.Length) { while (Used < OutData.Length) { OutData[Used++] = 0; } } 
                        else
                            {
                            byte[] Temp = new byte[Used];
                            System.Array.Copy(OutData, Temp, Used);
                            OutData = Temp;
                            }
                        }
                    }
                return true;
                }
            pOutFormat = ((SpeexAudioFormat)OutFormat).Uncompressed;
            if (!pInFormat.IsEqual(pOutFormat))
                {
                nInDataLen = pInFormat.Bytes2Samples(nInDataLen);
                int OutDataLen = (int)((double)nInDataLen / pInFormat.SampleRate * pOutFormat.SampleRate);
                if (Buffer == null || Buffer.Length < pOutFormat.Samples2Bytes(OutDataLen)) { Buffer = new byte[pOutFormat.Samples2Bytes(OutDataLen)]; }
                Result = Resampler.Process(pBuff, ref nInDataLen, Buffer, ref OutDataLen);
                if (Result != 0)
                    {
                    return Error(Errors.FailedToProcessResampler, "Failed to resample data: " + Result);
                    }
                pBuff = Buffer; 
                nInDataLen = pOutFormat.Samples2Bytes(OutDataLen);
                }
            // Speex.Encode allocates the result straight into OutData, so no copy or size check is
            // needed here.
            Result = Speex.Encode(pBuff, nInDataLen, ((SpeexAudioFormat)OutFormat).Mode, ((SpeexAudioFormat)OutFormat).Quality, ((SpeexAudioFormat)OutFormat).Complexity, out OutData);
            if (Result != 0)
                {
                return Error(Errors.FailedToProcessSpeexComp, "Failed to compress data: " + Result);
                }
            return true;
            }
        /// <summary>
        /// Only for PCM output, and it returns false without setting an error otherwise. The
        /// converted bytes are cut into atoms of AtomBytes, and a trailing remainder shorter than
        /// one atom is dropped, so 1000 bytes with 320-byte atoms give 3 atoms and lose 40 bytes.
        /// </summary>
        public bool Convert(byte[] InData, int InDataLen, out List<AudioAtom> OutData)
            {
            OutData = null;
            if (!(OutFormat is PCMAudioFormat))
                return false;
            byte[] intData;
            if (!Convert(InData, InDataLen, out intData))
                return false;
            var pcmFormat = OutFormat as PCMAudioFormat;
            OutData = new List<AudioAtom>();
            for (int n = 0; n + pcmFormat.AtomBytes <= intData.Length; n += pcmFormat.AtomBytes)
                OutData.Add(new AudioAtom(intData.AsSpan(n, pcmFormat.AtomBytes), pcmFormat));
            return true;
            }
        /// <summary>
        /// Packs the atoms end to end into one array and converts it. Every atom must have the
        /// input format, and an empty list produces a zero-length input.
        /// </summary>
        public bool Convert(List<AudioAtom> InData, out byte[] OutData)
            {
            OutData = null;
            if (!(InFormat is PCMAudioFormat))
                return false;
            // Each atom is assumed to hold exactly AtomBytes bytes, and atom c goes to offset c
            // times AtomBytes.
            byte[] newin = new byte[InData.Count * (InFormat as PCMAudioFormat).AtomBytes];
            for (int c = 0; c < InData.Count; c++)
                if (!(InData[c].Format.IsEqual(InFormat)))
                    return Error(Errors.InvalidInputFormat, "Invalid format of item " + c + " in list - inconsistent with main input audio format.");
                else
                    System.Array.Copy(InData[c].GetData(), 0, newin, c * (InFormat as PCMAudioFormat).AtomBytes, (InFormat as PCMAudioFormat).AtomBytes);
            if (!Convert(newin, newin.Length, out OutData))
                return false;
            return true;
            }
        /// <summary>
        /// Combines the packing of the list-to-bytes overload with the atom splitting of the
        /// bytes-to-list overload, so both formats must be PCM, and leftover bytes beyond the last
        /// whole atom are dropped.
        /// </summary>
        public bool Convert(List<AudioAtom> InData, out List<AudioAtom> OutData)
            {
            OutData = null;
            if (!(InFormat is PCMAudioFormat))
                return false;
            if (!(OutFormat is PCMAudioFormat))
                return false;
            byte[] newin = new byte[InData.Count * (InFormat as PCMAudioFormat).AtomBytes];
            for (int c = 0; c < InData.Count; c++)
                if (!(InData[c].Format.IsEqual(InFormat)))
                    return Error(Errors.InvalidInputFormat, "Invalid format of item " + c + " in list - inconsistent with main input audio format.");
                else
                    System.Array.Copy(InData[c].GetData(), 0, newin, c * (InFormat as PCMAudioFormat).AtomBytes, (InFormat as PCMAudioFormat).AtomBytes);
            if (!Convert(newin, newin.Length, out byte[] outByteData))
                return false;
            OutData = new List<AudioAtom>();
            for (int n = 0; n + (OutFormat as PCMAudioFormat).AtomBytes <= outByteData.Length; n += (OutFormat as PCMAudioFormat).AtomBytes)
                OutData.Add(new AudioAtom(outByteData.AsSpan(n, (OutFormat as PCMAudioFormat).AtomBytes), (OutFormat as PCMAudioFormat)));
            return true;
            }
        ~AudioConverter() { Dispose(false); }
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        /// <summary>
        /// Locks on the instance so explicit disposal and finalization do not run Deinit at the
        /// same time.
        /// </summary>
        private void Dispose(bool Disposing) { lock (this) { Deinit(); } }
        public void Close() { Dispose(); }
        /// <summary>
        /// Releasing the resampler and clearing Initialized lets Init be called again with new
        /// formats. If the resampler fails to deinitialize, the converter stays initialized and
        /// keeps it.
        /// </summary>
        protected virtual bool Deinit()
            {
            if (!Initialized) { return Error(Errors.NotInitialized, "Converter is not initialized, must be initialized first."); }
            if (Resampler != null)
                {
                int Result = Resampler.Deinit();
                if (Result != 0)
                    {
                    return Error(Errors.FailedToDeinitializeResampler, "Failed to deinitialize resampler with code " + Result);
                    }
                Resampler = null;
                }
            Initialized = false;
            return true;
            }
        }
    }
