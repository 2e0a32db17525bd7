/*
 * Combines an audio store and a text store into one storage of paired parts. Each call forwards to
 * both stores, so their part counts change together.
 */
using System.Collections.Generic;

namespace TorbeVik.Voice.Base.Binder;
public class BasicStampManager<Atom, Part> : PassiveStampManager<Atom, Part>, IBasicStorage<Atom, Part>, IPassiveStorage<Atom, Part> where Atom : System.ICloneable where Part : System.ICloneable
{
    #region Constructors
    public BasicStampManager() : base(new BasicAudioManager<Atom>(), new BasicTextManager<Part>()) { }
    public BasicStampManager(IBasicAudioStorage<Atom> AudioStorage, IBasicTextStorage<Part> TextStorage) : base(AudioStorage, TextStorage) { }
    #endregion
    #region IBasicStorage
    public virtual void Clear()
    {
        ((IBasicAudioStorage<Atom>)AudioStorage).Clear();
        ((IBasicTextStorage<Part>)TextStorage).Clear();
    }

    /// <summary>
    /// The audio part is added before the text, so each call grows both stores by one part and
    /// index i stays paired across them.
    /// </summary>
    public virtual void AddPart(List<Atom> Audio, Part Text)
    { 
        ((IBasicAudioStorage<Atom>)AudioStorage).AddPart(Audio);
        ((IBasicTextStorage<Part>)TextStorage).AddPart(Text);
    }

    /// <summary>
    /// Copies pair by pair through GetPart, so the parts keep the same order as in Range.
    /// </summary>
    public virtual void AddRange(IPassiveStorage<Atom, Part> Range)
    {
        for (int i = 0; i < Range.PartCount; i++) 
        {
            Range.GetPart(i, out var Audio, out var Text);
            AddPart(Audio, Text); 
        }
    }
    #endregion
}
