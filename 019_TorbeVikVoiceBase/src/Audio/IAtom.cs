namespace TorbeVik.Voice.Base.Audio
{
    /// <summary>
    /// An atomic element for the purpose that something is calculated in time - the calculation takes the same time as the real data recording.
    /// </summary>
    public interface IAtom
    {
        /// <summary>
        /// Number of atoms/second (currently always 100).
        /// </summary>
        int GetAtomsPerSec();
    }//interface
}//ns
