/*
 * Positions and sizes map straight onto the wrapped Stream through casts between ulong and long.
 * Each read, write or flush creates a fresh Windows Runtime view at the current position through
 * the AsInputStream and AsOutputStream extensions. Seek, GetInputStreamAt and GetOutputStreamAt
 * all move the one Position of the wrapped stream.
 */
using System;
using System.IO;
using Windows.Foundation;
using Windows.Storage.Streams;
namespace Ralnetec.ZALBEVIO.Ocr
{
    /// <summary>
    /// Adapts a .NET Stream to the Windows Runtime stream interfaces so it can be handed to the PDF
    /// loader; the wrapper owns the stream and disposes it.
    /// </summary>
    public class RandomAccessStream : IRandomAccessStream, IDisposable, IInputStream, IOutputStream
    {
        protected Stream _stream;
        public RandomAccessStream(Stream stream)
        {
            _stream = stream;
        }
        public IInputStream GetInputStreamAt(ulong position)
        {
            _stream.Position = (long) position;
            return _stream.AsInputStream();
        }
        public IOutputStream GetOutputStreamAt(ulong position)
        {
            _stream.Position = (long) position;
            return _stream.AsOutputStream();
        }
        public void Seek(ulong position)
        {
            _stream.Seek((long) position, SeekOrigin.Begin);
        }
        /// <summary>
        /// Callers that ask for an independent copy get NotSupportedException.
        /// </summary>
        public IRandomAccessStream CloneStream()
        {
            throw new NotSupportedException();
        }
        public bool CanRead
        {
            get
            {
                return _stream.CanRead;
            }
        }
        public bool CanWrite
        {
            get
            {
                return _stream.CanWrite;
            }
        }
        public ulong Position
        {
            get
            {
                return (ulong) _stream.Position;
            }
        }
        public ulong Size
        {
            get
            {
                return (ulong) _stream.Length;
            }
            // Passes straight to SetLength, so a size below Position truncates the wrapped
            // stream's data.
            set
            {
                _stream.SetLength((long) value);
            }
        }
        public void Dispose()
        {
            _stream.Dispose();
        }
        /// <summary>
        /// Reads from the wrapped stream's current Position by way of a new input view created for
        /// this call.
        /// </summary>
        public IAsyncOperationWithProgress<IBuffer,uint> ReadAsync(IBuffer buffer, uint count, InputStreamOptions options)
        {
            return GetInputStreamAt(Position).ReadAsync(buffer, count, options);
        }
        public IAsyncOperationWithProgress<uint,uint> WriteAsync(IBuffer buffer)
        {
            return GetOutputStreamAt(Position).WriteAsync(buffer);
        }
        public IAsyncOperation<bool> FlushAsync()
        {
            return GetOutputStreamAt(Position).FlushAsync();
        }
    }
}
