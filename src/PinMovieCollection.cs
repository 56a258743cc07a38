/*
 * Holds PinMovie objects in insertion order behind a typed wrapper over an ArrayList. Add appends,
 * the indexer casts back to PinMovie, and Remove drops the first equal entry or does nothing if
 * none matches.
 */
using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO
  {
  public class PinMovieCollection : IEnumerable
    {
    protected System.Collections.ArrayList _list;

    public PinMovieCollection()
      {
      _list = new ArrayList();
      }

    #region IEnumerable Members
    public System.Collections.IEnumerator GetEnumerator()
      {
      return _list.GetEnumerator();
      }
    #endregion

    public int Count
      {
      get { return _list.Count; }
      }

    /// <summary>
    /// An index outside 0 to Count-1 throws, as the ArrayList indexer does.
    /// </summary>
    public PinMovie this[int index]
      {
      get { return (PinMovie)_list[index]; }
      }

    public void Add(PinMovie movie)
      {
      _list.Add(movie);
      }

    public void Clear()
      {
      _list.Clear();
      }

    public void Remove(PinMovie movie)
      {
      _list.Remove(movie);
      }

    public override string ToString()
      {
      return string.Format("Count: {0}", _list.Count);
      }
    }
  }
