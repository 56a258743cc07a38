/*
 * Keeps a table of top-level windows keyed by handle, refreshed in a loop by Search, which the
 * constructor starts through an ActionThread. Each pass stamps a time, lets EnumWindows call
 * EnumWindowsProc once per window to create or update its Window entry, and then drops every entry
 * whose stamp is older. The callback and the loop share static state: the table, the pass time and
 * a scratch text buffer. Readers enumerate a copy taken under the table's lock.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Ralnetec.ZALBEVIO
{
	/// <summary>
	/// Plain record of one window's last-read properties; EnumWindowsProc overwrites the fields
	/// each pass and sets Refreshed to that pass's start time.
	/// </summary>
	public class Window
	{
		public IntPtr Handle;
		public string Title;
		public DateTime Refreshed;
		public string Filename;
		public UIA.RECT Rect;
		public Int64 Style;
		public Int64 ExStyle;
		public bool Visible;
		public bool IsTopLevelWindow;
		public bool WS_EX_APPWINDOW;
		public IntPtr Parent;

		public Window(IntPtr hWnd)
		{
			this.Handle = hWnd;
		}

		[DllImport("user32.dll")]
		static extern bool SetForegroundWindow(IntPtr hWnd);

		#region Object overloads ///////////////////////////////////////////////

		public override string ToString()
		{
			return String.Format("Title={0} RECT={1}", Title, Rect);
		}

		/// <summary>
		/// Identity is the handle alone, matching GetHashCode, so two snapshots of the same window
		/// are equal whatever their other fields hold.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj != null)
			{
				Window window = obj as Window;
				if (window != null) 
				{
					if (window.Handle == this.Handle)
						return true;
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return this.Handle.ToInt32();
		}

		#endregion /////////////////////////////////////////////////////////////
		#region Instance methods ///////////////////////////////////////////////

		public void BringToFront()
		{
			SetForegroundWindow(Handle);
		}

		#endregion /////////////////////////////////////////////////////////////
	}


	public class WindowCollection : IEnumerable
	{
		private delegate bool EnumWindowsDelegate(IntPtr hWnd, IntPtr lParam);

		[DllImport("user32", SetLastError = true)]
		static extern bool EnumWindows(EnumWindowsDelegate lpEnumFunc, IntPtr lParam);

		[DllImport("user32")]
		private static extern bool EnumDesktopWindows(IntPtr hDesktop, EnumWindowsDelegate lpfn, IntPtr lParam);

		[DllImport("user32", SetLastError = true)]
		static extern bool IsWindowVisible(IntPtr hWnd);

		[DllImport("user32", SetLastError = true)]
		static extern bool IsTopLevelWindow(IntPtr hWnd);

		[DllImport("user32", CharSet = CharSet.Unicode)] 
		private static extern int GetWindowTextLengthW(IntPtr hWnd);

		[DllImport("user32", CharSet = CharSet.Unicode)] 
		private static extern int GetWindowTextW(IntPtr hWnd, IntPtr lpString, int nMaxCount);

		[DllImport("user32", CharSet = CharSet.Unicode)] 
		private static extern int GetWindowModuleFileNameW(IntPtr hwnd, IntPtr pszFileName, int cchFileNameMax);

		[DllImport("user32")]
		private static extern bool GetWindowRect(IntPtr hWnd, ref UIA.RECT lpRect);
      
		[DllImport("user32")]
		private static extern IntPtr GetAncestor(IntPtr hWnd, int gaFlags);

		[DllImport("user32")]
		private static extern IntPtr GetLastActivePopup(IntPtr hWnd);

		[DllImport("user32")]
		private static extern IntPtr GetParent(IntPtr hWnd);

		[DllImport("user32", CharSet = CharSet.Unicode)] 
		private static extern IntPtr GetWindowLongPtrW(IntPtr hWnd, int nIndex);

		[DllImport("user32")]
		private static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll")]
		static extern bool GetTitleBarInfo(IntPtr hWnd, ref TITLEBARINFO pti);

		[StructLayout(LayoutKind.Sequential)]
		private struct TITLEBARINFO
		{
			/// <summary>
			/// The array holds CCHILDREN_TITLEBAR + 1 = 6 entries to match the native struct's
			/// layout.
			/// </summary>
			public const int CCHILDREN_TITLEBAR = 5;
			public int cbSize;
			public UIA.RECT rcTitleBar;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = CCHILDREN_TITLEBAR + 1)]
				public uint[] rgstate;
		}

		protected ActionThread _thSearch;

		/// <summary>
		/// These are static so the static callback can reach them; every instance shares this
		/// table, and each new instance replaces it.
		/// </summary>
		private static Hashtable _windows;
		private static DateTime _dtSearch;

		/// <summary>
		/// Scratch buffer for the text APIs: cb is in bytes, so cb / 2 = 512 is the UTF-16 capacity
		/// passed as the character limit.
		/// </summary>
		private static IntPtr ptr;
		private static int cb;

		private const int GA_ROOTOWNER = 3;
		private const int GWL_STYLE = -16;
		private const int GWL_EXSTYLE = -20;

		private const Int64 WS_EX_APPWINDOW	= 0x00040000L;
		private const Int64 WS_EX_TOOLWINDOW = 0x00000080L;

		private const Int64 WS_OVERLAPPED = 0x00000000L;
		private const Int64 WS_CAPTION = 0x00C00000L;
		private const Int64 WS_SYSMENU = 0x00080000L;
		private const Int64 WS_THICKFRAME = 0x00040000L;
		private const Int64 WS_MINIMIZEBOX = 0x00020000L;
		private const Int64 WS_MAXIMIZEBOX = 0x00010000L;	

		/// <summary>
		/// Combines to 0x00CF0000.
		/// </summary>
		private const Int64 WS_OVERLAPPEDWINDOW = 
			WS_OVERLAPPED   |
			WS_CAPTION      |
			WS_SYSMENU      |
			WS_THICKFRAME   |
			WS_MINIMIZEBOX  |
			WS_MAXIMIZEBOX;

		public WindowCollection()
		{
			_windows = new Hashtable();

			// Search reads _windows, so the table must exist before the thread starts.
			_thSearch = new ActionThread(Search, "WindowCollection");
			_thSearch.Start();
		}

		public IEnumerator GetEnumerator()
		{
			lock (_windows.SyncRoot)
				return new ArrayList(_windows.Values).GetEnumerator();
		}

		public void Search()
		{
			while (true)
			{
				cb = 1024;
				ptr = Marshal.AllocHGlobal(cb);

				// Stamped before enumerating so every window seen this pass carries exactly this
				// value; a window closed since the last pass keeps its old stamp and is removed
				// below.
				_dtSearch = DateTime.Now;
				EnumWindows(new EnumWindowsDelegate(EnumWindowsProc), IntPtr.Zero);
				Marshal.FreeHGlobal(ptr);

				//Delete old windows
				lock (_windows.SyncRoot)
				if (_windows.Count > 0) 
				{
					// Keys are collected first because removing from a Hashtable while enumerating
					// it throws.
					ArrayList keys = new ArrayList(); 

					foreach (DictionaryEntry entry in _windows) 
					{
						Window window = (Window)entry.Value;
						if (window.Refreshed < _dtSearch) 
						{
							keys.Add(entry.Key); 
						}
					}

					foreach(IntPtr key in keys) 
					{
						Window window = (Window)_windows[key];
						_windows.Remove(key);
						Debug.Print("Remove: ", window);
					}
				}
				_thSearch.Sleep(1000);
			}
		}

		private static bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam)
		{
			Window window;
        
			//
			// Create or retrieve window object
			//
			lock (_windows.SyncRoot)
			if (!_windows.ContainsKey(hWnd)) 
			{
				window = new Window(hWnd);
				_windows.Add(hWnd, window);
			}
			else window = (Window)_windows[hWnd];

			window.Refreshed = _dtSearch;

			// 
			// Get some properties
			//
			window.Visible = IsWindowVisible(hWnd);
			window.IsTopLevelWindow = IsTopLevelWindow(hWnd);

			//
			// Retrieve title
			//
			int len = GetWindowTextW(hWnd, ptr, cb / 2);
			window.Title = Marshal.PtrToStringAuto(ptr, len);

			//
			// Retrieve filename
			//
			len = GetWindowModuleFileNameW(hWnd, ptr, cb / 2);
			window.Filename = Marshal.PtrToStringAuto(ptr, len);

			//
			// Retrieve rect
			//
			UIA.RECT rect = new UIA.RECT();
			GetWindowRect(hWnd, ref rect);
			window.Rect = rect;

			//
			// Retrieve window style
			//
			Int64 style = GetWindowLongPtrW(hWnd, GWL_STYLE).ToInt64();
			window.Style = style;

			//
			// Retrieve window ex style
			//
			style = GetWindowLongPtrW(hWnd, GWL_EXSTYLE).ToInt64();
			window.ExStyle = style;

			window.WS_EX_APPWINDOW = ((style & WS_EX_APPWINDOW) != 0);

			//
			// Owner
			//
			window.Parent = GetParent(hWnd);

			// Returning true tells EnumWindows to continue with the next window.
			return true;
		}
	}
}
