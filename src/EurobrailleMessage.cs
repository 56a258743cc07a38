using System;
using System.IO.Ports;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// One framed message read from a serial port. The frame is STX, a two-byte big-endian length,
    /// two command characters, the data bytes and ETX.
    /// </summary>
    public class EurobrailleMessage
    {
        protected DateTime _created;
        protected string _command;
        protected byte[] _data;

        /// <summary>
        /// Returns null on every failure: no data within the wait, no STX before the buffer
        /// empties, a length out of range, a short read or a missing ETX. Bytes already consumed by
        /// then are not put back.
        /// </summary>
        public static EurobrailleMessage Create(SerialPort com)
        {
            // wait for at least three bytes to be read from the inbound SerialPort buffer
            for (int i = 0;; i++)
            {
                // The check runs before each 100 ms sleep, so a port that never fills gives up
                // after 31 sleeps, about 3.1 seconds.
                if (i > 30)
                    // timeout
                    return null;

                if (com.BytesToRead >= 3)
                    break;

                System.Threading.Thread.Sleep(100);
            }

            // ignore bytes until '(STX)' - message begins
            for ( ;;)
            {
                // Only bytes already buffered are scanned. Running out before an STX counts as
                // failure, not as a reason to wait longer.
                if (com.BytesToRead == 0)
                    // end-of-stream
                    return null;

                if (com.ReadByte() == 0x02)
                    break;
            }

            byte b1 = (byte)com.ReadByte(); // message length high byte
            byte b2 = (byte)com.ReadByte(); // message length low byte
            // Big-endian: bytes 0x00 0x06 give 6.
            int len = (b1 << 8) | b2;

            // read the command string
            char c1 = (char)com.ReadByte(); //command char 1
            char c2 = (char)com.ReadByte(); //command char 2

            // correct the length and check it for sanity
            len -= 4;
            if ((len < 0) || (len > 80))
                return null;

            // read the content
            byte[] buf = new byte[len];
            // Read may return fewer bytes than requested, so it is repeated until the data is
            // complete.
            int l = 0;
            while (l < len)
            {
                int n = com.Read(buf, l, len - l);
                if (n <= 0) break;
                l += n;
            }

            if (l != len)
                return null;

            // The byte right after the data must be ETX (0x03), otherwise the whole frame is
            // discarded.
            if (com.ReadByte() != 0x03)
                return null;

            EurobrailleMessage retVal = new EurobrailleMessage();

            retVal._command = new string(new char[] {c1, c2});
            retVal._data = buf;

            return retVal;
        }

        /// <summary>
        /// Only Create builds instances. The empty array keeps Data and Length usable before any
        /// content is assigned.
        /// </summary>
        protected EurobrailleMessage()
        {
            // Local time at construction, that is, when the frame finished parsing, not when its
            // first byte arrived.
            _created = DateTime.Now;
            _data = new byte[0];
        }

        public DateTime Created
        {
            get
            {
                return(_created);
            }
        }

        public string Command
        {
            get
            {
                return(_command);
            }
        }

        public byte[] Data
        {
            get
            {
                return(_data);
            }
        }

        public int Length
        {
            get
            {
                return(_data.Length);
            }
        }
    }
}
