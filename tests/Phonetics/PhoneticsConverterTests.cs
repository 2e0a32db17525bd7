/*
 * Tests a converter between Czech spelling and phoneme strings: Decode turns written text into
 * phonemes and Encode turns phonemes back into text. Converters come either from embedded
 * per-language tables or from a rule table built in code. The tests check that the same context
 * rules give the right output in both directions, and that failed conversions mark each character
 * no rule covers.
 */
using System;
using UserPhonetics;
using Xunit;

namespace Tests.Phonetics
{
    public class PhoneticsConverterTests
    {
        [Fact]
        public void EmbeddedTablesAreFoundPerLanguageAndCached()
        {
            // Converters are looked up by language code. A second lookup must return the same
            // instance, and an unknown code gives null instead of throwing.
            var czech = PhoneticsConverter.GetEmbeddedConverter("cz");

            Assert.Same(czech, PhoneticsConverter.GetEmbeddedConverter("cz"));
            Assert.Null(PhoneticsConverter.GetEmbeddedConverter("xx"));
            Assert.Equal("Deti", PhoneticsConverter.Decode("cz", "děti"));
            Assert.Equal("děti", PhoneticsConverter.Encode("cz", "Deti"));
            // The alphabets hold multi-character units such as "ch" and "a:", while the character
            // sets hold single characters. So 'ž', a written letter, is in the decode set but not
            // in the encode set.
            Assert.Contains("ch", czech.DecodeAlphabet);
            Assert.Contains('ž', czech.DecodeCharSet);
            Assert.Contains("a:", czech.EncodeAlphabet);
            Assert.DoesNotContain('ž', czech.EncodeCharSet);
        }

        [Theory]
        [InlineData("děti", "Deti")]
        [InlineData("oběd", "objed")]
        [InlineData("dům", "du:m")]
        [InlineData("úkol", "u:kol")]
        [InlineData("chata", "xata")]
        [InlineData("ďábel", "Da:bel")]
        public void CzechWordsDecodeAndEncodeBackByContext(string word, string phonemes)
        {
            var czech = PhoneticsConverter.GetEmbeddedConverter("cz");

            // Context decides the output. The "dě" in "děti" becomes "De", but the "bě" in "oběd"
            // becomes "bje". Encode must read those contexts back to the same letters.
            Assert.Equal(phonemes, czech.Decode(word));
            Assert.Equal(word, czech.Encode(phonemes));
        }

        [Fact]
        public void UncoveredCharactersAreMarkedInTheError()
        {
            var czech = PhoneticsConverter.GetEmbeddedConverter("cz");

            // An uncovered character is wrapped in > and < in the exception message, here 'B' and
            // '!'. TryDecode reports the same failure as false with a null result, and an empty
            // input converts without error.
            Assert.False(czech.TryDecode("Brno!", out string result));
            Assert.Null(result);
            Assert.Equal(">B<rno>!<", Assert.Throws<ArgumentException>(() => czech.Decode("Brno!")).Message);
            Assert.Equal("a>#<", Assert.Throws<ArgumentException>(() => czech.Encode("a#")).Message);
            Assert.True(czech.TryEncode("", out result));
        }

        [Fact]
        public void EarlierRulesWinAndContextsAreRegexes()
        {
            // Each rule pairs a phoneme side (left context, text, right context) with a written
            // side, since Decode maps "c" to "K". The right context "[ei]" is a regex. For "cca",
            // both the single-letter rule and the later "cc" rule give "KKa".
            var converter = new PhoneticsConverter(new[]
            {
                (("", "K", "[ei]"), ("", "c", "[ei]")),
                (("", "K", ""), ("", "c", "")),
                (("", "KK", ""), ("", "cc", "")),
                (("", "e", ""), ("", "e", "")),
                (("", "i", ""), ("", "i", "")),
                (("", "a", ""), ("", "a", "")),
            });

            Assert.Equal("KaKe", converter.Decode("cace"));
            Assert.Equal("KKa", converter.Decode("cca"));
            Assert.Equal("cca", converter.Encode("KKa"));
        }
    }
}
