/*
 * Serves a virtual device over a serial COM port. Received data is parsed into messages: a query
 * gets the cell count as its answer, and a braille frame is drawn onto the device's pin array. Key
 * states go back to the port through framed writes. The constructor opens the configured port only
 * when starting is enabled, and Open can reopen the port under another name. Each Send method
 * leaves early while the port is closed.
 */
using System;
using System.IO.Ports;

namespace Ralnetec.ZALBEVIO
{
    public class VCPPort : IDisposable
    {
        #region Fields

        protected VirtualDeviceControl _device;
        protected SerialPort _com;
        protected int _cells;
        protected Exception _lastError;
        /// <summary>
        /// When true, the next DataReceived event sends the cell count once, before the message is
        /// read.
        /// </summary>
        protected bool _doSendCellCount;

        /// <summary>
        /// Last values sent by the matching Send methods; they all start at 0, so a first call with
        /// 0 sends nothing.
        /// </summary>
        protected int _lastBrailleKeys;
        protected int _lastKeys;
        protected int _lastIAB;

        #endregion Fields

        #region Constructor / Dispose

        public VCPPort(VirtualDeviceControl device)
        {
            _device = device;
            // Default cell count, reported until Cells is changed.
            _cells = 40;
            _doSendCellCount = true;
            _com = new SerialPort();
            _com.BaudRate = 9600;
            // A write that blocks longer than 200 ms throws, and Send only logs the exception.
            _com.WriteTimeout = 200;

            _com.DataReceived += COM_DataReceived;

            // The port is opened here only when a name is configured and the start flag is set;
            // otherwise it stays closed until Open is called.
            string s = ConfigOLD.VCPPortName;
            if (s != null)
            {
                _com.PortName = ConfigOLD.VCPPortName;
                if (ConfigOLD.VCPStartListener)
                {
                    Open(s);
                }
            }
        }

        ~VCPPort()
        {
            // Both finalization and Dispose end in Close, which checks for null and an open port,
            // so a second call does nothing more.
            Dispose();
        }

        public void Dispose()
        {
            Close();
        }

        #endregion Constructor / Dispose

        #region Properties

        public int Cells
        {
            get { return _cells; }
            set { _cells = value; }
        }

        #endregion Properties

        #region Methods

        public void Open(string portName)
        {
            try
            {
                // immer zuerst schliessen (falls geöffnet) änderungen sind sonst ansonsten nicht übernommen
                if (_com.IsOpen)
                {
                    _com.Close();
                }

                _com.PortName = portName;

                // Under Program.IsVisualStudio the port stays closed, yet the log line still runs
                // and LastError is cleared; only IsOpen shows that nothing was opened.
                if (!Program.IsVisualStudio())
                {
                    _com.Open();
                }
                Debug.Print("Com Open: {0}", portName);
                _lastError = null;
            }
            catch (Exception ex)
            {
                // Failures are stored in LastError rather than thrown, so callers check LastError
                // after calling Open.
                _lastError = ex;
                Debug.Print(ex.Message);
            }
        }

        public void Close()
        {
            if (_com != null)
            {
                if (_com.IsOpen)
                {
                    _com.Close();
                }
            }
        }

        public string PortName
        {
            get { return _com.PortName; }
        }

        public bool IsOpen
        {
            get { return _com.IsOpen; }
        }

        public Exception LastError
        {
            get { return _lastError; }
        }

        public bool DoSendCellCount
        {
            get { return _doSendCellCount; }
            set { _doSendCellCount = value; }
        }

        /// <summary>
        /// SerialPort raises this event on a secondary thread, so drawing and Flush on the device
        /// run from that thread.
        /// </summary>
        protected void COM_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (_doSendCellCount)
                {
                    _doSendCellCount = false;
                    SendCellCount();
                }

                // Create reads from the port; when it returns null, nothing is handled on this
                // event.
                EurobrailleMessage message = EurobrailleMessage.Create(_com);
                if (message != null)
                {
                    // An SI with no payload is answered with the cell count.
                    if ((message.Command == "SI") && (message.Length == 0))
                    {
                        Debug.Print("--> SI");
                        SendCellCount();
                    }
                    else if (message.Command == "BS")
                    {
                        // Each payload byte goes to the cell with its index; for example, three
                        // bytes fill cells 0, 1 and 2, and then a single Flush pushes them to the
                        // device.
                        byte[] data = message.Data;
                        for (int i = 0; i < data.Length; i++)
                        {
                            _device.PinArray.DrawBrailleChar(i, data[i]);
                        }
                        _device.Flush();
                    }
                    else
                    {
                        System.Diagnostics.Debug.Print("--> Unbekanntes Kommando: {0}", message.Command);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.ToString());
            }
        }

        public void SendModel(int identifier)
        {
            if (!_com.IsOpen) return;

            // Frame layout: 2, a two-byte length (counting itself, the two command bytes and the
            // payload), two command bytes, payload, then 3. Here the length is 5 for one payload
            // byte.
            byte[] ba = new byte[7];
            ba[0] = 2;
            ba[1] = 0;
            ba[2] = 5;
            ba[3] = 83;
            ba[4] = 84;
            // The cast keeps only the low 8 bits of the identifier.
            ba[5] = (byte)identifier;
            ba[6] = 3;
            Send(ba);
        }

        public void SendCellCount()
        {
            SendCellCount(_cells);
        }

        public void SendCellCount(int cells)
        {
            if (!_com.IsOpen) return;

            byte[] ba = new byte[7];
            ba[0] = 2;
            ba[1] = 0;
            ba[2] = 5;
            ba[3] = 83;
            ba[4] = 71;
            // The cast keeps only the low 8 bits, so 40 goes out as 40 but 300 would go out as 44.
            ba[5] = (byte)cells;
            ba[6] = 3;
            System.Diagnostics.Debug.Print("VCP SendNumberOfCells: {0}", ba[5]);
            Send(ba);
        }

        public void SendBrailleKeys(int value)
        {
            if (!_com.IsOpen) return;
            // Unchanged values are skipped, and the new value is stored before sending, even if
            // the write then fails.
            if (value == _lastBrailleKeys) return;
            _lastBrailleKeys = value;
            byte[] ba = new byte[8];
            ba[0] = 2;
            ba[1] = 0;
            ba[2] = 6;
            ba[3] = 75;
            ba[4] = 66;
            // High byte first: 0x0102 gives 0x01 then 0x02, and a length of 6 covers the two
            // payload bytes.
            ba[5] = (byte)(value >> 8);
            ba[6] = (byte)value;
            ba[7] = 3;
            System.Diagnostics.Debug.Print("VCP SendBrailleKeys: 0x{0:X2} 0x{1:X2}", ba[5], ba[6]);
            Send(ba);
        }

        public void SendKeys(int value)
        {
            if (!_com.IsOpen) return;
            if (value == _lastKeys) return;
            _lastKeys = value;
            byte[] ba = new byte[10];
            ba[0] = 2;
            ba[1] = 0;
            ba[2] = 8;
            ba[3] = 75;
            ba[4] = 67;
            // Four bytes, most significant first: 0x00010203 gives 00 01 02 03, and a length of 8
            // covers the four payload bytes.
            ba[5] = (byte)(value >> 24);
            ba[6] = (byte)(value >> 16);
            ba[7] = (byte)(value >> 8);
            ba[8] = (byte)value;
            ba[9] = 3;
            System.Diagnostics.Debug.Print("VCP SendKeys: 0x{0:X2} 0x{1:X2} 0x{2:X2} 0x{3:X2}", ba[5], ba[6], ba[7], ba[8]);
            Send(ba);
        }

        public void SendIAB(int value)
        {
            if (!_com.IsOpen) return;
            if (value == _lastIAB) return;
            _lastIAB = value;
            // 0 marks the release, so the next press of the same key is sent again.
            if (value == 0) return;
            byte[] ba = new byte[8];
            ba[0] = 2;
            ba[1] = 0;
            ba[2] = 6;
            ba[3] = 75;
            ba[4] = 73;
            // A fixed 1 comes before the key value in the two-byte payload.
            ba[5] = 1;
            ba[6] = (byte)value;
            ba[7] = 3;
            System.Diagnostics.Debug.Print("VCP SendIAB: {0}", ba[6]);
            Send(ba);
        }

        public void Send(byte[] ba)
        {
            try
            {
                // Write errors, timeouts included, are only logged, so callers get no sign that a
                // send failed.
                _com.Write(ba, 0, ba.Length);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
            }
        }

        #endregion Methods     
    }
}
