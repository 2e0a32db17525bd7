using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci proměnného text storage (včetně editace).
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="Part">Datový typ popisující textový part.</typeparam>
    /// <typeparam name="Pointer">Datový typ pro určení pozice v textu.</typeparam>
    /// <typeparam name="AbsolutePointer">Datový typ pro určení ukázky v audio storage.</typeparam>
    public interface IActiveTextStorage<Atom, Part, Pointer, AbsolutePointer> : IEditableTextStorage<Part, Pointer>, IBasicTextStorage<Part>, IPassiveTextStorage<Part>
        where Atom : ICloneable
        where Part : ICloneable
    {
        /// <summary>
        /// Událost volaná před smazáním markeru.
        /// </summary>
        event TextActionEventHandler TextDeleting;

        /// <summary>
        /// Událost volaná před odstřihnutím markeru.
        /// </summary>
        event TextActionEventHandler TextCut;

        /// <summary>
        /// Událost volaná před kopírováním markeru.
        /// </summary>
        event TextActionEventHandler TextCopy;

        /// <summary>
        /// Událost volaná při vložení segmentu dat.
        /// </summary>
        event TextPasteActionEventHandler<Pointer> TextPaste;

        /// <summary>
        /// Událost volaná při vymazání celého textu.
        /// </summary>
        event TextActionEventHandler TextRemove;

        /// <summary>
        /// Smaže data z Text storage.
        /// </summary>
        /// <param name="Start">Od pozice.</param>
        /// <param name="Length">Na délku.</param>
        /// <param name="AbsIntMappingAudio">Změněné překlad pozic textu na pozice audia, aby byIo možné po smazání vrátit operaci undo.</param>
        void Deleting(int Start, int Length, List<AbsolutePointer> AbsIntMappingAudio);

        /// <summary>
        /// Metoda pro vyjmutí části dat do vstupních parametrů a smazání těchto dat z Text storage.
        /// </summary>
        /// <param name="Start">Odkud se mají brat data.</param>
        /// <param name="Length">Délka dat, která se mají vyjmout.</param>
        /// <param name="AudioParts">Data audia, která částečně do tohoto parametru doplní stávající když se data pouze mažou.</param>
        void Cut(int Start, int Length, IPassiveAudioStorage<Atom> AudioParts);

        /// <summary>
        /// Metoda pro vložení dat do textu a vrácení pozice umístění vložených dat.
        /// </summary>
        /// <param name="Data">Segment dat.</param>
        /// <param name="InsertAfter">Za který textový part se mají data vložit.</param>
        /// <param name="InsertionPoint">Přesná pozice, kam se mají data vkládat.</param>
        /// <param name="AudioParts">Audio part, který se vloži do audio dat s texty.</param>
        Pointer Paste(IPassiveTextStorage<Part> Data, int InsertAfter, Pointer InsertionPoint, IPassiveAudioStorage<Atom> AudioParts);

        /// <summary>
        /// Undo operace smazání, nebo odstřihnutí.
        /// </summary>
        /// <param name="Start">Místo od kterého mají být data shromážděna.</param>
        /// <param name="Length">Délka, kterou shromáždit.</param>
        void UndoOp_TextRemove(int Start, int Length);

        /// <summary>
        /// Undo operace přidání, nebo odstřihnutí.
        /// </summary>
        /// <param name="Start">Místo od kterého mají být data vložena.</param>
        /// <param name="AbsIntMapping">Časové značky pro text (absolutní adresace).</param>
        void UndoOp_TextInsert(int Start, List<AbsolutePointer> AbsIntMapping);

    }
}
