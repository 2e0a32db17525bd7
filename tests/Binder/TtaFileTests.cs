/*
 * Saves a three-part dictation of generated audio atoms, texts and metadata to a temporary file,
 * then loads it, inspects it or corrupts it to check both the loader and the saver. Each test gets
 * its own file name, and Dispose deletes that file. SaveDictation has to run before Patch, which
 * opens the existing file in place. The corruption tests rewrite the good bytes and compare the
 * resource message that the failed load returns through LoadError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Binder;
using TorbeVik.Voice.Base.Helper;
using Xunit;
using Res = TorbeVik.Voice.Base.Binder.Properties.Resources;

namespace Tests.Binder
{
    public class TtaFileTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance gives every test its own file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "dictation " + Guid.NewGuid().ToString("N") + ".tta");
        /// <summary>
        /// A progress object with no change listener, passed wherever a call asks for progress
        /// reporting.
        /// </summary>
        private static readonly ProgressInfo NoProgress = new ProgressInfo((IProgressInfoChanged)null);

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>
        /// Builds count atoms of the default PCM format, with the i-th atom filled with the byte
        /// seed + i, so the parts differ in content.
        /// </summary>
        private static List<AudioAtom> Atoms(int count, byte seed)
        {
            var format = new PCMAudioFormat();
            return Enumerable.Range(0, count)
                .Select(i => new AudioAtom(Enumerable.Repeat((byte)(seed + i), format.AtomBytes).ToArray(), format)).ToList();
        }

        private BasicAudioAtomStringManager SaveDictation()
        {
            var dictation = new BasicAudioAtomStringManager();
            dictation.AddPart(Atoms(150, 1), "První část, ");
            // The empty part, with no audio and no text, checks that empty parts are kept. The
            // texts and metadata carry XML-special and non-ASCII characters.
            dictation.AddPart(Atoms(0, 0), "");
            dictation.AddPart(Atoms(100, 7), "a <druhá> & \"poslední\".");
            dictation.MetaInfo = new SerializableDictionary<string, string> { ["author"] = "Jana <J&K>", ["lang"] = "cs" };
            Assert.True(dictation.Save(file, out string error, NoProgress), error);
            return dictation;
        }

        private void Patch(int offset, params byte[] bytes)
        {
            // FileMode.Open overwrites bytes in place and leaves the file length unchanged.
            using (var f = new FileStream(file, FileMode.Open))
            {
                f.Seek(offset, SeekOrigin.Begin);
                f.Write(bytes, 0, bytes.Length);
            }
        }

        private string LoadError()
        {
            Assert.False(new BasicAudioAtomStringManager().Load(file, out string error, NoProgress));
            return error;
        }

        [Fact]
        public void SavedDictationLoadsBackWithItsPartsTextsAudioAndMetadata()
        {
            var saved = SaveDictation();

            // Loading into the passive managers shows the file can be read by a different manager
            // type than the one that wrote it.
            var loaded = new PassiveAudioAtomStringManager(new PassiveAudioAtomManager(), new PassiveTextStringManager());
            Assert.True(loaded.Load(file, out string error, NoProgress), error);

            Assert.Equal(3, loaded.PartCount);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(saved.GetPartText(i), loaded.GetPartText(i));
                // Audio is compared as the concatenated bytes of each part's atoms.
                Assert.Equal(saved.GetPartAudio(i).SelectMany(a => a.GetData()), loaded.GetPartAudio(i).SelectMany(a => a.GetData()));
            }
            Assert.Equal(saved.MetaInfo, loaded.MetaInfo);

            // A failed load of a missing file leaves the metadata loaded earlier unchanged.
            Assert.False(loaded.Load(file + ".missing", out error, NoProgress));
            Assert.Equal(saved.MetaInfo, loaded.MetaInfo);
        }

        [Fact]
        public void MetadataIsReadWithoutTheStreams()
        {
            var saved = SaveDictation();

            // Only the metadata is read; no stream is loaded into a manager.
            Assert.True(BasicAudioAtomStringManager.LoadMetaInfo(file, out Dictionary<string, string> metaInfo, out string error), error);

            Assert.Equal(saved.MetaInfo, metaInfo);
        }

        [Fact]
        public void StreamSummaryCountsSecondsCharactersAndParts()
        {
            SaveDictation();
            // The header loader's reader stays open for the stream calls that follow and is closed
            // with CloseTTAFile.
            var loader = TTALoader.LoadTTAHeader(file, out string error);
            var info = new StorageInfo();

            Assert.True(DataExport.GetInfoStreams(loader.Reader, TTAHeader.StreamContent.Audio, new BasicAudioAtomManager(), ref info, loader.Streams, out error), error);
            Assert.True(DataExport.GetInfoStreams(loader.Reader, TTAHeader.StreamContent.Text, new BasicTextStringManager(), ref info, loader.Streams, out error), error);
            loader.CloseTTAFile();

            // The 150 + 0 + 100 saved atoms are reported as 2 seconds. The character count is that
            // of all part texts joined, and there is one timestamp per part, the empty part
            // included.
            Assert.Equal(2, info.UncompressedAudioSeconds);
            Assert.Equal("První část, a <druhá> & \"poslední\".".Length, info.PlainTextChars);
            Assert.Equal(3, info.TimestampCount);
            Assert.True(new PCMAudioFormat().IsEqual(info.UncompressedFormat));
        }

        [Fact]
        public void LoadingFallsBackToAnOlderStreamTypeWhenTheNewestCannotBeRead()
        {
            SaveDictation();
            var loader = TTALoader.LoadTTAHeader(file, out string error);
            var text = loader.Streams.Single(s => s.Content == TTAHeader.StreamContent.Text);
            // A record of an unknown type 21 points at the same bytes as the real text stream. The
            // text load still succeeding shows it fell back to the readable older record.
            var newer = new TTAHeader.StreamRec { Content = TTAHeader.StreamContent.Text, Type = 21, Offset = text.Offset, Length = text.Length };
            var audio = new BasicAudioAtomManager();

            bool loaded = DataExport.LoadStreams(loader.Reader, TTAHeader.StreamContent.Text, new BasicTextStringManager(), loader.Streams.Append(newer).ToArray(), out error, NoProgress);
            // Given only text-content records, the audio load finds nothing it can read and
            // reports an unknown stream type.
            bool noAudio = DataExport.LoadStreams(loader.Reader, TTAHeader.StreamContent.Audio, audio, new[] { text, newer }, out string audioError, NoProgress);
            loader.CloseTTAFile();

            Assert.True(loaded, error);
            Assert.False(noAudio);
            Assert.Equal(Res.Export_ErrorFormat_UnknownStreamType, audioError);
        }

        [Fact]
        public void HeaderFaultsGiveTheLoadersMessages()
        {
            SaveDictation();
            byte[] good = File.ReadAllBytes(file);

            // Cutting the file to 20 bytes is reported as too short, while 60 bytes pass that
            // check and then fail on file size.
            File.WriteAllBytes(file, good.Take(20).ToArray());
            Assert.Equal(Res.Export_ErrorFormat_ShortFile, LoadError());
            File.WriteAllBytes(file, good.Take(60).ToArray());
            Assert.Equal(Res.Export_ErrorFormat_InvalidFileSize, LoadError());

            File.WriteAllBytes(file, good);
            // Changing the first byte, changing byte 28 and writing a huge value at byte 16 each
            // give a different message.
            Patch(0, (byte)'R');
            Assert.Equal(Res.Export_ErrorFormat_InvalidHeader, LoadError());

            File.WriteAllBytes(file, good);
            Patch(28, (byte)'X');
            Assert.Equal(Res.Export_ErrorFormat_CheckValue, LoadError());

            File.WriteAllBytes(file, good);
            Patch(16, BitConverter.GetBytes(int.MaxValue - 8));
            Assert.Equal(Res.Export_ErrorFormat_InvalidFileSize, LoadError());
        }

        [Theory]
        [InlineData(0, nameof(Res.Export_ErrorFormat_UnsupportedVersion))]
        [InlineData(1, nameof(Res.Export_ErrorFormat_UnsupportedVersion))]
        [InlineData(0x20 | 0x04 | 0x08, nameof(Res.Export_ErrorFormat_IncompatibleVersion))]
        [InlineData(0x20 | 0x04, nameof(Res.Export_ErrorFormat_UnknownCodec))]
        public void VersionFlagsDecideWhatTheHeaderHolds(int flags, string message)
        {
            SaveDictation();
            // The four bytes at offset 20 are overwritten with the flags. The message name is
            // looked up through the resource manager because attribute arguments must be
            // constants.
            Patch(20, BitConverter.GetBytes(flags));

            Assert.Equal(Res.ResourceManager.GetString(message), LoadError());
        }

        [Fact]
        public void SavingRefusesAudioAndTextOfDifferentPartCounts()
        {
            var text = new BasicTextStringManager();
            text.AddPart("text without audio");
            // One text part against no audio parts makes the part counts differ, and the saver
            // rejects that.
            var dictation = new BasicAudioAtomStringManager(new BasicAudioAtomManager(), text);

            Assert.False(dictation.Save(file, out string error, NoProgress));
            Assert.Equal(Res.Export_ErrorSaving_InvalidTimestamps, error);
        }
    }
}
