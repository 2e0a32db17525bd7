/*
 * Checks that VelvodorComHeader reads 52 bytes from any offset and writes the same bytes back.
 */
using System.Linq;
using Obrotro.Cps.Wfapi.VelvodorConnection;
using Xunit;

namespace Tests.Wfapi
{
    public class VelvodorComHeaderTests
    {
        [Fact]
        public void ClientDataRoundTripsThroughEveryField()
        {
            byte[] data = Enumerable.Range(1, 52).Select(i => (byte)i).ToArray();
            var header = new VelvodorComHeader();

            header.InitByByteArray(data, 0);

            Assert.Equal(data, header.ToByteArray());
            // The version is the last two bytes, read little-endian: byte 51 (0x33) is the low
            // byte and byte 52 (0x34) the high byte.
            Assert.Equal(0x3433, header.VelvodorClientVersion);

            header.InitByByteArray(new byte[5].Concat(data).ToArray(), 5);
            Assert.Equal(data, header.ToByteArray());
        }
    }
}
