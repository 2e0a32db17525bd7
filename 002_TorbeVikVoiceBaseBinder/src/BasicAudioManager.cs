/*
 * Keeps the parts of a generic audio store as one flat Audio list plus a Mapping list of part end
 * offsets. It adds clearing and appending of parts to the base, with each change made under Lock.
 */
using TorbeVik.Voice.Base.Audio;
using TorbeVik.Voice.Base.Helper;
using System.Collections.Generic;
using System.Linq;

namespace TorbeVik.Voice.Base.Binder;
public class BasicAudioManager<Atom> : PassiveAudioManager<Atom>, IBasicAudioStorage<Atom>, IPassiveAudioStorage<Atom> where Atom : System.ICloneable
{
    #region Constructors
    public BasicAudioManager() : base(new(), new()) { }
    #endregion
    #region IBasicAudioContainer
    public virtual void Clear()
    {
        lock (Lock)
        {
            Audio.Clear();
            Mapping.Clear();
        }
    }

    public virtual void AddPart(List<Atom> Item)
    {
        lock (Lock)
        {
            Audio.AddRange(Item);
            // Mapping stores the running end index of each part: parts of 3 and 2 atoms give Audio
            // 5 atoms and Mapping [3, 5].
            Mapping.Add(Audio.Count);
        }
    }

    public virtual void AddRange(IPassiveAudioStorage<Atom> Range)
    {
        lock (Lock)
        {
            for (int i = 0; i < Range.PartCount; i++) AddPart(Range.GetPart(i));
        }
    }
    #endregion
}
