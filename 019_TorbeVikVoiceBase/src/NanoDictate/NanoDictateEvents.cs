using System;
using System.Linq;
using System.Runtime.Serialization;
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.NanoDictate
{
    /// <summary>
    /// An object passed when the scenario passes data of the next recording frame.
    /// </summary>
    [Serializable]
    public class FrameEventArgs : EventArgs
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="FrameData"></param>
        public FrameEventArgs(byte[] FrameData)
        {
            // The array is kept by reference, so the sender must not reuse the buffer while
            // handlers still read it.
            this.FrameData = FrameData;
        }

        /// <summary>
        /// The frame data block.
        /// </summary>
        public byte[] FrameData;
    }//class

    /// <summary>
    /// Arguments sent when the scenario finished processing a text part.
    /// </summary>
    [Serializable]
    public class TextPartEventArgs : EventArgs
    {
        /// <summary>
        /// The list of words transcribed in the text part.
        /// </summary>
        public WordList Words;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Words"></param>
        public TextPartEventArgs(WordList Words)
        {
            this.Words = Words;
        }

        /// <summary>
        /// Returns a string from the words depending on their type.
        /// </summary>
        /// <param name="RequestedWordType"> 0 means ALL, otherwise one type - mind that words may be typed combined - use flags</param>
        /// <returns></returns>
        public string GetText(WordType RequestedWordType)
        {
            // Gives null, not an empty string, when there are no words; ToString then returns null
            // as well.
            if (Words == null || Words.Count == 0) return null;

            string ret = "";
            // Checks for an exact type match rather than a flag test, so asking for FixText skips
            // a word typed FixText|Control. A type of 0 takes every word.
            foreach (Word w in Words) if ((RequestedWordType == 0) || (w.Type == RequestedWordType)) ret += w.Text;
            return ret;
        }//met

        /// <summary>
        /// Copies the object.
        /// </summary>
        /// <returns></returns>
        public TextPartEventArgs Copy()
        {
            WordList l = new WordList();
            // Deep copy: each Word goes through its copy constructor, so the new list shares no
            // Word instances with the old one. A null list gives an empty one.
            if (Words != null) foreach (Word w in Words) l.Add(new Word(w));
            return new TextPartEventArgs(l);
        }

        /// <summary>
        /// Converts the object to a string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return GetText(0);
        }
    }//class

    
    /// <summary>
    /// Object passed for time control messages,
    ///  about the atom where they are executed.
    /// </summary>
    [Serializable]
    public class AtEventArgs : EventArgs
    {
        /// <summary>
        /// Time position in atoms of 10 ms, so 100 atoms make one second.
        /// </summary>
        public uint AtAtom;

        public AtEventArgs(uint AtAtom)
        {
            this.AtAtom = AtAtom;
        }

        /// <summary>
        /// Returns the time atom.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return AtAtom.ToString();
        }
    }//class

    /// <summary>
    /// Arguments sent when the scenario is more than 5 second behind, suspend it before the call for better performance.
    /// </summary>
    [Serializable]
    public class DelayEventArgs : EventArgs
    {
        /// <summary>
        /// Delay behind the best-known session position (in atoms).
        /// </summary>
        public uint DelayAtoms;

        /// <summary>
        /// Position within the session reference signal where s is a test signal (in atoms).
        /// </summary>
        public uint SessionPosAtoms;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="DelayAtoms"></param>
        /// <param name="SessionPosAtoms"></param>
        public DelayEventArgs(uint DelayAtoms, uint SessionPosAtoms)
        {
            this.DelayAtoms = DelayAtoms;
            this.SessionPosAtoms = SessionPosAtoms;
        }

        /// <summary>
        /// Returns the delay atom.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the delay goes into the text; SessionPosAtoms does not appear.
            return DelayAtoms.ToString();
        }
    }//class

    /// <summary>
    /// Object passed when a control word was processed.
    /// </summary>
    [Serializable]
    public class ControlEventArgs : AtEventArgs
    {
        /// <summary>
        /// The control word.
        /// </summary>
        public string ControlWord;

        /// <summary>
        /// The time (in atoms of 10msec of the stop time of the control word or zero).
        /// </summary>
        public uint StopAtom;

        /// <summary>
        /// Tell the scenario to stop processing (in case of a control word).
        /// </summary>
        public bool StopProcessing;

        /// <summary>
        /// StopProcessing starts false; a handler sets it to true to ask the scenario to stop
        /// processing.
        /// </summary>
        public ControlEventArgs(String ControlWord, uint AtAtom, uint StopAtom) : base(AtAtom)
        {
            this.ControlWord = ControlWord;
            this.StopAtom = StopAtom;
            this.StopProcessing = false;
        }

        /// <summary>
        /// Returns the control word.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null when ControlWord is null.
            return ControlWord;
        }
    }//class

    /// <summary>
    /// Object passed when a scenario was stopped.
    /// </summary>
    [Serializable]
    public class StoppedEventArgs : AtEventArgs
    {
        /// <summary>
        /// The reason (index) that can be used to select the message/text to display.
        /// </summary>
        public uint Reason;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="AtAtom"></param>
        /// <param name="Reason"></param>
        public StoppedEventArgs(uint AtAtom, uint Reason)
            : base(AtAtom)
        {
            this.Reason = Reason;
        }
    }

    /// <summary>
    /// Object passed when the scenario understands that it has to process audio data as speech.
    /// </summary>
    [Serializable]
    public class SpeechStartEventArgs : AtEventArgs
    {
        /// <summary>
        /// Set to true if you do not want the scenario to process the audio data as speech.
        /// </summary>
        [DataMember]
        public bool Cancel;

        /// <summary>
        /// Cancel starts false; a handler sets it to true to skip treating the audio as speech.
        /// </summary>
        public SpeechStartEventArgs(uint AtAtom) : base(AtAtom)
        {
            this.Cancel = false;
        }
    }//class

    /// <summary>
    /// The object passed after computing SNR.
    /// </summary>
    [Serializable]
    public class SnrEventArgs : EventArgs
    {
        /// <summary>
        /// Signal-to-noise ratio value; ToString rounds it to one decimal place in the current
        /// culture.
        /// </summary>
        public float Snr;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Snr"></param>
        public SnrEventArgs(float Snr)
        {
            this.Snr = Snr;
        }

        /// <summary>
        /// Converts to the string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // "N1" also uses the culture's group separators, for example 1234.56 gives "1,234.6"
            // in English.
            return Snr.ToString("N1");
        }//met
    }//class

    /// <summary>
    /// Which kind of ScenarioEvent.
    /// </summary>
    public enum ScenarioEventType
    {
        /// <summary>
        /// New members should go at the end, because the implicit numeric values follow the order
        /// of declaration.
        /// </summary>
        OnSpeechStart,
        OnSpeechStop,
        OnSnr,
        OnStarted,
        OnStopped,
        OnWoke,
        OnSlept,
        OnDelay,
        OnControl,
        OnStateChanged
    } //enum

    /// <summary>
    /// Homogenous buffered element - event stored in a buffer.
    /// </summary>
    [DataContract]
    public class BufferedEvent
    {
        #region Properties

        /// <summary>
        /// Properties and arguments corresponding to the call.
        /// </summary>
        [DataMember]
        public EventArgs EventArgs { get; private set; }

        /// <summary>
        /// Call id to locate the event handling operation.
        /// </summary>
        [DataMember]
        public ScenarioEventType Type { get; private set; }

        #endregion

        /// <summary>
        /// Pairs the args with an event kind so a buffered event can later be replayed to the
        /// matching handler.
        /// </summary>
        public BufferedEvent(EventArgs Args, ScenarioEventType Type)
        {
            EventArgs = Args;
            this.Type = Type;
        }
    }//class

    //---------------------
    //delegates
    //---------------------
    public delegate void SnrEventHandler(object Sender, SnrEventArgs e);
    public delegate void SpeechStartEventHandler(object Sender, SpeechStartEventArgs e);
    public delegate void StoppedEventHandler(object Sender, StoppedEventArgs e);
    public delegate void FrameEventHandler(object Sender, FrameEventArgs e);
    public delegate void AtEventHandler(object Sender, AtEventArgs e);
    public delegate void ControlEventHandler(object Sender, ControlEventArgs e);
    public delegate void TextPartEventHandler(object Sender, TextPartEventArgs e);
    public delegate void DelayEventHandler(object Sender, DelayEventArgs e);
}//ns
