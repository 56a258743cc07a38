/*
 * Defines the fixed set of routable command kinds as named singleton instances, each with an Id,
 * Name and Description. Implicit conversions let an instance be used directly as an int index or
 * as its name string.
 */
namespace Ralnetec.ZALBEVIO {
    public class TcpIpClientRouteCommand {
        //--- Implictit operator ---

        public static implicit operator int(TcpIpClientRouteCommand cmd) {
            // Serves as the first index into a route table's Values; an Id at or past the command
            // count would throw there.
            return cmd.Id;
        }

        public static implicit operator string(TcpIpClientRouteCommand cmd) {
            // Lets an instance be passed wherever a string is expected, yielding Name.
            return cmd.Name;
        }

        //--- Private ---

        private TcpIpClientRouteCommand(int id, string name, string description) {
            // The constructor is private, so the five static fields below are the only instances.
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
            return Name;
        }

        //--- Definition ---

        public static readonly TcpIpClientRouteCommand Pins            = new TcpIpClientRouteCommand(0, "Pins",            "Root all commands of pin data. Command: 1 (Braille-string), 21 (bool-array)");
        public static readonly TcpIpClientRouteCommand Keys            = new TcpIpClientRouteCommand(1, "Keys",            "Root key data commands. Command: 22 (KeyDown), 23 (KeyUp)");
        public static readonly TcpIpClientRouteCommand Fingers         = new TcpIpClientRouteCommand(2, "Fingers",         "Root finger data commands. Command: 24 (Touch)");
        public static readonly TcpIpClientRouteCommand NVDAGesture     = new TcpIpClientRouteCommand(3, "NVDAGesture",     "NVDA Gesture data commands. Command: 30 (NVDA Gesture)");
        public static readonly TcpIpClientRouteCommand DeviceInfo      = new TcpIpClientRouteCommand(4, "DeviceInfo",      "The device has changed. Command: 20");
    }
}
