/*
 * Holds a boolean routing table that says, for each command kind, whether data from a source
 * client identifier may go to a target identifier. The table is sized from the program's command
 * and identifier lists and then passed to the settings loader. Check reads the table, and the
 * SetValuesBy methods fill whole planes, rows or columns of it. While Active is false the table is
 * ignored and only the ZALBEVIO identifier counts as a permitted target.
 */
using System;
using System.Linq;

namespace Ralnetec.ZALBEVIO {
    public class TcpIpClientRouteCollection {
        public bool Active;
        /// <summary>
        /// Indexed as [command, source, target].
        /// </summary>
        public bool[,,] Values;

        public TcpIpClientRouteCollection() {
            Values = new bool[Program.TcpIpClientRouteCommands.Count, Program.TcpIpClientRouteIdentifiers.Count, Program.TcpIpClientRouteIdentifiers.Count];
            Active = false;
            
            // Runs after the array exists and Active is false, so the loader can fill Values and
            // switch routing on.
            Program.Settings.LoadTcpRoutes(this);
        }

        public bool Check(TcpIpClientRouteCommand cmd, int i, int o) {
            if (Active) {
                return Values[cmd, i, o];
            } else {
                // With routing off, any command from any source reaches ZALBEVIO (Id 1), and
                // nothing else is allowed.
                if (o == TcpIpClientRouteIdentifier.ZALBEVIO) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        public void SetValuesByCommand(int cmd, bool value) {
            int countIDs = Values.GetLength(1);
            int countIDs2 = Values.GetLength(2);
            for (int i = 0; i < countIDs; i++) {
                for (int u = 0; u < countIDs2; u++) {
                    Values[cmd, i, u] = value;
                }
            }
        }

        public void SetValuesByIn(int cmd, int i, bool value) {
            int countIDs2 = Values.GetLength(2);
            for (int u = 0; u < countIDs2; u++) {
                Values[cmd, i, u] = value;
            }
        }

        public void SetValuesByOut(int cmd, int o, bool value) {
            int countIDs = Values.GetLength(1);
            for (int u = 0; u < countIDs; u++) {
                Values[cmd, u, o] = value;
            }
        }

        public void SetValuesByStandard() {
            Array.Clear(Values, 0, Values.Length);
            int o = TcpIpClientRouteIdentifier.ZALBEVIO;
            int cmd = TcpIpClientRouteCommand.Pins;

            int countIDs = Program.TcpIpClientRouteIdentifiers.Count;
            for (int u = 0; u < countIDs; u++) {
                Values[cmd, u, o] = true;
            }
            // Clearing the diagonal removes the ZALBEVIO-to-ZALBEVIO entry, so by default only
            // other sources send pins to it.
            for (int x = 0; x < countIDs; x++) {
                Values[cmd, x, x] = false;
            }
        }
    }
}
