using System;
using System.Collections.Generic;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci statického audio storage (bez editace).
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    public interface IPassiveAudioStorage<Atom>
        where Atom : ICloneable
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
        /// Vrací audio atom.
        /// </summary>
        /// <param name="AtomIdx">Absolutní umístění atomu.</param>
        Atom GetAtom(int AtomIdx);

        /// <summary>
        /// Vrací segment audia.
        /// </summary>
        /// <param name="PartIdx">Index segmentu.</param>
        /// <returns>Segment audia.</returns>
        List<Atom> GetPart(int PartIdx);

        /// <summary>
        /// Kopírování se vším a do nového objektu.
        /// </summary>
        IPassiveAudioStorage<Atom> Copy();

        /// <summary>
        /// Returns the timestamp (part index) preceding the absolute atom index, so an atom
        /// position can be mapped back to its segment.
        /// </summary>
        int GetTimeStampBeforeAtomIdx(int AtomIdx);

        /// <summary>
        /// Inverse mapping: returns the absolute index of the first atom of part PartIdx, the value
        /// text and audio stamps must agree on.
        /// </summary>
        int GetAtomIdxAtTimeStamp(int PartIdx);
    }
}
