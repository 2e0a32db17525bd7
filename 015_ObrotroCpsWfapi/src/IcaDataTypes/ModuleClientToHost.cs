/*
 * Defines fixed-layout value types for a client-to-host module record and a virtual-driver flow
 * block, each able to fill itself from a byte array at a start offset and write itself back to a
 * new array with the same offsets. VirtualDriverClientToHost nests them: a 36-byte
 * ModuleClientToHost, a 4-byte channel mask, then an 8-byte VirtualDriverFlow, whose last four
 * bytes are a union read and written as one UInt32. Multi-byte fields use BitConverter in both
 * directions, so bytes written by ToByteArray read back to equal values on the same machine.
 * Equality compares field by field, leaving out only the flow padding bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Cps.Wfapi.IcaDataTypes
{
    #region Module enum types
    //
    // Module type
    //
    public enum ModuleType
    {
        /// <summary>
        /// Values run from 0x00 to 0x09 with no gaps, so each fits the one-byte ModuleType field of
        /// ModuleClientToHost.
        /// </summary>
        UserInterface = 0x00,
        UserInterfaceExt = 0x01,
        WinstationDriver = 0x02,
        VirtualDriver = 0x03,
        ProtocolDriver = 0x04,
        TransportDriver = 0x05,
        NameResolver = 0x06,
        NameEnumerator = 0x07,
        Scripting = 0x08,
        SubDriver = 0x09
    }
    #endregion

    /// <summary>
    /// Client to host module structure
    /// </summary>
    public unsafe struct ModuleClientToHost
    {
        /// <summary>
        /// Serialized offsets are set by hand in InitByByteArray and ToByteArray, not by this
        /// declaration order: ByteCount 0, ModuleCount 2, ModuleType 3, versions 4 and 5,
        /// ModuleName 6, HostModuleName 19, ModuleDate 28, ModuleTime 30, ModuleSize 32, ending at
        /// 36.
        /// </summary>
        private UInt16 ByteCount;
        private Byte ModuleCount;
        private Byte ModuleType;
        private Byte VersionLowest;
        private Byte VersionHighest;

        /// <summary>
        /// Thirteen inline bytes, copied raw with no text decoding or terminator handling.
        /// </summary>
        private fixed Byte ModuleName[13];

        /// <summary>
        /// Nine inline bytes at offset 19, directly after the name bytes (6 + 13 = 19).
        /// </summary>
        private fixed Byte HostModuleName[9];

        private UInt16 ModuleDate;
        private UInt16 ModuleTime;
        private UInt32 ModuleSize;

        #region operator equal, not equal
        /// <summary>
        /// Compares the two name buffers byte by byte first and returns false at the first
        /// difference, then compares every scalar field, so two records are equal only if all 36
        /// serialized bytes match.
        /// </summary>
        public static bool operator ==(ModuleClientToHost left, ModuleClientToHost right)
        {
            for (int c = 0; c < 9; c = c + 1)
                if (left.HostModuleName[c] != right.HostModuleName[c])
                    return false;

            for (int c = 0; c < 13; c = c + 1)
                if (left.ModuleName[c] != right.ModuleName[c])
                    return false;

            return left.ByteCount == right.ByteCount
                && left.ModuleType == right.ModuleType
                && left.ModuleCount == right.ModuleCount
                && left.ModuleDate == right.ModuleDate
                && left.ModuleSize == right.ModuleSize
                && left.ModuleTime == right.ModuleTime
                && left.VersionHighest == right.VersionHighest
                && left.VersionLowest == right.VersionLowest;
        }

        public static bool operator !=(ModuleClientToHost left, ModuleClientToHost right)
        {
            return !(left == right);
        }
        #endregion

        /// <summary>
        /// Reads the 36 bytes from startIndex in field order, UInt16 and UInt32 values in
        /// BitConverter byte order.
        /// </summary>
        public void InitByByteArray(byte[] data, int startIndex)
        {
            // No length check comes first: if fewer than 36 bytes remain after startIndex, one of
            // these reads throws, and the fields assigned before it keep their new values.
            ByteCount = BitConverter.ToUInt16(data, startIndex);
            ModuleCount = data[2 + startIndex];
            ModuleType = data[3 + startIndex];
            VersionLowest = data[4 + startIndex];
            VersionHighest = data[5 + startIndex];
            // fixed pins the inline buffer so Marshal.Copy can write 13 bytes through its address,
            // taking data[6 + startIndex] through data[18 + startIndex].
            fixed (byte* moduleName = ModuleName)
                Marshal.Copy(data, 6 + startIndex, (IntPtr)moduleName, 13);
            fixed (byte* hostModuleName = HostModuleName)
                Marshal.Copy(data, 19 + startIndex, (IntPtr)hostModuleName, 9);
            // ModuleDate at 28 follows the nine host-name bytes that start at 19 (19 + 9 = 28).
            ModuleDate = BitConverter.ToUInt16(data, 28 + startIndex);
            ModuleTime = BitConverter.ToUInt16(data, 30 + startIndex);
            ModuleSize = BitConverter.ToUInt32(data, 32 + startIndex);
        }

        /// <summary>
        /// Writes to a new 36-byte array with the same offsets InitByByteArray reads, so
        /// InitByByteArray(x.ToByteArray(), 0) restores every field.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[36];
            BitConverter.GetBytes(ByteCount).CopyTo(bytes, 0);
            bytes[2] = ModuleCount;
            bytes[3] = ModuleType;
            bytes[4] = VersionLowest;
            bytes[5] = VersionHighest;
            fixed (byte* moduleName = ModuleName)
                Marshal.Copy((IntPtr)moduleName, bytes, 6, 13);
            fixed (byte* hostModuleName = HostModuleName)
                Marshal.Copy((IntPtr)hostModuleName, bytes, 19, 9);
            BitConverter.GetBytes(ModuleDate).CopyTo(bytes, 28);
            BitConverter.GetBytes(ModuleTime).CopyTo(bytes, 30);
            BitConverter.GetBytes(ModuleSize).CopyTo(bytes, 32);
            return bytes;
        }
    }

    /// <summary>
    /// Two UInt16 counts, four bytes in all; this is one of the views overlaid at offset 0 in
    /// VirtualDriverFlowUnion.
    /// </summary>
    [CLSCompliant(false)]
    public struct VirtualDriverFlowAck
    {
        private UInt16 MaximumWindowSize;
        private UInt16 WindowSize;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is VirtualDriverFlowAck)
            {
                VirtualDriverFlowAck right = (VirtualDriverFlowAck)obj;

                return this.MaximumWindowSize == right.MaximumWindowSize &&
                        this.WindowSize == right.WindowSize;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // UInt16.GetHashCode returns the value itself, so this packs both counts into one int
            // with no collisions: MaximumWindowSize 0x0010 and WindowSize 0x0004 give 0x00100004.
            return (this.MaximumWindowSize.GetHashCode() << 16) |
                    this.WindowSize.GetHashCode();
        }

        public static bool operator ==(VirtualDriverFlowAck left,
                            VirtualDriverFlowAck right)
        {
            return left.MaximumWindowSize == right.MaximumWindowSize &&
                    left.WindowSize == right.WindowSize;
        }

        public static bool operator !=(VirtualDriverFlowAck left,
                                    VirtualDriverFlowAck right)
        {
            return !(left == right);
        }
    }

    /// <summary>
    /// A single UInt32 is the same size as the whole union, which is why VirtualDriverFlowUnion
    /// compares and hashes through this view.
    /// </summary>
    [CLSCompliant(false)]
    public struct VirtualDriverFlowDelay
    {
        #region private variables
        private UInt32 DelayTime;
        #endregion

        #region operator and equal
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj is VirtualDriverFlowDelay)
                return this.DelayTime == ((VirtualDriverFlowDelay)obj).DelayTime;
            else
                return false;
        }

        public override int GetHashCode()
        {
            return (this.DelayTime.GetHashCode());
        }

        public static bool operator ==(VirtualDriverFlowDelay left,
                            VirtualDriverFlowDelay right)
        {
            return left.DelayTime == right.DelayTime;
        }

        public static bool operator !=(VirtualDriverFlowDelay left,
                                    VirtualDriverFlowDelay right)
        {
            return left.DelayTime != right.DelayTime;
        }
        #endregion //operator and equal
    }

    [CLSCompliant(false)]
    public struct VirtualDriverFlowCdm
    {
        //This is to be the client's request of how much date the server can send it
        private UInt16 MaximumWindowSize;
        private UInt16 MaximumByteCount;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is VirtualDriverFlowCdm)
            {
                VirtualDriverFlowCdm right = (VirtualDriverFlowCdm)obj;

                return (this.MaximumByteCount == right.MaximumByteCount &&
                        this.MaximumWindowSize == right.MaximumWindowSize);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // Puts MaximumByteCount in the high 16 bits and MaximumWindowSize in the low 16, the
            // reverse of declaration order; byte count 0x0200 and window 0x0008 give 0x02000008.
            return (this.MaximumByteCount.GetHashCode() << 16) |
                    this.MaximumWindowSize.GetHashCode();
        }

        public static bool operator ==(VirtualDriverFlowCdm left,
                            VirtualDriverFlowCdm right)
        {
            return (left.MaximumByteCount == right.MaximumByteCount &&
                    left.MaximumWindowSize == right.MaximumWindowSize);
        }

        public static bool operator !=(VirtualDriverFlowCdm left,
                                    VirtualDriverFlowCdm right)
        {
            // Written out by De Morgan's law, so it is true exactly when == is false.
            return (left.MaximumWindowSize != right.MaximumWindowSize ||
                    left.MaximumByteCount != right.MaximumByteCount);
        }
    }

    /// <summary>
    /// Explicit layout puts all four members at offset 0, so they share the same four bytes, and
    /// writing Dummy sets the bytes every other view reads.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct VirtualDriverFlowUnion
    {
        [FieldOffset(0)]
        private VirtualDriverFlowAck Ack;

        [FieldOffset(0)]
        private VirtualDriverFlowDelay Delay;

        [FieldOffset(0)]
        private VirtualDriverFlowCdm Cdm;

        [FieldOffset(0)]
        private UInt32 Dummy;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is VirtualDriverFlowUnion)
            {
                VirtualDriverFlowUnion right = (VirtualDriverFlowUnion)obj;

                // Delay's single UInt32 spans all four shared bytes, so this comparison also
                // covers whatever was stored through the Ack or Cdm view.
                return Delay.Equals(right.Delay);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return Delay.GetHashCode();
        }

        public static bool operator ==(VirtualDriverFlowUnion left,
                            VirtualDriverFlowUnion right)
        {
            return left.Delay.Equals(right.Delay);
        }

        public static bool operator !=(VirtualDriverFlowUnion left,
                                    VirtualDriverFlowUnion right)
        {
            return !left.Delay.Equals(right.Delay);
        }

        public void InitByByteArray(byte[] data, int startIndex)
        {
            // A null or short array returns silently and leaves the previous union bytes in place;
            // for example, a 6-byte array with startIndex 4 needs 8 bytes and is skipped.
            if (data == null ||
                data.Length < startIndex + 4)
                return;

            Dummy = BitConverter.ToUInt32(data, startIndex);
        }

        public byte[] ToByteArray()
        {
            // Returns four bytes in the same BitConverter order that InitByByteArray reads.
            return BitConverter.GetBytes(Dummy);
        }
    }

    /// <summary>
    /// Eight bytes: quota at 0, flow type at 1, two padding bytes at 2 and 3, then the four union
    /// bytes at 4.
    /// </summary>
    public unsafe struct VirtualDriverFlow
    {
        #region private variables
        /// <summary>
        /// This variable defines the percentage of client to host bandwidth this virtual
        /// channel is  allowed to use. The possible values are between 1 and 99.
        /// </summary>
        private Byte BandwidthQuota;

        /// <summary>
        /// Defines the structure of request and acknowledge.
        /// </summary>
        private Byte FlowType;
        /// <summary>
        /// Padding passes through InitByByteArray and ToByteArray, so these bytes round-trip
        /// unchanged.
        /// </summary>
        private fixed Byte Padding[2];
        private VirtualDriverFlowUnion Flow;
        #endregion

        #region operator equal, not equal
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is VirtualDriverFlow)
            {
                VirtualDriverFlow right = (VirtualDriverFlow)obj;

                return (this.BandwidthQuota == right.BandwidthQuota &&
                        this.FlowType == right.FlowType &&
                        this.Flow.Equals(right.Flow));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Byte.GetHashCode returns the value, so quota 50 and flow type 1 give 50 ^ 256 = 306,
        /// which is then XORed with the union's UInt32 value.
        /// </summary>
        public override int GetHashCode()
        {
            // The padding bytes are left out, as in Equals.
            return BandwidthQuota.GetHashCode() ^
                   (FlowType.GetHashCode() << 8) ^
                   Flow.GetHashCode();
        }

        public static bool operator ==(VirtualDriverFlow left,
                            VirtualDriverFlow right)
        {
            return (left.BandwidthQuota == right.BandwidthQuota &&
                        left.Flow == right.Flow &&
                        left.FlowType == right.FlowType);
        }

        public static bool operator !=(VirtualDriverFlow left,
                                    VirtualDriverFlow right)
        {
            return !(left.BandwidthQuota == right.BandwidthQuota &&
                        left.FlowType == right.FlowType &&
                        left.Flow == right.Flow);
        }

        #endregion

        /// <summary>
        /// Requires at least 8 bytes from startIndex and throws ArgumentException otherwise; length
        /// 10 passes with startIndex 2 but throws with startIndex 3. Passing this check also
        /// satisfies the union's own length test, so its silent return is never reached from here.
        /// </summary>
        public void InitByByteArray(byte[] data, int startIndex)
        {
            if (data == null ||
                data.Length <  8 + startIndex)
                throw new ArgumentException("data");

            // Any byte is stored as is; the 1 to 99 range is not checked here.
            BandwidthQuota = data[startIndex];
            FlowType = data[1 + startIndex];
            fixed (byte* padding = Padding)
            {
                padding[0] = data[2 + startIndex];
                padding[1] = data[3 + startIndex];
            }
            // The union takes bytes 4 through 7 as one UInt32, whatever FlowType holds.
            Flow.InitByByteArray(data, 4 + startIndex);
        }

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[8];
            bytes[0] = BandwidthQuota;
            bytes[1] = FlowType;
            fixed (byte* padding = Padding)
            {
                bytes[2] = padding[0];
                bytes[3] = padding[1];
            }
            Flow.ToByteArray().CopyTo(bytes, 4);
            return bytes;
        }
    }

    /// <summary>
    /// Virtual driver client to host structure
    /// </summary>
    public struct VirtualDriverClientToHost
    {
        /// <summary>
        /// Header fills bytes 0 to 35, ChannelMask 36 to 39 and Flow 40 to 47 of the 48-byte form.
        /// </summary>
        private ModuleClientToHost Header;
        private UInt32 ChannelMask;
        private VirtualDriverFlow Flow;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj is VirtualDriverClientToHost)
            {
                VirtualDriverClientToHost right =
                    (VirtualDriverClientToHost)obj;

                return (this.ChannelMask == right.ChannelMask &&
                        this.Flow == right.Flow &&
                        this.Header == right.Header);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return ChannelMask.GetHashCode() ^
                   Flow.GetHashCode() ^
                   Header.GetHashCode();
        }

        public static bool operator ==(VirtualDriverClientToHost left,
                            VirtualDriverClientToHost right)
        {
            return left.Header == right.Header &&
                    left.Flow == right.Flow &&
                    left.ChannelMask == right.ChannelMask;
        }

        public static bool operator !=(VirtualDriverClientToHost left,
                                    VirtualDriverClientToHost right)
        {
            // Each part's != is the exact negation of its ==, so this result is always the
            // opposite of ==.
            return left.Header != right.Header ||
                    left.Flow != right.Flow ||
                    left.ChannelMask != right.ChannelMask;
        }

        /// <summary>
        /// Reads header, mask, then flow, with no length check before the header read, so a short
        /// array throws from whichever read runs past the end after earlier fields are already
        /// overwritten. The first explicit check is Flow's, which needs 48 bytes from startIndex.
        /// </summary>
        public void InitByByteArray(byte[] data, int startIndex)
        {
            Header.InitByByteArray(data, startIndex);
            ChannelMask = BitConverter.ToUInt32(data, 36 + startIndex);
            Flow.InitByByteArray(data, 40 + startIndex);
        }

        public byte[] ToByteArray()
        {
            // Copies each part's own serialized bytes into place: 36 header bytes at 0, 4 mask
            // bytes at 36 and 8 flow bytes at 40.
            byte[] bytes = new byte[48];
            byte[] source = Header.ToByteArray();
            int c = 0;

            // copy the Header.
            for (c = 0; c < 36; c++)
                bytes[c] = source[c];

            // copyt the Channel Mask 4 byte
            source = BitConverter.GetBytes(ChannelMask);
            for (c = 0; c < 4; c++)
                bytes[c + 36] = source[c];

            // copy the Flow.
            source = Flow.ToByteArray();
            for (c = 0; c < 8; c++)
                bytes[c + 40] = source[c];

            return bytes;
        }
    }
}
