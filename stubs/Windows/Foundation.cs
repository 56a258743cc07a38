// Stand-in for the WinRT API Windows.Foundation (async operations, Rect, memory buffers) and for the
// GetAwaiter extensions of System.Runtime.WindowsRuntime. The operations run on .NET tasks.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public enum AsyncStatus { Started = 0, Completed = 1, Canceled = 2, Error = 3 }

    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncAction
    {
        AsyncStatus Status { get; }
    }

    public interface IAsyncOperation<TResult>
    {
        AsyncStatus Status { get; }
        TResult GetResults();
        void Close();
    }

    public interface IAsyncOperationWithProgress<TResult, TProgress>
    {
        AsyncStatus Status { get; }
        TResult GetResults();
    }

    /// <summary>
    /// One task behind every kind of operation (an action is an AsyncOperation&lt;bool&gt;). GetResults throws the task's error, as WinRT does
    /// for an operation that ended in Error.
    /// </summary>
    internal class AsyncOperation<TResult> : IAsyncAction, IAsyncOperation<TResult>, IAsyncOperationWithProgress<TResult, uint>
    {
        internal readonly Task<TResult> Task;

        internal AsyncOperation(Func<TResult> work) { Task = System.Threading.Tasks.Task.Run(work); }

        public AsyncStatus Status
        {
            get
            {
                if (Task.IsCanceled) return AsyncStatus.Canceled;
                if (Task.IsFaulted) return AsyncStatus.Error;
                return Task.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;
            }
        }

        public TResult GetResults()
        {
            if (Status == AsyncStatus.Started) throw new InvalidOperationException("The operation has not completed.");
            return Task.GetAwaiter().GetResult();
        }

        public void Close() { }
    }

    public struct Rect
    {
        private readonly double x, y, width, height;

        public Rect(double x, double y, double width, double height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public double Left { get { return x; } }
        public double Top { get { return y; } }
        public double Right { get { return x + width; } }
        public double Bottom { get { return y + height; } }
    }

    public interface IMemoryBufferReference : IDisposable
    {
    }

    /// <summary>
    /// The native interface of MemoryBuffer.h (Windows::Foundation::IMemoryBufferByteAccess) that C#
    /// code casts a buffer reference to. Declared here, because a managed stand-in object can only be
    /// cast to an interface it implements (there is no COM QueryInterface under Mono).
    /// </summary>
    [ComVisible(true), Guid("5b0d3235-4dba-4d44-865e-8f1d0e4fd04d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMemoryBufferByteAccess
    {
        void GetBuffer(out IntPtr buffer, out uint capacity);
    }
}

namespace System
{
    using global::Windows.Foundation;

    /// <summary>Lets <c>await</c> work on WinRT operations.</summary>
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source)
        {
            return ((AsyncOperation<TResult>)source).Task.GetAwaiter();
        }

        public static TaskAwaiter GetAwaiter(this IAsyncAction source)
        {
            // Actions are operations with a bool result (see AsyncOperation).
            return ((Task)((AsyncOperation<bool>)source).Task).GetAwaiter();
        }
    }
}
