namespace TorbeVik.Voice.Base.Binder
{
    /// <summary>
    /// Delegát pro informaci o změnách, pokud mají program nebo proces "přežvejkat".
    /// </summary>
    /// <param name="Percent">Procentuální hodnota vykonaných operací.</param>
    /// <param name="Message">Zpráva případně popis vykonávané činnosti.</param>
    /// <param name="LastCancellable">Nová cancellable akce.</param>
    /// <param name="Cancel">Pokud je cancellable, zruší operaci po skončení.</param>
    public delegate void ProgressInfoChanged(int Percent, string Message, bool LastCancellable, out bool Cancel);

    /// <summary>
    /// Interface informující o změnách (a nebo možnosti zrušit operaci).
    /// </summary>
    public interface IProgressInfoChanged
    {
        /// <summary>
        /// Událost volající jednotlivé důležité mezičinnosti s možností je zrušit.
        /// </summary>
        void ProgressInfoChanged(int Percent, string Message, bool LastCancellable, out bool Cancel);

        /// <summary>
        /// Událost oznamující jednotlivé důležité mezičinnosti.
        /// </summary>
        void ProgressInfoChanged(int Percent, string Message);
    }
}
