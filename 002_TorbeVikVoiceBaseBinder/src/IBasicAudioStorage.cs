using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci základní funkcionality BasicAudioStorage.
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    public interface IBasicAudioStorage<Atom> : IPassiveAudioStorage<Atom>
        where Atom : ICloneable
    {
        /// <summary>
        /// Kompletní vyčištění dat v storage.
        /// </summary>
        void Clear();

        /// <summary>
        /// Přídání segmentu dat do storage.
        /// </summary>
        /// <param name="Item">Segment dat.</param>
        void AddPart(List<Atom> Item);

        /// <summary>
        /// Přidání více segmentů do storage.
        /// </summary>
        /// <param name="Range">Více segmentů.</param>
        void AddRange(IPassiveAudioStorage<Atom> Range);
    }
}
