using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// A TCP/IP application connected to the <see cref="TcpIpListener"/>. Every message either way
    /// is one frame: [command: 1 byte][payload length: 4 bytes, little endian][payload].
    /// </summary>
    public class TcpIpClient
    {
        #region commands

        /// <summary>Client to device: UTF-8 text, shown as the device's text.</summary>
        public const byte CommandBrailleString = 1;
        /// <summary>Client to device: [identifier] or [identifier, notification mask].</summary>
        public const byte CommandIdentify = 10;
        /// <summary>Device to client: [pins x u16][pins y u16][cells x u16][cells y u16][device name, UTF-8].</summary>
        public const byte CommandDeviceInfo = 20;
        /// <summary>Client to device: one byte (0/1) per pin, row by row.</summary>
        public const byte CommandPins = 21;
        /// <summary>Device to client: [key index].</summary>
        public const byte CommandKeyDown = 22;
        /// <summary>Device to client: [key index].</summary>
        public const byte CommandKeyUp = 23;
        /// <summary>Device to client: [index|0x80 if pressed, PX, PY, X lo, X hi, Y lo, Y hi].</summary>
        public const byte CommandTouch = 24;
        /// <summary>Device to client: [id, routing index, dots, space].</summary>
        public const byte CommandNVDAGesture = 30;

        #endregion

        #region fields

        public DateTime LastContact;
        public long BytesSent;
        public long BytesReceived;
        public TcpIpClientRouteIdentifier Identifier = TcpIpClientRouteIdentifier.Unknown;
        /// <summary>
        /// Turns the device's key chords into NVDA gestures for an NVDA client.
        /// </summary>
        public NVDAGestureRelation NVDAGestureRelation;

        protected TcpIpListener _listener;
        protected TcpClient _tcp;
        protected NetworkStream _stream;
        protected ActionThread _thread;
        protected string _endPoint;
        protected volatile bool _isConnected;
        /// <summary>
        /// Bit n set: the client takes messages of route command n (all by default).
        /// </summary>
        protected int _notifications = 0xFF;
        protected List<byte> _received = new List<byte>();
        protected List<int> _keysDown = new List<int>();
        protected List<int> _chord = new List<int>();

        #endregion

        #region constructor

        public TcpIpClient(TcpIpListener listener, TcpClient tcp)
        {
            _listener = listener;
            _tcp = tcp;
            _stream = tcp.GetStream();
            _endPoint = tcp.Client.RemoteEndPoint.ToString();
            _isConnected = true;
            LastContact = DateTime.Now;
            // The device sets the relation on a model change; a new client takes the one of the current model.
            NVDAGestureRelation = listener.Device.NVDAGestureRelation;
        }

        #endregion

        #region properties

        public string EndPoint
        {
            get { return _endPoint; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// Names of the device messages the client takes.
        /// </summary>
        public string NotificationsMask
        {
            get
            {
                List<string> names = new List<string>();
                foreach (TcpIpClientRouteCommand cmd in Program.TcpIpClientRouteCommands)
                {
                    if (cmd != TcpIpClientRouteCommand.Pins && (_notifications & (1 << cmd.Id)) != 0)
                        names.Add(cmd.Name);
                }
                return string.Join(", ", names);
            }
        }

        #endregion

        #region receive

        /// <summary>
        /// Reads on a background thread and sends the device info.
        /// </summary>
        public void Start()
        {
            _thread = new ActionThread(Thread_Event, "TcpIpClient " + _endPoint);
            _thread.Start();
            SendDeviceInfo();
        }

        public void Close()
        {
            _isConnected = false;
            _tcp.Close();
        }

        protected void Thread_Event()
        {
            byte[] buffer = new byte[4096];
            try
            {
                int count;
                while ((count = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    BytesReceived += count;
                    LastContact = DateTime.Now;
                    Receive(buffer, count);
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
            Close();
        }

        /// <summary>
        /// Collects the bytes read and runs every complete frame; a frame may arrive in pieces,
        /// and one read may hold several frames.
        /// </summary>
        protected void Receive(byte[] buffer, int count)
        {
            for (int i = 0; i < count; i++) _received.Add(buffer[i]);
            while (_received.Count >= 5)
            {
                int length = BitConverter.ToInt32(_received.GetRange(1, 4).ToArray(), 0);
                if (_received.Count < 5 + length) return;
                byte command = _received[0];
                byte[] payload = _received.GetRange(5, length).ToArray();
                _received.RemoveRange(0, 5 + length);
                OnCommand(command, payload);
            }
        }

        protected void OnCommand(byte command, byte[] payload)
        {
            VirtualDeviceControl device = _listener.Device;
            if (command == CommandIdentify)
            {
                Identifier = Program.TcpIpClientRouteIdentifiers[payload[0]];
                if (payload.Length > 1) _notifications = payload[1];
            }
            else if (command == CommandBrailleString)
            {
                if (!Program.TcpIpClientRoutes.Check(TcpIpClientRouteCommand.Pins, Identifier, TcpIpClientRouteIdentifier.ZALBEVIO)) return;
                device.Text = Encoding.UTF8.GetString(payload);
                device.Flush();
            }
            else if (command == CommandPins)
            {
                if (!Program.TcpIpClientRoutes.Check(TcpIpClientRouteCommand.Pins, Identifier, TcpIpClientRouteIdentifier.ZALBEVIO)) return;
                PinArray pins = device.PinArray;
                int countX = pins.CountX;
                int count = Math.Min(payload.Length, countX * pins.CountY);
                for (int i = 0; i < count; i++)
                {
                    pins[i % countX, i / countX] = payload[i] != 0;
                }
                device.Flush();
            }
        }

        #endregion

        #region send

        /// <summary>
        /// True when the client is connected, takes this kind of message and the route from id to
        /// the client is open.
        /// </summary>
        protected bool CheckSend(TcpIpClientRouteCommand route, int id)
        {
            return _isConnected && (_notifications & (1 << route.Id)) != 0 && Program.TcpIpClientRoutes.Check(route, Identifier, id);
        }

        protected void Send(TcpIpClientRouteCommand route, int id, byte command, byte[] payload)
        {
            if (!CheckSend(route, id)) return;
            byte[] frame = new byte[5 + payload.Length];
            frame[0] = command;
            BitConverter.GetBytes(payload.Length).CopyTo(frame, 1);
            payload.CopyTo(frame, 5);
            try
            {
                lock (_stream) _stream.Write(frame, 0, frame.Length);
                BytesSent += frame.Length;
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                Close();
            }
        }

        public void SendDeviceInfo()
        {
            VirtualDeviceControl device = _listener.Device;
            byte[] name = Encoding.UTF8.GetBytes(device.DeviceType.Name);
            byte[] payload = new byte[8 + name.Length];
            BitConverter.GetBytes((ushort)device.PinArray.CountX).CopyTo(payload, 0);
            BitConverter.GetBytes((ushort)device.PinArray.CountY).CopyTo(payload, 2);
            BitConverter.GetBytes((ushort)device.CellCountX).CopyTo(payload, 4);
            BitConverter.GetBytes((ushort)device.CellCountY).CopyTo(payload, 6);
            name.CopyTo(payload, 8);
            Send(TcpIpClientRouteCommand.DeviceInfo, TcpIpClientRouteIdentifier.ZALBEVIO, CommandDeviceInfo, payload);
        }

        public void SendKeyDown(DeviceKey key)
        {
            Send(TcpIpClientRouteCommand.Keys, TcpIpClientRouteIdentifier.ZALBEVIO, CommandKeyDown, new byte[] { (byte)key.Index });
            lock (_chord)
            {
                if (!_keysDown.Contains(key.Index)) _keysDown.Add(key.Index);
                if (!_chord.Contains(key.Index)) _chord.Add(key.Index);
            }
        }

        /// <summary>
        /// When the last key of a chord is released, an NVDA client gets the chord's gesture.
        /// </summary>
        public void SendKeyUp(DeviceKey key)
        {
            Send(TcpIpClientRouteCommand.Keys, TcpIpClientRouteIdentifier.ZALBEVIO, CommandKeyUp, new byte[] { (byte)key.Index });
            int[] chord = null;
            lock (_chord)
            {
                _keysDown.Remove(key.Index);
                if (_keysDown.Count == 0)
                {
                    chord = _chord.ToArray();
                    _chord.Clear();
                }
            }
            if (chord == null || NVDAGestureRelation == null || Identifier != TcpIpClientRouteIdentifier.NVDA) return;
            NVDAGesture gesture = NVDAGestureRelation.FindGesture(DeviceKeyCollection.FromID(chord));
            if (gesture != null)
                SendNVDAGesture(TcpIpClientRouteIdentifier.ZALBEVIO, gesture.ByteArray);
        }

        public bool CheckBeforeSendFinger(int id)
        {
            return CheckSend(TcpIpClientRouteCommand.Fingers, id);
        }

        public void SendFinger(int id, byte[] finger)
        {
            Send(TcpIpClientRouteCommand.Fingers, id, CommandTouch, finger);
        }

        public void SendNVDAGesture(int id, byte[] gesture)
        {
            Send(TcpIpClientRouteCommand.NVDAGesture, id, CommandNVDAGesture, gesture);
        }

        #endregion

        public override string ToString()
        {
            return _endPoint;
        }
    }
}
