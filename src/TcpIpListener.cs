using System;
using System.Net;
using System.Net.Sockets;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// TCP/IP server of the virtual device. Clients put pins on the device and get its keys,
    /// fingers, NVDA gestures and device info (frame and commands: README, TCP protocol).
    /// </summary>
    public class TcpIpListener
    {
        #region fields

        /// <summary>
        /// Port the listener binds to.
        /// </summary>
        public int ListenerPort = 2017;
        /// <summary>
        /// Local binds to 127.0.0.1 only, Any to every interface.
        /// </summary>
        public TcpIpListenerType ListenerType = TcpIpListenerType.Local;
        /// <summary>
        /// Start the listener with the program.
        /// </summary>
        public bool StartListener = true;

        protected VirtualDeviceControl _device;
        protected TcpIpClientCollection _clients;
        protected TcpListener _listener;
        protected ActionThread _thread;
        protected volatile TcpIpListenerStatus _status;

        #endregion

        #region constructor

        public TcpIpListener(VirtualDeviceControl device)
        {
            _device = device;
            _clients = new TcpIpClientCollection();
            _status = TcpIpListenerStatus.Stopped;
        }

        #endregion

        #region properties

        public VirtualDeviceControl Device
        {
            get { return _device; }
        }

        public TcpIpListenerStatus Status
        {
            get { return _status; }
        }

        /// <summary>
        /// The clients of the current run; a client that has left stays listed as not connected
        /// until the listener is started again.
        /// </summary>
        public TcpIpClientCollection Clients
        {
            get { return _clients; }
        }

        #endregion

        #region methods

        /// <summary>
        /// Starts listening on a background thread; does nothing unless stopped.
        /// </summary>
        public void Start()
        {
            if (_status != TcpIpListenerStatus.Stopped) return;
            _status = TcpIpListenerStatus.Starting;
            _clients.Clear();
            _thread = new ActionThread(Thread_Event, "TcpIpListener");
            _thread.Start();
        }

        /// <summary>
        /// Stops listening and disconnects every client.
        /// </summary>
        public void Stop()
        {
            if (_status == TcpIpListenerStatus.Stopped) return;
            _status = TcpIpListenerStatus.Stopping;
            TcpListener listener = _listener;
            if (listener != null) listener.Stop();
            _clients.Close();
        }

        /// <summary>
        /// Accepts clients until the listener is stopped or fails to bind.
        /// </summary>
        protected void Thread_Event()
        {
            try
            {
                IPAddress address = ListenerType == TcpIpListenerType.Local ? IPAddress.Loopback : IPAddress.Any;
                _listener = new TcpListener(address, ListenerPort);
                _listener.Start();
                if (_status == TcpIpListenerStatus.Starting)
                    _status = TcpIpListenerStatus.Running;
                while (_status == TcpIpListenerStatus.Running)
                {
                    TcpIpClient client = new TcpIpClient(this, _listener.AcceptTcpClient());
                    _clients.Add(client);
                    client.Start();
                }
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
            }
            if (_listener != null) _listener.Stop();
            _listener = null;
            _status = TcpIpListenerStatus.Stopped;
        }

        #endregion
    }
}
