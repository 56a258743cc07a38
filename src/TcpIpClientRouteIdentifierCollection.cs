/*
 * Lists all sixteen client identifiers in Id order behind an enumerable with Count and a typed
 * indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Ralnetec.ZALBEVIO {
    public class TcpIpClientRouteIdentifierCollection : IEnumerable {

        public TcpIpClientRouteIdentifierCollection() {
            // The initial capacity of 16 matches the sixteen entries exactly. Their order keeps
            // list position equal to Id, so this[2] returns the entry with Id 2.
            _identifiers = new ArrayList(16) {
                TcpIpClientRouteIdentifier.Unknown,
                TcpIpClientRouteIdentifier.ZALBEVIO,
                TcpIpClientRouteIdentifier.NVDA,
                TcpIpClientRouteIdentifier.GRANT,
                TcpIpClientRouteIdentifier.HyperBrailleGeo,
                TcpIpClientRouteIdentifier.Monitor,
                TcpIpClientRouteIdentifier.MATLAB,
                TcpIpClientRouteIdentifier.Presentation,
                TcpIpClientRouteIdentifier.EPrime,
                TcpIpClientRouteIdentifier.ID09,
                TcpIpClientRouteIdentifier.ID10,
                TcpIpClientRouteIdentifier.ID11,
                TcpIpClientRouteIdentifier.ID12,
                TcpIpClientRouteIdentifier.ID13,
                TcpIpClientRouteIdentifier.ID14,
                TcpIpClientRouteIdentifier.ID15,
            };
        }

        public IEnumerator GetEnumerator() {
            return _identifiers.GetEnumerator();
        }

        public int Count => _identifiers.Count;

        /// <summary>
        /// The cast from object cannot fail for the entries added above; an index outside 0 to 15
        /// makes the ArrayList throw ArgumentOutOfRangeException.
        /// </summary>
        public TcpIpClientRouteIdentifier this[int index] => (TcpIpClientRouteIdentifier)_identifiers[index];

        public override string ToString() {
            return String.Format("Count: {0}", _identifiers.Count);
        }

        protected ArrayList _identifiers;
    }
}
