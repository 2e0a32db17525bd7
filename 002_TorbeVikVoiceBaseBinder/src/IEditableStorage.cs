using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci umožňující editaci v datech.
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="Part">Datový typ popisující textový part.</typeparam>
    /// <typeparam name="Pointer">Datový typ pro určení pozice v textu.</typeparam>
    public interface IEditableStorage<Atom, Part, Pointer> : IBasicStorage<Atom, Part>, IPassiveStorage<Atom, Part>
        where Atom : ICloneable
        where Part : ICloneable
    {
        /// <summary>
        /// Copies Length parts from StartPartIdx, audio and text together, into a new storage.
        /// </summary>
        IPassiveStorage<Atom, Part> CopyRange(int StartPartIdx, int LengthPartIdx);

        /// <summary>
        /// Removes Length parts from StartPartIdx on both sides, keeping parts paired.
        /// </summary>
        void DeleteRange(int StartPartIdx, int LengthPartIdx);

        /// <summary>
        /// Inserts Range after the part InsertAfterPartIdx.
        /// </summary>
        void AddRange(IPassiveStorage<Atom, Part> Range, int InsertAfterPartIdx);

        /// <summary>
        /// Maps a text position to the timestamp preceding it.
        /// </summary>
        int GetTimeStampBeforePointer(Pointer Ptr);

        /// <summary>
        /// Inverse of the above: gives the text position of a part's timestamp.
        /// </summary>
        Pointer GetPointerAtTimeStamp(int PartIdx);

        void ResetTimeStamps();
    }
}
