using System.IO;

namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Interface pro implementaci uložení a načtení do typu BinaryWriter (reprezentace toku souboru).
    /// </summary>
    public interface IStreamStorage
    {
        /// <summary>
        /// Uložení do typu BinaryWriter.
        /// </summary>
        /// <param name="F">Reprezentace toku souboru.</param>
        /// <param name="Params">Parametry úložiště.</param>
        /// <param name="ErrorMessage">Chybová hláška pokud vrací false (ukládání dat selhalo).</param>
        /// <param name="ProgressInfo">Reprezentace zobrazení průběhu akce.</param>
        /// <returns>Uložilo se (ukládání dat se zdařilo).</returns>
        bool Save(BinaryWriter F, out TTAHeader.StreamRec Params, out string ErrorMessage, ProgressInfo ProgressInfo);

        /// <summary>
        /// Načtení z typu BinaryReader.
        /// </summary>
        /// <param name="F">Reprezentace toku souboru.</param>
        /// <param name="StreamType">Typ streamu.</param>
        /// <param name="DataAvailable">Počet dostupných dat.</param>
        /// <param name="ErrorMessage">Chybová hláška pokud vrací false (načítání dat selhalo).</param>
        /// <param name="ProgressInfo">Reprezentace zobrazení průběhu akce.</param>
        /// <returns>Načetlo se (načítání dat se zdařilo).</returns>
        bool Load(BinaryReader F, int StreamType, ref int DataAvailable, out string ErrorMessage, ProgressInfo ProgressInfo);

        /// <summary>
        /// Reads only summary information about the stream into Info without loading all data;
        /// DataAvailable is passed by reference so the caller learns how many bytes remain after
        /// the read. Returns false with ErrorMessage set when the stream cannot be read.
        /// </summary>
        bool GetInfo(BinaryReader F, int StreamType, ref int DataAvailable, ref StorageInfo Info, out string ErrorMessage);
    }
}
