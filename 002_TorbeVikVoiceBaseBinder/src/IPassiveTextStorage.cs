using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci statického text storage (bez editace).
    /// </summary>
    ///<typeparam name="Part">Datový typ popisující textový part.</typeparam>
    public interface IPassiveTextStorage<Part>
        where Part : ICloneable
    {
        /// <summary>
        /// Vrací počet segmentů.
        /// </summary>
        int PartCount { get; }

        /// <summary>
        /// Vrací segment textu.
        /// </summary>
        /// <param name="PartIdx">Index textového segmentu.</param>
        /// <returns>Textový segment.</returns>
        Part GetPart(int PartIdx);
    }
}
