/*
 * Converts text between two notations using a tab-separated rule table stored as an assembly
 * resource. Each row holds a preceded-by, text and followed-by triple for each side. Tables are
 * loaded once per language code and cached. Each side's rules become one regex of named
 * alternatives, one per rule. TryTransform replaces each match with the other side's text and
 * gathers any stretches no rule covers into an error string marked with > and <. Encode and Decode
 * throw with that error, while TryEncode and TryDecode return it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace UserPhonetics
{
    public class PhoneticsConverter
    {
        /// <summary>
        /// A missing resource returns null without caching it, so each later call for that code
        /// searches the assembly again.
        /// </summary>
        public static PhoneticsConverter GetEmbeddedConverter(string languageCode)
        {
            PhoneticsConverter converter;
            if (_converterCache.TryGetValue(languageCode, out converter))
            {
                return converter;
            }
            // The code is upper-cased into the resource name, so "en" looks for
            // "<AssemblyName>.ENruleset.tsv".
            var resName = $"{typeof(PhoneticsConverter).Assembly.GetName().Name}.{languageCode.ToUpper()}ruleset.tsv";
            using (var stream = typeof(PhoneticsConverter).Assembly.GetManifestResourceStream(resName))
            {
                if (stream == null)
                {
                    return null;
                }
                var lines = new List<string>();
                using (var sr = new StreamReader(stream))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                }
                // The first line is skipped as a header and blank lines are dropped. Every other
                // row needs at least six tab-separated fields, or the indexing throws. Row order
                // matters because each rule's array index becomes its regex group suffix.
                var rules = lines
                    .Skip(1)
                    .Where(l => !string.IsNullOrWhiteSpace(l))
                    .Select(l => l.Split('\t'))
                    .Select(l => (
                        (l[0], // Preceded by
                        l[1],  // Char
                        l[2]), // Followed by
                        (l[3], // Preceded by
                        l[4],  // Char
                        l[5])) // Followed by
                        ).ToArray();
                var res = new PhoneticsConverter(rules);
                _converterCache[languageCode] = res;
                return res;
            }
        }

        public static string Encode(string languageCode, string val)
        {
            // A language with no embedded table gives a null converter here, and an error.
            var converter = GetEmbeddedConverter(languageCode) ?? throw new ArgumentException("No phonetics rules for language " + languageCode, nameof(languageCode));
            return converter.Encode(val);
        }
        public static string Decode(string languageCode, string val)
        {
            var converter = GetEmbeddedConverter(languageCode) ?? throw new ArgumentException("No phonetics rules for language " + languageCode, nameof(languageCode));
            return converter.Decode(val);
        }

        /// <summary>
        /// Keyed by the language code exactly as passed, so "en" and "EN" get separate entries even
        /// though they load the same resource.
        /// </summary>
        static Dictionary<string, PhoneticsConverter> _converterCache = new Dictionary<string, PhoneticsConverter>();
        ((string, string, string), (string, string, string))[] _rules;
        public PhoneticsConverter(((string, string, string), (string, string, string))[] rules)
        {
            _rules = rules;
            BuildRegex();

            // The alphabets list each rule's middle text in rule order. The char sets keep each
            // distinct character from them, in first-seen order.
            EncodeAlphabet = _rules.Select(u => u.Item1).Select(p => p.Item2).ToArray();
            EncodeCharSet = new string(EncodeAlphabet.SelectMany(s => s).Distinct().ToArray());
            DecodeAlphabet = _rules.Select(u => u.Item2).Select(p => p.Item2).ToArray();
            DecodeCharSet = new string(DecodeAlphabet.SelectMany(s => s).Distinct().ToArray());
        }

        public Try TryTransform(string value, bool encode, out string result)
        {
            // Null or empty input counts as success and is returned unchanged.
            if (string.IsNullOrEmpty(value))
            {
                result = value;
                return true;
            }
            var regex = encode ? _encode : _decode;
            var valIndex = 0;
            var valResult = "";
            var lastError = "";
            var m = regex.Match(value);
            var groupNames = regex.GetGroupNames();
            var hadError = false;
            do
            {
                if (m.Success)
                {
                    // A gap between the end of the previous match and this one is text that no
                    // rule covers. It is recorded and marks failure, but scanning goes on so the
                    // error shows the whole input. With rules "a" and "b", input "axb" gives
                    // "a>x<b".
                    if (m.Index != valIndex)
                    {
                        lastError += $">{value.Substring(valIndex, m.Index - valIndex)}<";
                        hadError = true;
                    }
                    lastError += m.Value;
                    string groupName = null;
                    // Group 0 is the whole match, so the search starts at 1. The first successful
                    // named group identifies the rule that matched.
                    for (int i = 1; i < m.Groups.Count; i++)
                    {
                        if (m.Groups[i].Success)
                        {
                            groupName = groupNames[i];
                            break;
                        }
                    }
                    // The number after the last underscore is the rule index, so "gi_3" gives 3.
                    var subRuleNum = int.Parse(groupName.Split('_').Last());
                    valResult += encode ? _rules[subRuleNum].Item2.Item2 : _rules[subRuleNum].Item1.Item2;
                    valIndex = m.Index + m.Length;
                    m = m.NextMatch();
                }
                else
                {
                    // With no further match, the rest of the input is marked as uncovered and the
                    // loop ends.
                    lastError += $">{value.Substring(valIndex)}<";
                    hadError = true;
                    valIndex = value.Length;
                }
            } while (valIndex < value.Length);
            if (hadError)
            {
                result = null;
                return new Try(lastError);
            }
            else
            {
                result = valResult;
                return true;
            }
        }

        void BuildRegex()
        {
            var eRules = BuildRules(_rules.Select(r => (r.Item1.Item1, r.Item1.Item2, r.Item1.Item3)).ToArray());
            // Singleline lets a dot in a context column also match a newline.
            _encode = new Regex(string.Join("|", eRules), RegexOptions.Compiled | RegexOptions.Singleline);

            var uRules = BuildRules(_rules.Select(r => (r.Item2.Item1, r.Item2.Item2, r.Item2.Item3)).ToArray());
            _decode = new Regex(string.Join("|", uRules), RegexOptions.Compiled | RegexOptions.Singleline);
        }
        /// <summary>
        /// Only the middle text is escaped. The context columns go in as raw regex lookbehind and
        /// lookahead, so the row ("a","b","c") becomes "(?&lt;gi_0&gt;(?&lt;=a)b(?=c))" at index 0.
        /// Alternatives keep rule order, so an earlier row wins when two could match at the same
        /// position.
        /// </summary>
        static IEnumerable<string> BuildRules((string, string, string)[] rules) => rules.Select((r, i) =>
        {
            var category = Regex.Escape(r.Item2);
            if (!string.IsNullOrEmpty(r.Item1))
            {
                category = $"(?<={r.Item1}){category}";
            }
            if (!string.IsNullOrEmpty(r.Item3))
            {
                category = $"{category}(?={r.Item3})";
            }
            return $"(?<gi_{i}>{category})";
        });

        public bool TryEncode(string phonetics, out string value) => TryTransform(phonetics, true, out value);
        public string Encode(string phonetics)
        {
            // On failure, the Try value carries the error string with its > and < marks, which
            // becomes the exception message.
            var encoded = TryTransform(phonetics, true, out var val);
            if (!encoded)
            {
                throw new ArgumentException(encoded.Error);
            }
            return val;
        }
        public string[] EncodeAlphabet { get; }
        public string EncodeCharSet { get; }
        public bool TryDecode(string userPron, out string value) => TryTransform(userPron, false, out value);
        public string Decode(string userPron)
        {
            // Mirrors Encode, but matches the second triple of each rule and outputs the first
            // triple's text.
            var success = TryTransform(userPron, false, out var result);
            if (!success)
            {
                throw new ArgumentException(success.Error);
            }
            return result;
        }
        public string[] DecodeAlphabet { get; }
        public string DecodeCharSet { get; }
        Regex _decode;
        Regex _encode;
    }
}
