/*
 * Maps each combination of device keys, through the hash string from DeviceKeyCollection.GetHash,
 * to one NVDAGesture under a named relation. Gestures are added with their own key string or with
 * given keys, and then looked up by the keys that were pressed.
 */
namespace Ralnetec.ZALBEVIO
{
	public class NVDAGestureRelation
	{
		protected System.Collections.Hashtable			_list;
		protected string								_name;

		public NVDAGestureRelation(string name)
		{
			_list = new System.Collections.Hashtable();
			_name = name;
		}

		/// <summary>
		/// Returns the name.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
		}


		public void Clear()
		{
			_list.Clear();
		}

		/// <summary>
		/// Returns the live table, so changes made by the caller affect lookups.
		/// </summary>
		public System.Collections.Hashtable GetList()
		{
			return _list;
		}

		public void Add(NVDAGesture gesture)
		{
			Add(gesture, DeviceKeyCollection.FromBrailleKeys(gesture.KeyString));
		}

		public void Add(NVDAGesture gesture, DeviceKeyCollection deviceKeys)
		{
			string  hash;

			hash = deviceKeys.GetHash();
			// For a duplicate key hash, the first gesture is kept and the new one is dropped. A
			// break is triggered only when a debugger is attached.
			if (_list.ContainsKey(hash))
			{
				if (System.Diagnostics.Debugger.IsAttached) System.Diagnostics.Debugger.Break();
			}
			else _list.Add(hash,gesture);
		}

		public NVDAGesture FindGesture(DeviceKeyCollection deviceKeys)
		{
			string  hash;

			// A null key set gives no match instead of an exception.
			if (deviceKeys==null) return null;

			hash = deviceKeys.GetHash();
			if (_list.ContainsKey(hash))
			{
				return (NVDAGesture)_list[hash];
			}

			return null;
		}

		public override string ToString()
		{
			return _name;
		}

	} // class
} // namespace
