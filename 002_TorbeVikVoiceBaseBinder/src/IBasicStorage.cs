using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci základní funkcionality BasicStorage.
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="Part">Datový typ popisující textový part.</typeparam>
    public interface IBasicStorage<Atom, Part> : IPassiveStorage<Atom, Part>
        where Atom : ICloneable
        where Part : ICloneable
    {
        /// <summary>
        /// Kompletní vyčištění dat v storage.
        /// </summary>
        void Clear();

        /// <summary>
        /// Přídání segmentu dat do storage.
        /// </summary>
        /// <param name="Audio">Segment dat.</param>
        /// <param name="Text">Text.</param>
        void AddPart(List<Atom> Audio, Part Text);

        /// <summary>
        /// Přidání více segmentů do storage.
        /// </summary>
        /// <param name="Range">Více segmentů.</param>
        void AddRange(IPassiveStorage<Atom, Part> Range);
    }
}
