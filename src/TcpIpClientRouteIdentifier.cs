/*
 * Defines sixteen fixed client identifiers, Ids 0 to 15, as singleton instances that carry an Id,
 * a display Name and an optional Description. Route tables use them as source and target indices
 * through the implicit int conversion. The string conversion and ToString supply text for display.
 * Ids 1 to 8 name specific clients, while Ids 9 to 15 are placeholders whose Name is just the
 * number.
 */
using System;
using System.Linq;

namespace Ralnetec.ZALBEVIO {
    public class TcpIpClientRouteIdentifier {
        //--- Implictit operator ---

        public static implicit operator int(TcpIpClientRouteIdentifier identifier) {
            // Converting a null reference throws NullReferenceException, because the Id field is
            // read directly.
            return identifier.Id;
        }

        public static implicit operator string(TcpIpClientRouteIdentifier identifier) {
            // Returns Name only, without the Id that ToString adds.
            return identifier.Name;
        }

        //--- Private ---

        private TcpIpClientRouteIdentifier(int id, string name, string description) {
            // The constructor is private, so no identifiers exist beyond the static fields
            // declared below.
            Id = id;
            Name = name;
            Description = description;
        }

        //--- Readonly ---

        public readonly int Id;
        public readonly string Name;
        public readonly string Description;

        //--- Overrides ---
        
        public override string ToString() {
            // Formats as the name followed by the Id in parentheses, e.g. "Unknown (0)", or "10
            // (10)" for the placeholder with Id 10.
            return String.Format("{0} ({1})", Name, Id);
        }

        //--- Definition ---

        public static readonly TcpIpClientRouteIdentifier Unknown                       = new TcpIpClientRouteIdentifier(0,     "Unknown",          "The type of client is unknown");
        /// <summary>
        /// Id 1 is the default target: Check allows it when routing is inactive, and
        /// SetValuesByStandard routes pins to it.
        /// </summary>
        public static readonly TcpIpClientRouteIdentifier ZALBEVIO                          = new TcpIpClientRouteIdentifier(1,     "ZALBEVIO",             "The ZALBEVIO itself");
        public static readonly TcpIpClientRouteIdentifier NVDA                          = new TcpIpClientRouteIdentifier(2,     "NVDA",             "It's the NVDA screenreader");
        public static readonly TcpIpClientRouteIdentifier GRANT                         = new TcpIpClientRouteIdentifier(3,     "GRANT",            "It's the GRANT application");
        public static readonly TcpIpClientRouteIdentifier HyperBrailleGeo               = new TcpIpClientRouteIdentifier(4,     "HyperBrailleGeo",  "The client is a Hyperbraille Geo (Geogebra) application");
        public static readonly TcpIpClientRouteIdentifier Monitor                       = new TcpIpClientRouteIdentifier(5,     "Monitor",          "The client is a viewer monitor like a TV in a future to show a device in 3D");
        public static readonly TcpIpClientRouteIdentifier MATLAB                        = new TcpIpClientRouteIdentifier(6,     "MATLAB",           "The client is MATLAB from MathWorks");
        public static readonly TcpIpClientRouteIdentifier Presentation                  = new TcpIpClientRouteIdentifier(7,     "Presentation",     "The client is Presentation from Neurobehavioral Systems");
        public static readonly TcpIpClientRouteIdentifier EPrime                        = new TcpIpClientRouteIdentifier(8,     "E-Prime",          "The client is E-Prime from Psychology Software Tools");
        /// <summary>
        /// From here on the entries have a null Description, so any code that reads Description
        /// must handle null.
        /// </summary>
        public static readonly TcpIpClientRouteIdentifier ID09                          = new TcpIpClientRouteIdentifier(9,     "9",                null);
        public static readonly TcpIpClientRouteIdentifier ID10                          = new TcpIpClientRouteIdentifier(10,    "10",               null);
        public static readonly TcpIpClientRouteIdentifier ID11                          = new TcpIpClientRouteIdentifier(11,    "11",               null);
        public static readonly TcpIpClientRouteIdentifier ID12                          = new TcpIpClientRouteIdentifier(12,    "12",               null);
        public static readonly TcpIpClientRouteIdentifier ID13                          = new TcpIpClientRouteIdentifier(13,    "13",               null);
        public static readonly TcpIpClientRouteIdentifier ID14                          = new TcpIpClientRouteIdentifier(14,    "14",               null);
        public static readonly TcpIpClientRouteIdentifier ID15                          = new TcpIpClientRouteIdentifier(15,    "15",               null);
    }
}
