/*
 * Assigns each distinct object a stable integer handle and resolves handles back, keeping two
 * hashtables as mirror images of each other.
 */
using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO
{
	public class ObjectStore
	{
		protected Hashtable _objects;
		protected Hashtable _pointers;

		public ObjectStore()
		{
			_objects = new Hashtable();
			_pointers = new Hashtable();
		}

		public void Clear()
		{
			_objects.Clear();
			_pointers.Clear();
		}

		public int GetPointer(object o)
		{
			if (o == null)
				return 0;
			else if (_pointers.Contains(o))
			{
				return (int)_pointers[o];
			}
			else
			{
				// Handles count up from 10, so the first object gets 10 and the next 11; null gets
				// 0, which GetObject resolves to null.
				int ptr = _pointers.Count + 10;
				_pointers.Add(o, ptr);
				_objects.Add(ptr, o);
				return ptr;
			}
		}

		public object GetObject(int ptr)
		{
			if (_objects.Contains(ptr))
			{
				return _objects[ptr];
			}
			else
			{
				return null;
			}
		}
	}
}
