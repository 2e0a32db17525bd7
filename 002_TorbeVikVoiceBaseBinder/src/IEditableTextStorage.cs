using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci umožňující editaci v textu.
    /// </summary>
    ///<typeparam name="Part">Datový typ popisující textový part.</typeparam>
    ///<typeparam name="Pointer">Datový typ pro určení pozice v textu.</typeparam>
    public interface IEditableTextStorage<Part, Pointer> : IBasicTextStorage<Part>, IPassiveTextStorage<Part>
        where Part : ICloneable
    {
        /// <summary>
        /// Copies Length text parts starting at StartPartIdx into a new text storage.
        /// </summary>
        IPassiveTextStorage<Part> CopyRange(int StartPartIdx, int LengthPartIdx);

        /// <summary>
        /// Deletes Length text parts from StartPartIdx.
        /// </summary>
        void DeleteRange(int StartPartIdx, int LengthPartIdx);

        void AddRange(IPassiveTextStorage<Part> Range, int InsertAfterPartIdx);

        /// <summary>
        /// Returns the timestamp that precedes the given text position.
        /// </summary>
        int GetTimeStampBeforePointer(Pointer Ptr);

        /// <summary>
        /// Returns the text position where the timestamp of part PartIdx sits.
        /// </summary>
        Pointer GetPointerAtTimeStamp(int PartIdx);

        void ResetTimeStamps();

    }
}
