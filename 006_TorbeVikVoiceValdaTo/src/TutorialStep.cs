/*
 * Declares a transcription-state enum and a serializable tutorial step whose settings are plain
 * public fields, with defaults given as initializers.
 */
using System;
using System.Drawing;

namespace TorbeVik.Voice.ValdaTo
{
    public enum TranscribeMode
    {
        None,
        BeforeStart,
        Start,
        Transcribing,
        Stop
    }
    /// <summary>
    /// The Serializable attribute lets serializers that check for it persist instances.
    /// </summary>
    [Serializable()]
    public class TutorialStep
    {
        public string HoleTargetName;
        public bool HoleClickable = true;
        public bool HoleClickNextStep = true;
        public string AssistantImage = "";
        public string AssistantText = "";
        public string AssistantHorAling = "Right";
        public string AssistantVertAling = "Bottom";
        public string AssistantCalloutPosition = "Left";      
        public int ShowTimeSeconds = -1;
        public int AssistantLeftMargin = 10;
        public bool IsSkippable = true;
        /// <summary>
        /// Rectangle is a struct, so this is Rectangle.Empty, all zeros, until assigned.
        /// </summary>
        public Rectangle AssistantTextRect;
        public bool ShowDictateText;
        public bool ShowHelpText;
        /// <summary>
        /// With no initializer, this defaults to None, the enum's zero value.
        /// </summary>
        public TranscribeMode TranscribeMode;
        public bool IsBackStage;
        public bool SkipWhilePreviousing;
        public bool MakeHoleWider;
        public bool ClearRTB;
    }
}
