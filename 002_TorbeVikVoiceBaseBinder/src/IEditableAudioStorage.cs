using System;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro reprezentaci umožňující editaci v audio datech.
    /// </summary>
    /// <typeparam name="Atom">Datový typ atomu.</typeparam>
    public interface IEditableAudioStorage<Atom> : IBasicAudioStorage<Atom>, IPassiveAudioStorage<Atom>
        where Atom : ICloneable
    {
        /// <summary>
        /// Vykopírování části dat do nového audio storage.
        /// </summary>
        /// <param name="StartPartIdx">Adresa pro segment storage, kde začíná výřez zvuku.</param>
        /// <param name="LengthPartIdx">Délka výřezu.</param>
        /// <returns>Audio storage s výřezem.</returns>
        IPassiveAudioStorage<Atom> CopyRange(int StartPartIdx, int LengthPartIdx);

        /// <summary>
        /// Smazání části dat ze storage.
        /// </summary>
        /// <param name="StartPartIdx">Adresa pro segment storage, kde se začne mazat.</param>
        /// <param name="LengthPartIdx">Délka dat, která se má smazat.</param>
        void DeleteRange(int StartPartIdx, int LengthPartIdx);

        /// <summary>
        /// Přídání audia do existujícího storage.
        /// </summary>
        /// <param name="Range">Audio, které se má přidat.</param>
        /// <param name="InsertAfterPartIdx">Za kterým segmentem se má přidat.</param>
        void AddRange(IPassiveAudioStorage<Atom> Range, int InsertAfterPartIdx);

        /// <summary>
        /// Smaže časové značky.
        /// </summary>
        void ResetTimeStamps();
    }
}
