/*
 * Describes a socket endpoint whose Serialize returns a fixed 30-byte address of family 32. The
 * constructor packs the 64-bit device address into bytes 2 to 9 and the service Guid into bytes 10
 * to 25, then sets bytes 26 to 29 to 0xff.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace Ralnetec.ZALBEVIO
{
    [Serializable]
    public class BluetoothEndPoint: EndPoint
    {
        protected SocketAddress _sa;

        public BluetoothEndPoint(Int64 address, Guid service)
        {
            // SocketAddress keeps the family in its first two bytes, so the payload starts at
            // index 2.
            _sa = new SocketAddress((AddressFamily)32, 30);
            // BitConverter uses the machine's byte order, which is little-endian on x86.
            byte[] ba = BitConverter.GetBytes(address);
            _sa[2] = ba[0];
            _sa[3] = ba[1];

            _sa[4] = ba[2];
            _sa[5] = ba[3];

            _sa[6] = ba[4];
            _sa[7] = ba[5];

            _sa[8] = ba[6];
            _sa[9] = ba[7];

            // Guid.ToByteArray stores its first three fields little-endian and the last eight
            // bytes in order.
            ba = service.ToByteArray();
            _sa[10] = ba[0];
            _sa[11] = ba[1];

            _sa[12] = ba[2];
            _sa[13] = ba[3];

            _sa[14] = ba[4];
            _sa[15] = ba[5];

            _sa[16] = ba[6];
            _sa[17] = ba[7];

            _sa[18] = ba[8];
            _sa[19] = ba[9];

            _sa[20] = ba[10];
            _sa[21] = ba[11];

            _sa[22] = ba[12];
            _sa[23] = ba[13];

            _sa[24] = ba[14];
            _sa[25] = ba[15];

            _sa[26] = 0xff;
            _sa[27] = 0xff;
            _sa[28] = 0xff;
            _sa[29] = 0xff;
        }

        /// <summary>
        /// Returns the same instance on every call, not a fresh address.
        /// </summary>
        public override SocketAddress Serialize()
        {
            return _sa;
        }
    }
}
