using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci základní funkcionality BasicTextStorage.
    /// </summary>
    ///<typeparam name="Part">Datový typ popisující textový part.</typeparam>
    public interface IBasicTextStorage<Part> : IPassiveTextStorage<Part>
        where Part : ICloneable
    {
        /// <summary>
        /// Kompletní vyčištění dat v storage.
        /// </summary>
        void Clear();

        /// <summary>
        /// Přídání segmentu dat do storage.
        /// </summary>
        /// <param name="Item">Segment dat.</param>
        void AddPart(Part Item);

        /// <summary>
        /// Přidání více segmentů do storage.
        /// </summary>
        /// <param name="Range">Více segmentů.</param>
        void AddRange(IPassiveTextStorage<Part> Range);
    }
}
