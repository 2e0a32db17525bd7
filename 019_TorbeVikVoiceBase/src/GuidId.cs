using TorbeVik.Voice.Base.Helper;
using System;
using System.Linq;

namespace TorbeVik.Voice.Base
{
    /// <summary>
    /// Value object wrapping a Guid; equality and hash code go by the wrapped value only, so two
    /// instances holding the same Guid are interchangeable as dictionary keys.
    /// </summary>
    [Serializable]
    public class GuidId
    {
        /// <summary>
        /// Public and mutable, so changing it after the object sits in a hashed collection changes
        /// its hash code and loses the entry.
        /// </summary>
        public Guid id;

        /// <summary>
        /// instance property
        /// </summary>
        public Guid Id
        {
            get { return id; }
        }


        /// <summary>
        /// Defualt constructor.
        /// </summary>
        public GuidId()
        {
            // Each default-constructed instance gets a fresh random Guid, so two default instances
            // are never equal.
            id = Guid.NewGuid();
        }

        /// <summary>
        /// Constructor from a value.
        /// </summary>
        public GuidId(Guid Value)
        {
            id = Value;
        }

        /// <summary>
        /// copy constructor.
        /// </summary>
        /// <param name="Copy"></param>
        public GuidId(GuidId Copy)
        {
            id = Copy.id;
        }

        /// <summary>
        /// equality comparison
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public override bool Equals(object Val)
        {
            // Only GuidId and its subclasses can compare equal; a plain Guid with the same value
            // returns false.
            if (Val == null || !(Val is GuidId))
            {
                return false;
            }
            else
            {
                return ((GuidId)Val).id == id;
            }
        }

        /// <summary>
        /// equality comparison (2)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public virtual bool Equals(GuidId Val)
        {
            // This goes through the overloaded == operator, which returns true for null against
            // null, so a null argument gives false.
            if (Val == null)
            {
                return false;
            }
            else
            {
                return Val.id == id;
            }
        }

        /// <summary>
        /// Hashcode.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }


        public static bool operator ==(GuidId a, GuidId b)
        {
            // The casts to object keep these null checks from calling this operator again and
            // recursing.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.id == b.id;
        }

        public static bool operator !=(GuidId a, GuidId b)
        {
            if ((object)a == null && (object)b == null) return false;
            if ((object)a == null || (object)b == null) return true;
            return a.id != b.id;
        }

        /// <summary>
        /// Converts to the string representation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return id.ToString();
        }

        /// <summary>
        /// Conversion to <see cref="Guid"/>
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static implicit operator Guid(GuidId Data)
        {
            // Throws NullReferenceException when Data is null, because Id is read from a null
            // reference.
            return Data.Id;
        }
    }//class
};//ns
