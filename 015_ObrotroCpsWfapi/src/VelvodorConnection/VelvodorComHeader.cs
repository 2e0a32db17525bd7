/*
 * Serializes a Velvodor header as the nested virtual-driver record followed by two UInt16 fields
 * in BitConverter order, and reads it back from the same offsets.
 */
using System;
using Obrotro.Cps.Wfapi.IcaDataTypes;

namespace Obrotro.Cps.Wfapi.VelvodorConnection
{
    /// <summary>
    /// Fifty-two bytes: the 48-byte VirtualDriverClientToHost, then MaximumDataSize at 48 and
    /// VelvodorClientVersion at 50.
    /// </summary>
    public struct VelvodorComHeader
    {
        public VirtualDriverClientToHost Header;
        public UInt16 MaximumDataSize;
        public UInt16 VelvodorClientVersion;

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[52];

            byte[] source = Header.ToByteArray();

            for (int i = 0; i < 48; i++)
                bytes[i] = source[i];

            BitConverter.GetBytes(MaximumDataSize).CopyTo(bytes, 48);
            BitConverter.GetBytes(VelvodorClientVersion).CopyTo(bytes, 50);

            return bytes;
        }

        public void InitByByteArray(byte[] data, int startIndex)
        {
            // The nested record is read first, and its flow check throws ArgumentException if
            // fewer than 48 bytes follow startIndex; the two UInt16 reads then need 52 bytes in
            // total.
            Header.InitByByteArray(data, startIndex);
            MaximumDataSize = BitConverter.ToUInt16(data, 48 + startIndex);
            VelvodorClientVersion = BitConverter.ToUInt16(data, 50 + startIndex);
        }
    }
}
