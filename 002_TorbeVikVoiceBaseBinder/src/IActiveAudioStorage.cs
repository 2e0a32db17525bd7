using System.Collections.Generic;
using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci proměnného audio storage (včetně editace).
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    /// <typeparam name="AbsolutePointer">Datový typ pro určení ukázky v audio storage.</typeparam>
    public interface IActiveAudioStorage<Atom, AbsolutePointer> : IEditableAudioStorage<Atom>, IBasicAudioStorage<Atom>, IPassiveAudioStorage<Atom>
        where Atom : ICloneable
    {
        /// <summary>
        /// Smaže data z Audio storage.
        /// </summary>
        /// <param name="Start">Pozice od které má začít mazat.</param>
        /// <param name="Length">Počet atomů který má smazat.</param>
        /// <returns>Vrací list intů, které reprezentují absolutní umístění časových značek v audio storage (které je třeba přesunout při vkládání do textu, z důvodu undo operace).</returns>
        List<int> Deleting(int Start, int Length);

        /// <summary>
        /// Undo smazání.
        /// </summary>
        /// <param name="Start">Pozice od které bude undo operace probíhat.</param>
        /// <param name="Length">Délka dat, které budou vloženy.</param>
        void UndoOp_AudioRemove(int Start, int Length);

        /// <summary>
        /// Undo vložení, část pro audio storage.
        /// </summary>
        /// <param name="Start">Pozice od které bude undo operace probíhat.</param>
        /// <param name="AbsIntMapping">Absolutní umístění časových značek v audio storage.</param>
        void UndoOp_AudioInsert(int Start, List<AbsolutePointer> AbsIntMapping);
    }
}
