using System;
using TorbeVik.Voice.Base.NanoDictate;

namespace TorbeVik.Voice.Base.NanoCore
{
    /// <summary>
    /// Object passed when the speaker is hearing.
    /// </summary>
    [Serializable]
    public class ListenEventArgs : EventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Default consructor.
        /// </summary>
        public ListenEventArgs()
        {
            // Every Listen* args type starts with Listening true; the toggle case must be set by
            // the sender after construction.
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Appends "/L" for listening or "/T" for toggle to the base text, so log lines show
            // the mode.
            return base.ToString() + (Listening ? "/L" : "/T");
        }
    }//class

    /// <summary>
    /// Object passed when the speaker is hearing.
    /// </summary>
    [Serializable]
    public class ListenAtEventArgs : AtEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Default consructor.
        /// </summary>
        public ListenAtEventArgs(uint AtAtom)
            : base(AtAtom)
        {
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The base part is the atom number, for example "250/L" for atom 250, which is 2.5 s.
            return base.ToString() + (Listening ? "/L" : "/T");
        }
    }//class

    /// <summary>
    /// Object passed when the scenario is listening and speech is going to be processed.
    /// </summary>
    [Serializable]
    public class ListenSpeechStartEventArgs : SpeechStartEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Default consructor.
        /// </summary>
        public ListenSpeechStartEventArgs(uint AtAtom)
            : base(AtAtom)
        {
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + (Listening ? "/L" : "/T");
        }

    }//class

    /// <summary>
    /// Arguments object sent when the scenario is stopped.
    /// </summary>
    [Serializable]
    public class ListenStoppedEventArgs : StoppedEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Reason is passed through to StoppedEventArgs as a message index.
        /// </summary>
        public ListenStoppedEventArgs(uint AtAtom, uint Reason)
            : base(AtAtom, Reason)
        {
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + (Listening ? "/L" : "/T");
        }
    }//class

    /// <summary>
    /// Arguments sent when the scenario executed a control word.
    /// </summary>
    [Serializable]
    public class ListenControlEventArgs : ControlEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// AtAtom is the start of the control word and StopAtom its end, both in 10 ms atoms.
        /// </summary>
        public ListenControlEventArgs(String ControlWord, uint AtAtom, uint StopAtom)
            : base(ControlWord, AtAtom, StopAtom)
        {
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + (Listening ? "/L" : "/T");
        }
    }//class

    /// <summary>
    /// Arguments sent when the scenario finished processing a text part.
    /// </summary>
    [Serializable]
    public class ListenTextPartEventArgs : TextPartEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="Words"></param>
        public ListenTextPartEventArgs(WordList Words)
            : base(Words)
        {
            // Words is kept by reference, not copied, so later changes to the list show up in this
            // args object.
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + (Listening ? "/L" : "/T");
        }
    }//class

    /// <summary>
    /// Arguments sent when the scenario is more than 5 second behind, suspend it before the call for better performance.
    /// </summary>
    [Serializable]
    public class ListenDelayEventArgs : DelayEventArgs
    {
        /// <summary>
        /// true - listening, false - toggle
        /// </summary>
        public bool Listening;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="DelayAtoms"></param>
        /// <param name="SessionPosAtoms"></param>
        public ListenDelayEventArgs(uint DelayAtoms, uint SessionPosAtoms)
            : base(DelayAtoms, SessionPosAtoms)
        {
            // Both values are in 10 ms atoms; for example DelayAtoms 500 means 5 s behind.
            Listening = true;
        }

        /// <summary>
        /// Returns flag of the status.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return base.ToString() + (Listening ? "/L" : "/T");
        }

    }//class
};//ns
