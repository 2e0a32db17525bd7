/*
 * Command-line subcommand that loads the embedded phonetic converter for a language and prints its
 * two alphabets with their character sets. It then round-trips each word: TryDecode turns it into
 * phonemes and Encode turns those back into letters.
 */
using System;
using UserPhonetics;

namespace Examples
{
    /// <summary>
    /// phonetics LANG WORD...: prints the language's alphabets, then each word as phonemes
    /// (Decode) and back as letters (Encode), or the converter's error.
    /// </summary>
    static class Phonetics
    {
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: phonetics LANG WORD...");
                return 2;
            }
            var converter = PhoneticsConverter.GetEmbeddedConverter(args[1]);
            if (converter == null)
            {
                Console.WriteLine($"No rules for language {args[1]}");
                return 1;
            }
            Console.WriteLine($"Letters: {string.Join(" ", converter.DecodeAlphabet)} ({converter.DecodeCharSet})");
            Console.WriteLine($"Phonemes: {string.Join(" ", converter.EncodeAlphabet)} ({converter.EncodeCharSet})");
            for (int i = 2; i < args.Length; i++)
            {
                // When TryDecode fails, Decode is called on the same word only to get the
                // ArgumentException text, and its result is discarded; an exception of any other
                // type escapes Run.
                if (converter.TryDecode(args[i], out string phonemes))
                    Console.WriteLine($"{args[i]} -> {phonemes} -> {converter.Encode(phonemes)}");
                else
                    try { converter.Decode(args[i]); }
                    catch (ArgumentException e) { Console.WriteLine($"{args[i]}: error {e.Message}"); }
            }
            return 0;
        }
    }
}
