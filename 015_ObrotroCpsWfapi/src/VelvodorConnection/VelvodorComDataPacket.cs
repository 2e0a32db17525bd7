using System;

namespace Obrotro.Cps.Wfapi.VelvodorConnection
{
    /// <summary>
    /// Six bytes on the wire: Signature at 0, PacketLength at 2, Content at 4, each in BitConverter
    /// byte order.
    /// </summary>
    public struct VelvodorComDataPacket
    {
        /// <summary>
        /// Velvodor data packet signature
        /// </summary>
        public UInt16 Signature;

        /// <summary>
        /// The data length. It is the lenght of the packet/Datagram.
        /// </summary>
        public UInt16 PacketLength;

        /// <summary>
        /// The actual content. Not used for now.
        /// </summary>
        public UInt16 Content;

        public byte[] ToByteArray()
        {
            byte[] bytes = new byte[sizeof(UInt16) * 3];

            // Copy the Velvodor message signature.
            BitConverter.GetBytes(Signature).CopyTo(bytes, 0);
            BitConverter.GetBytes(PacketLength).CopyTo(bytes, 2);
            BitConverter.GetBytes(Content).CopyTo(bytes, 4);
            
            return bytes;
        }

        /// <summary>
        /// Reads the same offsets relative to startIndex. The array must hold startIndex + 6 bytes
        /// or BitConverter throws.
        /// </summary>
        public void InitByByteArray(byte[] data, int startIndex)
        {
            Signature = BitConverter.ToUInt16(data, startIndex);
            PacketLength = BitConverter.ToUInt16(data, startIndex + 2);
            Content = BitConverter.ToUInt16(data, startIndex + 4);
        }
    }
}
