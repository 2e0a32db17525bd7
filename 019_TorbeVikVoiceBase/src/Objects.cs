using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorbeVik.Voice.Base
{
    /// <summary>
    /// One of the elements of the transcribed speech (sentences, commands, word, composition)
    /// </summary>
    [Serializable]
    public class Word
    {
        /// <summary>
        /// The type of the word (command or speech).
        /// </summary>
        public WordType Type;

        /// <summary>
        /// 'Alternative' IDs of the word if possible.
        /// </summary>
        public List<IntPtr> Variants;

        /// <summary>
        /// The word flags.
        /// </summary>
        public uint Flags;

        /// <summary>
        /// The word properties.
        /// </summary>
        public uint Properties;

        /// <summary>
        /// The atom when the word started (100 atoms/second).
        /// </summary>
        public uint StartAtom;

        /// <summary>
        /// The atom when the word stopped (100 atoms/second)
        /// </summary>
        public uint StopAtom;

        /// <summary>
        /// Score (atom aggregated).
        /// </summary>
        public float Score0;

        /// <summary>
        /// Score (word aggregated).
        /// </summary>
        public float Score1;

        /// <summary>
        /// Whether the media object was in listening mode when spoken.
        /// </summary>
        public bool Listening;

        /// <summary>
        /// The transcribed text of the word (depends of <see cref="Type"/>).
        /// </summary>
        public string Text = "";

        /// <summary>
        /// Default constructror.
        /// </summary>
        public Word()
        {
        }

        /// <summary>
        /// Leaves Variants null; code that reads Variants must allow for that.
        /// </summary>
        public Word(WordType Type, string Text)
        {
            this.Type = Type;
            this.Text = Text;
        }

        /// <summary>
        /// Constructor of typical control word/string.
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="Text"></param>
        /// <param name="LexItem"></param>
        /// <param name="Flags"></param>
        /// <param name="Properties"></param>
        /// <param name="StartAtom"></param>
        /// <param name="StopAtom"></param>
        /// <param name="Score0"></param>
        /// <param name="Score1"></param>
        public Word(WordType Type, string Text, IntPtr LexItem, uint Flags, uint Properties, uint StartAtom, uint StopAtom, float Score0, float Score1)
        {
            this.Type = Type;
            this.Text = Text;
            // The single lexicon item given becomes the only variant of the word.
            Variants = new List<IntPtr>();
            Variants.Add(LexItem);
            this.Flags = Flags;
            this.Properties = Properties;
            this.StartAtom = StartAtom;
            this.StopAtom = StopAtom;
            this.Score0 = Score0;
            this.Score1 = Score1;
        }//constr

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="Copy"></param>
        public Word(Word Copy)
        {
            this.Type = Copy.Type;
            this.Text = Copy.Text;
            this.Variants = new List<IntPtr>();
            // A null Variants on the source gives an empty list rather than null, so a copy always
            // has a list.
            if (Copy.Variants != null) this.Variants.AddRange(Copy.Variants);
            this.Flags = Copy.Flags;
            this.Properties = Copy.Properties;
            this.StartAtom = Copy.StartAtom;
            this.StopAtom = Copy.StopAtom;
            this.Score0 = Copy.Score0;
            this.Score1 = Copy.Score1;
            this.Listening = Copy.Listening;
        }

        /// <summary>
        /// Converts word to the output transcription.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Converts word to the output transcription (redundant variant for standard interface).
        /// </summary>
        /// <param name="Complete"></param>
        /// <returns></returns>
        public virtual string ToString(bool Complete)
        {
            // Without Complete, only words typed exactly FixText give their text; combined flags,
            // commands and control words give an empty string.
            return Complete || (Type == WordType.FixText) ? Text : ""; //show text/command not now
        }
    }//class

    /// <summary>
    /// Simple object to store words sent via remoting.
    /// </summary>
    [Serializable]
    public class WordSimple
    {
        /// <summary>
        /// The type of the word (command or speech).
        /// </summary>
        public WordType Type;

        /// <summary>
        /// The atom when the word started (100 atoms/second).
        /// </summary>
        public uint StartAtom;

        /// <summary>
        /// The atom when the word stopped (100 atoms/second)
        /// </summary>
        public uint StopAtom;

        /// <summary>
        /// The transcribed text of the word (depends of <see cref="Type"/>).
        /// </summary>
        public string Text = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="text"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        public WordSimple(WordType type, string text, uint start, uint stop)
        {
            this.Type = type;
            this.Text = text;
            this.StartAtom = start;
            this.StopAtom = stop;
        }//constr
    }//class

    /// <summary>
    /// List of <see cref="Word"/>s.
    /// </summary>
    [Serializable]
    public class WordList : List<Word>
    {
        /// <summary>
        /// Converts word to the output transcription.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Concatenates with no separator, so any spacing must already be inside each word's
            // Text.
            return ToString(false);
        }

        /// <summary>
        /// Converts word to the output transcription (redundant variant for standard interface).
        /// </summary>
        /// <param name="Complete"></param>
        /// <returns></returns>
        public virtual string ToString(bool Complete)
        {
            StringBuilder str = new StringBuilder();
            // Each word decides by itself whether it shows, so words that give an empty string
            // just drop out.
            foreach (Word p in this) str.Append(p.ToString(Complete));
            return str.ToString();
        }
    }//class
};//ns
