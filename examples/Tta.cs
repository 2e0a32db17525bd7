/*
 * Writes and reads dictation files through BasicAudioAtomStringManager. save reads a WAV into
 * fixed-size audio atoms, divides them among the texts as parts, attaches metadata, saves, and
 * then shows the result. show loads a file and prints each part's text and audio size, then the
 * metadata. It also prints a summary gathered by reading the file's header and streams again with
 * TTALoader and DataExport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.Wave;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Binder;
using TorbeVik.Voice.Base.Helper;

namespace Examples
{
    /// <summary>
    /// tta save IN.wav OUT.tta TEXT...: splits the 16-bit PCM WAV into one part per text, saves the
    /// dictation and shows the saved file. tta show FILE.tta: shows a dictation file.
    /// </summary>
    static class Tta
    {
        public static int Run(string[] args)
        {
            if (args.Length >= 5 && args[1] == "save") return Save(args[2], args[3], args.Skip(4).ToArray());
            if (args.Length == 3 && args[1] == "show") return Show(args[2]);
            Console.Error.WriteLine("usage: tta save IN.wav OUT.tta TEXT... | tta show FILE.tta");
            return 2;
        }

        /// <summary>
        /// The WAV data as whole atoms of the format; a shorter tail is left out.
        /// </summary>
        internal static List<AudioAtom> ReadAtoms(WaveFileReader wav, PCMAudioFormat format)
        {
            var atoms = new List<AudioAtom>();
            byte[] data = new byte[format.AtomBytes];
            // A read shorter than one atom ends the loop and drops that tail. A fresh buffer
            // follows each Add, so an atom holding the array it was given is not overwritten by
            // the next read.
            while (wav.Read(data, 0, data.Length) == data.Length)
            {
                atoms.Add(new AudioAtom(data, format));
                data = new byte[format.AtomBytes];
            }
            return atoms;
        }

        static int Save(string wavFile, string ttaFile, string[] texts)
        {
            var dictation = new BasicAudioAtomStringManager();
            using (var wav = new WaveFileReader(wavFile))
            {
                var atoms = ReadAtoms(wav, new PCMAudioFormat(wav.WaveFormat.Channels, wav.WaveFormat.SampleRate, wav.WaveFormat.BitsPerSample));
                // Integer division gives every part but the last the same count, and the last part
                // takes the remainder: 1003 atoms over 3 texts give 334, 334 and 335. With fewer
                // atoms than texts, partAtoms is 0, so the earlier parts are empty and all the
                // audio goes to the last part.
                int partAtoms = atoms.Count / texts.Length;
                for (int i = 0; i < texts.Length; i++)
                    dictation.AddPart(atoms.GetRange(i * partAtoms, i == texts.Length - 1 ? atoms.Count - i * partAtoms : partAtoms), texts[i]);
            }
            dictation.MetaInfo = new SerializableDictionary<string, string> { ["source"] = wavFile, ["parts"] = texts.Length.ToString() };
            // A false return prints the error text and gives exit code 1; the ProgressInfo is
            // built with a null listener.
            if (!dictation.Save(ttaFile, out string error, new ProgressInfo((IProgressInfoChanged)null)))
            {
                Console.WriteLine("Error: " + error);
                return 1;
            }
            Console.WriteLine("Saved " + ttaFile);
            return Show(ttaFile);
        }

        static int Show(string ttaFile)
        {
            var dictation = new BasicAudioAtomStringManager();
            if (!dictation.Load(ttaFile, out string error, new ProgressInfo((IProgressInfoChanged)null)))
            {
                Console.WriteLine("Error: " + error);
                return 1;
            }
            for (int i = 0; i < dictation.PartCount; i++)
            {
                var audio = dictation.GetPartAudio(i);
                // The byte count assumes every atom in the part is as long as the first. An empty
                // part gives 0 without touching audio[0], and the seconds come from the atom count
                // alone divided by AtomsPerSec.
                int bytes = audio.Count > 0 ? audio.Count * audio[0].GetDataLength() : 0;
                Console.WriteLine($"part {i + 1}: \"{dictation.GetPartText(i)}\", {audio.Count} atoms, {bytes} bytes, {audio.Count / (double)AudioAtom.AtomsPerSec:0.00} s");
            }

            // The metadata is read again straight from the file, not taken from the dictation
            // loaded above.
            BasicAudioAtomStringManager.LoadMetaInfo(ttaFile, out Dictionary<string, string> metaInfo, out error);
            foreach (var p in metaInfo) Console.WriteLine($"meta {p.Key} = {p.Value}");

            var loader = TTALoader.LoadTTAHeader(ttaFile, out error);
            var info = new StorageInfo();
            // Both calls add into the same StorageInfo passed by ref, so one summary collects what
            // each stream kind contributes; the file is closed only after both.
            DataExport.GetInfoStreams(loader.Reader, TTAHeader.StreamContent.Audio, new BasicAudioAtomManager(), ref info, loader.Streams, out error);
            DataExport.GetInfoStreams(loader.Reader, TTAHeader.StreamContent.Text, new BasicTextStringManager(), ref info, loader.Streams, out error);
            loader.CloseTTAFile();
            Console.WriteLine($"summary: {info.UncompressedAudioSeconds} s of audio, {info.PlainTextChars} characters of text, {info.TimestampCount} parts");
            return 0;
        }
    }
}
