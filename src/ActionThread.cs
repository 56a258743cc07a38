using System;
using System.Threading;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// The method a thread runs.
	/// </summary>
	public delegate void Callback();

	/// <summary>
	/// State of an ActionThread.
	/// </summary>
	public enum ActionThreadState { Stopped, Running }

	/// <summary>
	/// A named background thread that runs one method. Stop ends it even where the method loops
	/// and sleeps inside try/catch.
	/// </summary>
	public class ActionThread
	{
		protected Callback _method;
		protected string _name;
		protected ThreadPriority _priority;
		protected Thread _thread;

		public ActionThread(Callback method, string name) : this(method, name, ThreadPriority.Normal) { }

		public ActionThread(Callback method, string name, ThreadPriority priority)
		{
			_method = method;
			_name = name;
			_priority = priority;
		}

		/// <summary>
		/// Running while the thread's method has not returned.
		/// </summary>
		public ActionThreadState State
		{
			get { return _thread != null && _thread.IsAlive ? ActionThreadState.Running : ActionThreadState.Stopped; }
		}

		/// <summary>
		/// Starts the method on a new background thread, unless it is still running.
		/// </summary>
		public void Start()
		{
			if (State == ActionThreadState.Running)
				return;
			_thread = new Thread(Run);
			_thread.Name = _name;
			_thread.Priority = _priority;
			_thread.IsBackground = true;
			_thread.Start();
		}

		private void Run()
		{
			try
			{
				_method();
			}
			catch (ThreadAbortException)
			{
				Thread.ResetAbort();
			}
			catch (Exception ex)
			{
				Debug.Print("{0}: {1}", _name, ex.Message);
			}
		}

		/// <summary>
		/// Ends the thread: an abort is raised again at the end of every catch block, so a loop
		/// that sleeps inside try/catch ends too. Waits for it unless called from the thread itself.
		/// </summary>
		public void Stop()
		{
			Thread thread = _thread;
			if (thread == null || !thread.IsAlive)
				return;
			thread.Abort();
			if (thread != Thread.CurrentThread)
				thread.Join(1000);
		}

		/// <summary>
		/// Sleeps on the calling thread.
		/// </summary>
		public void Sleep(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}
	}
}
