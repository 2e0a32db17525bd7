using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci proměnného celého storage (včetně editace).
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="Part">Datový typ popisující textový part.</typeparam>
    /// <typeparam name="Pointer">Datový typ pro určení pozice v textu.</typeparam>
    /// <typeparam name="AbsolutePointer">Datový typ pro určení ukázky v audio storage.</typeparam>
    public interface IActiveStorage<Atom, Part, Pointer, AbsolutePointer> : IEditableStorage<Atom, Part, Pointer>, IBasicStorage<Atom, Part>, IPassiveStorage<Atom, Part>
        where Atom : ICloneable
        where Part : ICloneable
    {
        /// <summary>
        /// Vložení dat do textu.
        /// </summary>
        /// <param name="Data">Data, která mají být vložena.</param>
        /// <param name="InsertAfter">Pozice za který textový part se mají vložit data.</param>
        /// <param name="InsertionPoint">Pozice, kam se vkládá.</param>
        /// <returns>Pozice vlojených dat v celém storage.</returns>
        Pointer PasteData(IPassiveStorage<Atom, Part> Data, int InsertAfter, Pointer InsertionPoint);

        /// <summary>
        /// Undo smazání.
        /// </summary>
        /// <param name="Start">Pozice od které bude undo operace probíhat.</param>
        /// <param name="Length">Délka dat, které budou vloženy.</param>
        void UndoOp_Remove(int Start, int Length);

        /// <summary>
        /// Undo of an insert into the combined storage: removes again the data put back at Start,
        /// using the audio data and the text-side absolute mapping of timestamps so both sides stay
        /// aligned.
        /// </summary>
        void UndoOp_Insert(int Start, IPassiveAudioStorage<Atom> AudioData, List<AbsolutePointer> TextAbsIntMapping);
        /// <summary>
        /// Undo counterpart for a deletion over Length parts from Start.
        /// </summary>
        void UndoOp_Delete(int Start, int Length);

        /// <summary>
        /// Variant taking separate absolute timestamp mappings for text and audio, as returned when
        /// deleting, so each side can restore its own stamps.
        /// </summary>
        void UndoOp_Insert(int Start, List<AbsolutePointer> AbsIntMappingText, List<AbsolutePointer> AbsIntMappingAudio);
    }
}
