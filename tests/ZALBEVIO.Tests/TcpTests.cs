/*
 * Drives the virtual device's TCP listener through real loopback sockets. Listen restarts the
 * listener on a free port, and the tests then exchange frames of one command byte, a four-byte
 * length and a payload, built by Frame and read by Read. Read skips frames of other commands, so a
 * test can wait for the one frame it needs. OnePin builds a pin payload from the size sent in the
 * first frame. WaitFor polls device state changed by the listener's own threads. The route matrix
 * test works on Program.TcpIpClientRoutes directly and restores the values it changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
    public class TcpTests
    {
        /// <summary>
        /// Restarts the device's listener on a free port of 127.0.0.1 and returns the port.
        /// </summary>
        internal static int Listen()
        {
            TestApp.Start();
            TcpIpListener listener = Program.VirtualDevice.TcpIpListener;
            listener.Stop();
            // The port and type are only changed once the listener has stopped, so Start below
            // opens the new port.
            WaitFor(() => listener.Status == TcpIpListenerStatus.Stopped);
            // Port 0 lets the system pick an unused port; the temporary listener is stopped again
            // at once so the device's listener can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.ListenerType = TcpIpListenerType.Local;
            listener.ListenerPort = port;
            listener.Start();
            WaitFor(() => listener.Status == TcpIpListenerStatus.Running);
            return port;
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls for up to 250 x 20 ms, about 5 s, then asserts once more so a condition that
            // never became true fails the test.
            for (int i = 0; i < 250 && !condition(); i++) Thread.Sleep(20);
            Assert.True(condition());
        }

        private static byte[] Frame(byte command, byte[] payload)
        {
            // Frame(10, {2}) gives 6 bytes: the command 10, the length 1 as four bytes from
            // BitConverter, then the payload byte 2.
            return new[] { command }.Concat(BitConverter.GetBytes(payload.Length)).Concat(payload).ToArray();
        }

        /// <summary>
        /// Reads frames until one with the command arrives and returns its payload.
        /// </summary>
        private static byte[] Read(NetworkStream stream, byte command)
        {
            BinaryReader reader = new BinaryReader(stream);
            while (true)
            {
                byte cmd = reader.ReadByte();
                // The length is read with ReadInt32 to match the four bytes Frame writes; with the
                // 5000 ms ReadTimeout set by the tests, a missing frame ends in an exception
                // rather than a hang.
                byte[] payload = reader.ReadBytes(reader.ReadInt32());
                if (cmd == command) return payload;
            }
        }

        /// <summary>
        /// One byte per pin of the device, row by row, with only pin (x, y) up.
        /// </summary>
        private static byte[] OnePin(byte[] deviceInfo, int x, int y)
        {
            // Bytes 0 and 1 of the info payload hold the pin count across, and bytes 2 and 3 the
            // count down; the test below checks the first against PinArray.CountX.
            int countX = BitConverter.ToUInt16(deviceInfo, 0);
            byte[] pins = new byte[countX * BitConverter.ToUInt16(deviceInfo, 2)];
            // Row-major index: on a 128-wide array, pin (1, 0) is byte 1 and pin (0, 2) is byte
            // 256.
            pins[x + y * countX] = 1;
            return pins;
        }

        [Fact]
        public void ClientSetsThePinsAndGetsTheDeviceKeys()
        {
            int port = Listen();
            VirtualDeviceControl device = Program.VirtualDevice;
            // The pin is lowered first, so the wait below can only succeed because of the client's
            // frame; (0, 0) must then be down because the payload raises only pin (1, 0).
            device.PinArray[1, 0] = false;
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                // The first frame from the listener after connecting carries the device info that
                // OnePin needs.
                byte[] info = Read(stream, 20);
                Assert.Equal(device.PinArray.CountX, BitConverter.ToUInt16(info, 0));

                byte[] frame = Frame(21, OnePin(info, 1, 0));
                stream.Write(frame, 0, frame.Length);
                WaitFor(() => device.PinArray[1, 0] && !device.PinArray[0, 0]);

                device.Keys.BK1.IsPressed = true;
                device.Keys.BK1.IsPressed = false;
                // A press and a release produce two separate frames, each with the key's index as
                // its one payload byte: command 22 for the press, then 23 for the release.
                Assert.Equal(new[] { (byte)device.Keys.BK1.Index }, Read(stream, 22));
                Assert.Equal(new[] { (byte)device.Keys.BK1.Index }, Read(stream, 23));
            }
        }

        /// <summary>
        /// A client that connects after the model was set gets the model's gesture relation too.
        /// </summary>
        [Fact]
        public void NvdaClientGetsTheGestureOfAReleasedChord()
        {
            int port = Listen();
            VirtualDeviceControl device = Program.VirtualDevice;
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                Read(stream, 20);
                byte[] frame = Frame(10, new byte[] { 2 });
                stream.Write(frame, 0, frame.Length);
                // Keys are pressed only after the server-side client has the NVDA identifier, so
                // the gesture frame below is not sent before that identifier is set.
                WaitFor(() => device.TcpIpListener.Clients.Cast<TcpIpClient>().Any(c => c.Identifier == TcpIpClientRouteIdentifier.NVDA));
                device.Keys.LUp.IsPressed = true;
                device.Keys.LUp.IsPressed = false;
                Assert.Equal(NVDAGesture.UpArrow.ByteArray, Read(stream, 30));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FramesAreReadSplitAndJoined(bool split)
        {
            int port = Listen();
            VirtualDeviceControl device = Program.VirtualDevice;
            // Each case raises a different row, so the pin it waits for is one that this case
            // lowered itself.
            int y = split ? 1 : 2;
            device.PinArray[0, y] = false;
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 5000;
                // Both frames go out in one buffer: 6 bytes for Frame(10, {2}) and then the pin
                // frame, so the split case also tests two frames arriving together.
                byte[] bytes = Frame(10, new byte[] { 2 }).Concat(Frame(21, OnePin(Read(stream, 20), 0, y))).ToArray();
                if (split)
                {
                    // The 13 bytes are the whole first frame plus 7 bytes of the second: its
                    // command, its four length bytes and 2 payload bytes. The pause lets the
                    // listener receive that part alone, so it must keep the partial payload until
                    // the rest arrives.
                    stream.Write(bytes, 0, 7 + 6);
                    Thread.Sleep(200);
                    stream.Write(bytes, 7 + 6, bytes.Length - 7 - 6);
                }
                else
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                WaitFor(() => device.PinArray[0, y]);
                // The server-side client is matched by its endpoint string, which is the test
                // client's local endpoint, and the NVDA identifier shows the first frame was
                // handled.
                TcpIpClient server = Program.VirtualDevice.TcpIpListener.Clients.Cast<TcpIpClient>().Single(c => c.EndPoint == client.Client.LocalEndPoint.ToString());
                Assert.Equal(TcpIpClientRouteIdentifier.NVDA, server.Identifier);
            }
        }

        [Theory]
        [InlineData(false, false, 2, 1, true)]
        [InlineData(false, false, 2, 3, false)]
        [InlineData(true, false, 2, 1, false)]
        public void RouteMatrixDecidesWhenRoutingIsOn(bool active, bool cell, int client, int other, bool passes)
        {
            TestApp.Start();
            TcpIpClientRouteCollection routes = Program.TcpIpClientRoutes;
            bool wasActive = routes.Active;
            // The old cell and the Active flag are saved because TcpIpClientRoutes is shared
            // program state; the finally block writes them back.
            bool wasCell = routes.Values[TcpIpClientRouteCommand.Keys, client, other];
            try
            {
                routes.Active = active;
                routes.Values[TcpIpClientRouteCommand.Keys, client, other] = cell;
                // With routing off, a false cell still passes from 2 to 1 but not from 2 to 3, so
                // the cell alone does not decide; with routing on, the same false cell blocks 2 to
                // 1.
                Assert.Equal(passes, routes.Check(TcpIpClientRouteCommand.Keys, client, other));
            }
            finally
            {
                routes.Active = wasActive;
                routes.Values[TcpIpClientRouteCommand.Keys, client, other] = wasCell;
            }
        }
    }
}
