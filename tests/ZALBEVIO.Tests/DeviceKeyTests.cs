using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Ralnetec.ZALBEVIO.Tests
{
    public class DeviceKeyTests
    {
        /// <summary>
        /// Maps a point in device units to the client point of the view that ConvertMousePointer
        /// turns into it (the view transform is affine).
        /// </summary>
        private static Point ToClient(VirtualDeviceControl device, Point pt)
        {
            PointF o = device.ConvertMousePointer(new Point(0, 0));
            PointF ex = device.ConvertMousePointer(new Point(1000, 0));
            PointF ey = device.ConvertMousePointer(new Point(0, 1000));
            float ax = (ex.X - o.X) / 1000, ay = (ex.Y - o.Y) / 1000;
            float bx = (ey.X - o.X) / 1000, by = (ey.Y - o.Y) / 1000;
            float dx = pt.X - o.X, dy = pt.Y - o.Y;
            float det = ax * by - bx * ay;
            return new Point((int)Math.Round((dx * by - bx * dy) / det), (int)Math.Round((ax * dy - dx * ay) / det));
        }

        private static void Mouse(Control pic, string method, Point pt, MouseButtons button)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(pic, new object[] { new MouseEventArgs(button, 1, pt.X, pt.Y, 0) });
        }

        [Fact]
        public void ClickOnAKeyOfTheViewPressesItAndRaisesItsEvents()
        {
            TestApp.Start();
            VirtualDeviceControl device = Program.VirtualDevice;
            DeviceType before = device.DeviceType;
            List<string> log = new List<string>();
            TextChangedEventHandler over = (s, e) => log.Add("over " + e.Text);
            DeviceKeyEventHandler down = (s, e) => log.Add("down " + e.Key.Name + " " + e.Key.IsPressed);
            DeviceKeyEventHandler up = (s, e) => log.Add("up " + e.Key.Name + " " + e.Key.IsPressed);
            device.MouseOverTextChanged += over;
            device.DeviceKeyDown += down;
            device.DeviceKeyUp += up;
            try
            {
                device.DeviceType = DeviceType.BD40IIBlue;
                DeviceKey key = device.Keys.BK1;
                Point pt = ToClient(device, new Point(key.Rectangle.X + key.Rectangle.Width / 2, key.Rectangle.Y + key.Rectangle.Height / 2));
                Mouse(device.pic, "OnMouseMove", pt, MouseButtons.None);
                Mouse(device.pic, "OnMouseDown", pt, MouseButtons.Left);
                Assert.True(key.IsPressed);
                Mouse(device.pic, "OnMouseUp", pt, MouseButtons.Left);

                Assert.Equal(new[] { "over BK1", "down BK1 True", "up BK1 False" }, log);
            }
            finally
            {
                device.MouseOverTextChanged -= over;
                device.DeviceKeyDown -= down;
                device.DeviceKeyUp -= up;
                device.DeviceType = before;
            }
        }

        public static IEnumerable<object[]> Decoders()
        {
            Func<Action<DeviceKeyCollection>, Action<DeviceKeyCollection>> f = a => a;
            yield return new object[] { f(k => k.SetBrailleKeys(0x8B)), "BK1+BK2+BK4+BK8" };
            yield return new object[] { f(k => k.SetLeftKeys(0xC1)), "LUp+LT+LSpace" };
            yield return new object[] { f(k => k.SetRightKeys(0x32)), "RLeft+RSelect+RSpecial" };
            yield return new object[] { f(k => k.SetIAB(3)), "IAB3" };
            yield return new object[] { f(k => k.SetIAB(0)), "" };
            yield return new object[] { f(k => k.SetIAB(new byte[] { 9, 0x01, 0x80, 0, 0, 0x02 }, 1, 5)), "IAB1+IAB16+IAB34" };
            yield return new object[] { f(k => k.SetBDKeys(new byte[] { 0x02, 0, 0, 0, 0x80, 0x01, 0x10, 0x40 })), "IAB2+IAB40+BK1+LSelect+RT" };
            yield return new object[] { f(k => k.SetHyperBrailleKeys(0x08_80_21_41L)), "BK8+LUp+RUp+RSpace+RZoomDown+LGesture" };
            yield return new object[] { f(k => k.SetBrailleDisKeys(0x0504)), "BK3+LT+LSpace" };
            // A later frame releases what it no longer reports; ClearIAB leaves the other keys.
            yield return new object[] { f(k => { k.SetBDKeys(new byte[] { 1, 0, 0, 0, 0, 3, 0, 0 }); k.SetBDKeys(new byte[] { 0, 0, 0, 0, 0, 2, 0, 0 }); }), "BK2" };
            yield return new object[] { f(k => { k.SetIAB(new byte[] { 0xFF }, 0, 1); k.BK1.IsPressed = true; k.ClearIAB(); }), "BK1" };
        }

        [Theory]
        [MemberData(nameof(Decoders))]
        public void DecodersPressTheKeysOfTheirBits(Action<DeviceKeyCollection> decode, string pressed)
        {
            DeviceKeyCollection keys = new DeviceKeyCollection();
            decode(keys);
            Assert.Equal(pressed, keys.ToString());
        }

        public static IEnumerable<object[]> Hashes()
        {
            yield return new object[] { DeviceKeyCollection.FromID(0xD6, 0x00), "00D6", "IAB1+LT" };
            yield return new object[] { DeviceKeyCollection.FromIAB(0x27), "26", "IAB39" };
            yield return new object[] { DeviceKeyCollection.FromBrailleKeys("2457"), "C9CBCCCE", "BK2+BK4+BK5+BK7" };
            yield return new object[] { DeviceKeyCollection.FromBrailleKeys(""), "", "" };
        }

        [Theory]
        [MemberData(nameof(Hashes))]
        public void HashListsThePressedKeysAndFromHashReadsItBack(DeviceKeyCollection keys, string hash, string text)
        {
            Assert.Equal(hash, keys.GetHash());
            Assert.Equal(text, keys.ToString());
            DeviceKeyCollection back = DeviceKeyCollection.FromHash(hash);
            Assert.Equal(keys.GetHashAsByteArray(), back.GetHashAsByteArray());
            Assert.Equal(text, back.ToString());
        }

        [Theory]
        [InlineData(15, 25, true, "BK1")]
        [InlineData(25, 25, true, null)]
        [InlineData(15, 25, false, null)]
        public void HitTestFindsTheVisibleKeyUnderThePoint(int x, int y, bool visible, string expected)
        {
            DeviceKeyCollection keys = new DeviceKeyCollection();
            keys.BK1.AlignLeftTop(10, 20, 15, 15);
            keys.BK1.Visible = visible;
            DeviceKey key = keys.HitTest(new Point(x, y));
            Assert.Equal(expected, key == null ? null : key.Name);
        }
    }
}
