/*
 * Describes an input device by product name, location name, type and default volume, plus a device
 * number that can change later. Equals, both operators and GetHashCode all use only the four
 * readonly fields. So two instances that differ only in device number compare equal, and a device
 * keeps its identity when UpdateDeviceNumber changes the number. The product name is lower-cased
 * on construction, which makes that field alone compare case-insensitively against the raw input.
 */
using System;

namespace TorbeVik.Voice.Base.AudioControl
{
    [Serializable]
    public class InDevice
    {
        protected readonly string productName;
        protected readonly string locName;
        protected readonly InputDeviceType type;
        protected readonly int defVolume;

        /// <summary>
        /// Not readonly and left out of equality and the hash; only the constructors and
        /// UpdateDeviceNumber set it.
        /// </summary>
        protected int devNumber;

        public string ProductName
        {
            get { return productName; }
        }
        public string LocName
        {
            get { return locName; }
        }
        public InputDeviceType Type
        {
            get { return type; }
        }
        public int DefVolume
        {
            get { return defVolume; }
        }
        public int DevNumber
        {
            get { return devNumber; }
        }

        /// <summary>
        /// Rejects null and non-InDevice values, then compares the four identity fields and ignores
        /// devNumber.
        /// </summary>
        public override bool Equals(object Val)
        {
            if ((Val == null) || (Val is InDevice == false)) return false;
            else
                return (((InDevice)Val).productName == this.productName) &&
                        (((InDevice)Val).locName == this.locName) &&
                        (((InDevice)Val).type == this.type) &&
                        (((InDevice)Val).defVolume == this.defVolume);
        }
        public virtual bool Equals(InDevice Val)
        {
            if (Val == null) return false;
            else
                return (Val.productName == this.productName) &&
                       (Val.locName == this.locName) &&
                       (Val.type == this.type) &&
                       (Val.defVolume == this.defVolume);
        }
        public static bool operator ==(InDevice a, InDevice b)
        {
            // The same instance, including two nulls, is equal before the null checks run.
            if (object.ReferenceEquals(a, b)) return true;
            if ((object)a == null || (object)b == null) return false;
            else
                return (a.productName == b.productName) &&
                       (a.locName == b.locName) &&
                       (a.type == b.type) &&
                       (a.defVolume == b.defVolume);
        }
        public static bool operator !=(InDevice a, InDevice b)
        {
            // Mirrors operator ==, so a != b is always the negation of a == b.
            if (object.ReferenceEquals(a, b)) return false;
            if ((object)a == null || (object)b == null) return true;
            else
                return (a.productName != b.productName) ||
                       (a.locName != b.locName) ||
                       (a.type != b.type) ||
                       (a.defVolume != b.defVolume);
        }
        public override int GetHashCode()
        {
            // Hashes the same four fields that Equals compares, so equal devices hash alike; for
            // example Supported (1) with defVolume 50 adds 5 + 50. Overflow wraps in the default
            // unchecked context.
            return (this.productName.GetHashCode() * 17) + (this.locName.GetHashCode() * 11) + ((int)this.type * 5) + this.defVolume;
        }

        public override string ToString()
        {
            // Display text is the location name, not the product name.
            return LocName;
        }

        public InDevice(string ProductName, string LocName, InputDeviceType Type, int DefVolume, int DevNumber)
        {
            // A null ProductName throws here through ToLower.
            productName = ProductName.ToLower();
            locName = LocName;
            type = Type;
            defVolume = DefVolume;
            devNumber = DevNumber;
        }

        public InDevice(InDevice Copy)
        {
            // Copies the stored fields directly, so productName is already lower-case and is not
            // converted again.
            productName = Copy.productName;
            locName = Copy.locName;
            type = Copy.type;
            defVolume = Copy.defVolume;
            devNumber = Copy.devNumber;
        }

        /// <summary>
        /// Only the number changes, so equality and the hash stay the same and the instance can
        /// remain a dictionary key.
        /// </summary>
        public void UpdateDeviceNumber(int newDeviceNumber)
        {
            devNumber = newDeviceNumber;
        }
    }
}
