/*
 * Holds pin controls in the order they were added, and Draw passes one PinArray to each of them in
 * that order. Remove drops the first equal entry and does nothing if none is found.
 */
using System.Collections.Generic;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Controls
{
	public class PinControlCollection : System.Collections.IEnumerable
	{

		protected System.Collections.ArrayList _controls;

		public PinControlCollection()
		{
			_controls = new ArrayList();
		}

		/// <summary>
		/// Add accepts only PinControl, which is what lets this cast succeed for every stored
		/// element.
		/// </summary>
		public PinControl this[int index]
		{
			get { return (PinControl)_controls[index]; }
		}

		public int Count { get { return _controls.Count; } }

		public System.Collections.IEnumerator GetEnumerator()
		{
			return _controls.GetEnumerator();
		}

		public void Add(PinControl pinControl)
		{
			_controls.Add(pinControl);
		}

		public void Clear()
		{
			_controls.Clear();
		}

		public void Remove(PinControl pinControl)
		{
			_controls.Remove(pinControl);
		}

		public void Draw(PinArray pins)
		{
			foreach (PinControl control in _controls)
			{
				control.Draw(pins);
			}
		}
	}
}
