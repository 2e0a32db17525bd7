namespace TorbeVik.Voice.Base
{
    /// <summary>
    /// Languages available with Microsoft SAPI.
    /// </summary>
    public enum MicrosoftLangId
    {

        None = 0,
        /// <summary>
        /// Values are Windows language identifiers (LCIDs), so a name maps straight to the number
        /// passed to SAPI.
        /// </summary>
        en = 1033, //1033 - English
        de = 1031, //1031 - German
        cs = 1029, //1029 - Czech
        /// <summary>
        /// Alias of cs with the same value, so ToString and Enum parsing of 1029 may give either
        /// name.
        /// </summary>
        cz = 1029, //1029 - Czech
        pl = 1045, //1045 - Polish
        ru = 1049, //1049 - Russian
        hr = 1050, //Croatian
        sk = 1051, //Slovak,
        sr = 2074, //Serbian
        /// <summary>
        /// Alias of sr with the same value 2074; converting the number back to a name is ambiguous
        /// in the same way.
        /// </summary>
        rs = 2074, //Serbian
    };//enum

    /// <summary>
    /// Type of transcribed word - representation mode.
    /// </summary>
    [System.Flags]
    public enum WordType
    {
        /// <summary>
        /// There is no transcription for the atom.
        /// </summary>
        None = 0,
       
        /// <summary>
        /// Transcription of a content-related word - the written form.
        /// </summary>
        FixText = 1,
       
        /// <summary>
        /// Transcription of a content-related word - the output form.
        /// </summary>
        ShowText = 2,
       
        /// <summary>
        /// Transcription of a command-related word - the written form.
        /// </summary>
        FixCommand = 4,
       
        /// <summary>
        /// Transcription of a command-related word - the output form.
        /// </summary>
        ShowCommand = 8,
        
        /// <summary>
        /// A control word.
        /// </summary>
        Control = 16,
        
        /// <summary>
        /// A pronunciation of a string - can be used to show text.
        /// </summary>
        Pronunciation = 32,
    };//enum
}//ns
