using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;

namespace Ralnetec.ZALBEVIO.PinOscillator
{
    /// <summary>
    /// Ten pin oscillators. While Enabled, each active oscillator raises its pins for
    /// Milliseconds0 and lowers them for Milliseconds1 (or again Milliseconds0 without
    /// Use2ndTime), over and over, on the device's pins.
    /// </summary>
    public class PinOscillators
    {
        protected VirtualDeviceControl _device;
        protected bool[] _active;
        protected int[] _milliseconds0;
        protected int[] _milliseconds1;
        protected bool[] _use2ndTime;
        protected List<Point>[] _pinList;
        /// <summary>
        /// Phase last written per oscillator: true up, false down, null not written since Reset
        /// </summary>
        protected bool?[] _phase;
        protected Stopwatch _watch = Stopwatch.StartNew();
        protected ActionThread _thread;

        public PinOscillators(VirtualDeviceControl device)
        {
            _device = device;
            _active = new bool[Count];
            _milliseconds0 = new int[Count];
            _milliseconds1 = new int[Count];
            _use2ndTime = new bool[Count];
            _pinList = new List<Point>[Count];
            _phase = new bool?[Count];
            for (int i = 0; i < Count; i++)
            {
                _milliseconds0[i] = 100;
                _milliseconds1[i] = 100;
                _pinList[i] = new List<Point>();
            }
            _thread = new ActionThread(new Callback(Run), "PinOscillators");
        }

        public int Count { get { return 10; } }
        public bool[] Active { get { return _active; } }
        /// <summary>Time up (ms)</summary>
        public int[] Milliseconds0 { get { return _milliseconds0; } }
        /// <summary>Time down (ms), used only with Use2ndTime</summary>
        public int[] Milliseconds1 { get { return _milliseconds1; } }
        public bool[] Use2ndTime { get { return _use2ndTime; } }
        /// <summary>Pins of each oscillator: x 0..79 pin column, y 0..3 pin row</summary>
        public List<Point>[] PinList { get { return _pinList; } }

        public bool Enabled
        {
            get { return _thread.State == ActionThreadState.Running; }
            set
            {
                if (value) _thread.Start(); else _thread.Stop();
            }
        }

        public bool IsInPinList(int index, int x, int y)
        {
            lock (_pinList[index])
            {
                return _pinList[index].Contains(new Point(x, y));
            }
        }

        /// <summary>
        /// Adds (on) or removes (off) a pin of oscillator index; a pin is never listed twice
        /// </summary>
        public void ConnectPin(int index, int x, int y, bool on)
        {
            Point pt = new Point(x, y);
            lock (_pinList[index])
            {
                _pinList[index].Remove(pt);
                if (on) _pinList[index].Add(pt);
                _phase[index] = null;
            }
        }

        /// <summary>
        /// Synchronises all oscillators: each starts again with its up time now
        /// </summary>
        public void Reset()
        {
            lock (this)
            {
                _watch = Stopwatch.StartNew();
                for (int i = 0; i < Count; i++)
                {
                    _phase[i] = null;
                }
            }
        }

        protected void Run()
        {
            while (true)
            {
                bool changed = false;
                lock (this)
                {
                    long t = _watch.ElapsedMilliseconds;
                    for (int i = 0; i < Count; i++)
                    {
                        if (!_active[i]) continue;
                        int up = _milliseconds0[i];
                        int period = up + (_use2ndTime[i] ? _milliseconds1[i] : up);
                        if (up < 0 || period <= 0) continue;
                        bool phase = t % period < up;
                        if (_phase[i] == phase) continue;
                        _phase[i] = phase;
                        Point[] pins;
                        lock (_pinList[i])
                        {
                            pins = _pinList[i].ToArray();
                        }
                        foreach (Point p in pins)
                        {
                            _device.PinArray[p.X, p.Y] = phase;
                        }
                        changed = true;
                    }
                }
                if (changed)
                {
                    _device.Flush();
                }
                Thread.Sleep(1);
            }
        }
    }
}
