using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci statického celého storage (bez editace).
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="Part">Datový typ popisující textový part.</typeparam>
    public interface IPassiveStorage<Atom, Part>
        where Atom : ICloneable
        where Part : ICloneable
    {

        /// <summary>
        /// Vrací počet atomů.
        /// </summary>
        int AtomCount { get; }

        /// <summary>
        /// Vrací počet segmentů.
        /// </summary>
        int PartCount { get; }

        /// <summary>
        /// Returns an atom by its absolute index across all parts, not by an index inside a part.
        /// </summary>
        Atom GetAtom(int AtomIdx);

        /// <summary>
        /// Vrací segment audia a textu.
        /// </summary>
        /// <param name="PartIdx">Index segmentu.</param>
        /// <param name="AudioPart">Audio segmentu.</param>
        /// <param name="TextPart">Text segmentu.</param>
        void GetPart(int PartIdx, out List<Atom> AudioPart, out Part TextPart);

        /// <summary>
        /// Returns only the text part of segment PartIdx.
        /// </summary>
        Part GetPartText(int PartIdx);

        /// <summary>
        /// Returns the text of segment PartIdx as a string.
        /// </summary>
        string GetPartTextText(int PartIdx);

        /// <summary>
        /// Returns only the audio atoms of segment PartIdx.
        /// </summary>
        List<Atom> GetPartAudio(int PartIdx);

        /// <summary>
        /// Splits the combined storage into separate audio and text storages whose part indices
        /// stay paired.
        /// </summary>
        void Split(out IPassiveAudioStorage<Atom> Audio, out IPassiveTextStorage<Part> Text);


        /// <summary>
        /// Maps an absolute atom index to the timestamp preceding it.
        /// </summary>
        int GetTimeStampBeforeAtomIdx(int AtomIdx);

        /// <summary>
        /// Returns the absolute atom index where part PartIdx begins.
        /// </summary>
        int GetAtomIdxAtTimeStamp(int PartIdx);

    }
}
