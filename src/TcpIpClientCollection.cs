using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
    /// <summary>
    /// The clients of a <see cref="TcpIpListener"/>. The Send methods pass each message to every
    /// client; each client applies the route matrix and its notification mask.
    /// </summary>
    public class TcpIpClientCollection : IEnumerable
    {
        protected ArrayList _clients;

        public TcpIpClientCollection()
        {
            _clients = new ArrayList();
        }

        /// <summary>
        /// Enumerates a copy, so clients may connect while the list is walked.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            lock (_clients) return ((ArrayList)_clients.Clone()).GetEnumerator();
        }

        public void Add(TcpIpClient client)
        {
            lock (_clients) _clients.Add(client);
        }

        public void Clear()
        {
            lock (_clients) _clients.Clear();
        }

        /// <summary>
        /// Disconnects every client.
        /// </summary>
        public void Close()
        {
            foreach (TcpIpClient client in this) client.Close();
        }

        public void SendKeyDown(DeviceKey key)
        {
            foreach (TcpIpClient client in this) client.SendKeyDown(key);
        }

        public void SendKeyUp(DeviceKey key)
        {
            foreach (TcpIpClient client in this) client.SendKeyUp(key);
        }

        /// <summary>
        /// True when at least one client takes finger data from the sender id.
        /// </summary>
        public bool CheckBeforeSendFinger(int id)
        {
            foreach (TcpIpClient client in this)
            {
                if (client.CheckBeforeSendFinger(id)) return true;
            }
            return false;
        }

        public void SendFinger(int id, byte[] finger)
        {
            foreach (TcpIpClient client in this) client.SendFinger(id, finger);
        }

        public void SendNVDAGesture(int id, byte[] gesture)
        {
            foreach (TcpIpClient client in this) client.SendNVDAGesture(id, gesture);
        }

        /// <summary>
        /// Sends the command gesture [command, routingIndex, dots, space] from ZALBEVIO.
        /// </summary>
        public void SendNVDAGesture(NVDACommands command, byte routingIndex, byte dots, byte space)
        {
            SendNVDAGesture(TcpIpClientRouteIdentifier.ZALBEVIO, new byte[] { (byte)command, routingIndex, dots, space });
        }

        public override string ToString()
        {
            return String.Format("Count: {0}", _clients.Count);
        }
    }
}
