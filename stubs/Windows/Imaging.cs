// Stand-in for the WinRT API Windows.Graphics.Imaging: a software bitmap in memory (Bgra8, four
// bytes per pixel, rows without padding) whose buffer can be written through IMemoryBufferByteAccess.
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace Windows.Graphics.Imaging
{
    public enum BitmapPixelFormat { Bgra8 = 87 }

    public enum BitmapAlphaMode { Premultiplied = 0 }

    public enum BitmapBufferAccessMode { Read = 0, ReadWrite = 1, Write = 2 }

    public sealed class SoftwareBitmap
    {
        internal readonly int Width;
        internal readonly int Height;
        /// <summary>B, G, R, A for each pixel, row after row.</summary>
        internal readonly byte[] Pixels;

        public SoftwareBitmap(BitmapPixelFormat format, int width, int height, BitmapAlphaMode alpha)
        {
            Width = width;
            Height = height;
            Pixels = new byte[width * height * 4];
        }

        public BitmapBuffer LockBuffer(BitmapBufferAccessMode mode)
        {
            return new BitmapBuffer(Pixels);
        }
    }

    /// <summary>Keeps the pixels pinned until it is disposed.</summary>
    public sealed class BitmapBuffer : IDisposable
    {
        private GCHandle _pixels;

        internal BitmapBuffer(byte[] pixels)
        {
            _pixels = GCHandle.Alloc(pixels, GCHandleType.Pinned);
        }

        public IMemoryBufferReference CreateReference()
        {
            return new Reference(_pixels);
        }

        public void Dispose()
        {
            if (_pixels.IsAllocated) _pixels.Free();
        }

        private sealed class Reference : IMemoryBufferReference, IMemoryBufferByteAccess
        {
            private readonly GCHandle _pixels;

            internal Reference(GCHandle pixels) { _pixels = pixels; }

            public void GetBuffer(out IntPtr buffer, out uint capacity)
            {
                buffer = _pixels.AddrOfPinnedObject();
                capacity = (uint)((byte[])_pixels.Target).Length;
            }

            public void Dispose() { }
        }
    }
}
