/*
 * Adds clearing and appending to a generic text store whose parts live in one Data list, with each
 * change made under Lock.
 */
using TorbeVik.Voice.Base.Helper;

namespace TorbeVik.Voice.Base.Binder;
public class BasicTextManager<Part> : PassiveTextManager<Part>, IBasicTextStorage<Part>, IPassiveTextStorage<Part> where Part : System.ICloneable
{
    #region Constructors
        public BasicTextManager() : base(new System.Collections.Generic.List<Part>()) { }
    #endregion
    #region IBasicTextStorage
    public virtual void Clear()
    {
        lock (Lock) Data.Clear();
    }
    public virtual void AddPart(Part Item)
    {
        lock (Lock) Data.Add(Item);
    }
    public virtual void AddRange(IPassiveTextStorage<Part> Range)
    {
        lock (Lock)
        {
            // Lock is held across the whole loop while AddPart takes it again, which the reentrant
            // C# lock allows, so the appended parts stay contiguous.
            for (int i = 0; i < Range.PartCount; i++) AddPart(Range.GetPart(i));
        }
    }
    #endregion
}
