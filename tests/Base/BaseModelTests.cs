/*
 * Checks the base model types one at a time: byte, sample and second conversions of PCM formats,
 * the Speex format's sample rate for each mode, how word lists render and survive binary
 * serialization, value equality of GUID ids, XML round trips of recorder settings that hold a
 * device dictionary, and the text shown for available data. Each test builds its objects directly
 * and asserts on their results, with no state shared between tests.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using TorbeVik.Voice.AudioLib.SpeexNet;
using TorbeVik.Voice.Base;
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.AudioControl;
using TorbeVik.Voice.Base.NanoCore;
using Xunit;

namespace Tests.Base
{
    public class BaseModelTests
    {
        [Fact]
        public void PcmFormatConvertsBetweenBytesSamplesAndSeconds()
        {
            // Two channels of 16-bit samples make 4 bytes per sample frame. So 100 samples are 400
            // bytes, 401 bytes truncate to 100 samples, one second is 44100 × 4 = 176400 bytes and
            // 88200 bytes are half a second. An atom of 1764 bytes is 441 frames, which is 10 ms.
            var format = new PCMAudioFormat(2, 44100, 16);

            Assert.Equal(1764, format.AtomBytes);
            Assert.Equal(400, format.Samples2Bytes(100));
            Assert.Equal(100, format.Bytes2Samples(401));
            Assert.Equal(176400, format.Sec2Bytes(1.0));
            Assert.Equal(0.5, format.Bytes2Sec(88200));
            // An atom's data must be exactly AtomBytes long; one byte short throws.
            Assert.Throws<ArgumentException>(() => new AudioAtom(new byte[format.AtomBytes - 1], format));
        }

        [Fact]
        public void SpeexFormatTakesItsSampleRateFromTheMode()
        {
            Assert.Equal(16000, new SpeexAudioFormat().Uncompressed.SampleRate);
            Assert.Equal(8000, new SpeexAudioFormat(SpeexContainer.Packet, SpeexMode.SPEEX_MODEID_NB, 8, 5).SampleRate);
            Assert.Equal(32000, new SpeexAudioFormat(SpeexContainer.Packet, SpeexMode.SPEEX_MODEID_UWB, 8, 5).SampleRate);
            Assert.False(new SpeexAudioFormat().IsEqual(new PCMAudioFormat()));
        }

        [Fact]
        public void WordListShowsCommandsOnlyWhenComplete()
        {
            var words = new WordList { new Word(WordType.FixText, "Hello "), new Word(WordType.FixCommand, "[stop]") };

            // Plain ToString leaves out command words, and passing true puts them back in.
            Assert.Equal("Hello ", words.ToString());
            Assert.Equal("Hello [stop]", words.ToString(true));

            var stream = new MemoryStream();
            // The word has to survive the binary formatter, so its text and both atom bounds are
            // checked after a round trip through memory.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new WordSimple(WordType.FixText, "Hello ", 10, 42));
            stream.Position = 0;
            var sent = (WordSimple)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream);
            Assert.Equal(("Hello ", 10u, 42u), (sent.Text, sent.StartAtom, sent.StopAtom));
        }

        [Fact]
        public void GuidIdsAreEqualByValue()
        {
            var id = new GuidId();

            // Equality compares the wrapped Id value rather than the reference, and comparing with
            // null gives false instead of throwing.
            Assert.True(id == new GuidId(id.Id));
            Assert.False(id == null);
            Assert.NotEqual(new GuidId(), new GuidId());
        }

        [Fact]
        public void SettingsWithDictionariesRoundTripThroughXml()
        {
            var settings = new RecorderSettings { SelDeviceNameId = "mic" };
            // The expected SelVolume of 70 is the volume set on the "mic" device entry, so the
            // round trip has to restore the dictionary as well as the selected name.
            settings.Devices["mic"] = new RecorderDeviceSettings { Volume = 70, IsSupported = true };
            var serializer = new XmlSerializer(typeof(RecorderSettings));
            var text = new StringWriter();

            serializer.Serialize(text, settings);
            var back = (RecorderSettings)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.Equal(70, back.SelVolume);
            Assert.True(back.Devices["mic"].IsSupported);
        }

        [Fact]
        public void DataInfoShowsNameAndVersionFromItsMetadata()
        {
            var info = new AvailableDataInfo("cz.dat");
            var list = new AvailableDataList { ["cz"] = info };
            // Without metadata, an entry shows its key and its file name.
            Assert.Equal("cz / cz.dat", list.ToString());

            // The list holds this same instance, so metadata added afterwards changes the list's
            // text to the name and version.
            info.MetaData["name"] = "Czech";
            info.MetaData["version"] = "2";
            Assert.Equal("cz / Czech (2)", new AvailableDataSet(list, list, list).AvailableVadData.ToString());
        }
    }
}
