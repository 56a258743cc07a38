/*
 * Lists the five command kinds in Id order behind an enumerable with Count and an indexer. The
 * indexer casts each stored entry back to TcpIpClientRouteCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ralnetec.ZALBEVIO {
    public class TcpIpClientRouteCommandCollection : IEnumerable {

        public TcpIpClientRouteCommandCollection() {
            _commands = new ArrayList() {
                TcpIpClientRouteCommand.Pins,
                TcpIpClientRouteCommand.Keys,
                TcpIpClientRouteCommand.Fingers,
                TcpIpClientRouteCommand.NVDAGesture,
                TcpIpClientRouteCommand.DeviceInfo,
            };
        }

        public IEnumerator GetEnumerator() {
            return _commands.GetEnumerator();
        }

        public int Count => _commands.Count;

        /// <summary>
        /// List position equals Id here, so this[0] is Pins and this[4] is DeviceInfo; indexes
        /// outside 0 to 4 throw.
        /// </summary>
        public TcpIpClientRouteCommand this[int index] => (TcpIpClientRouteCommand)_commands[index];

        public override string ToString() {
            return String.Format("Count: {0}", _commands.Count);
        }

        protected ArrayList _commands;
    }
}
