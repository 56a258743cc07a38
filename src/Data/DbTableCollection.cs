using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbTableCollection : IEnumerable
  {
    protected ArrayList _tables;

    /// <summary>
    /// Tables are added in ID order, so BrailleDevices sits at index 0 and Environment at index 1.
    /// </summary>
    public DbTableCollection()
    {
      _tables = new ArrayList();
      _tables.Add(DbTable.BrailleDevices);
      _tables.Add(DbTable.Environment);
    }

    public override string ToString()
    {
      return string.Format("Count={0}", _tables.Count);
    }

    /// <summary>
    /// Indexer for tables.
    /// </summary>
    public DbTable this[int index]
    {
      // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
      get
      {
        return (DbTable)_tables[index];
      }
    }

    // interface IEnumerable

    public IEnumerator GetEnumerator()
    {
      return _tables.GetEnumerator();
    }

    /// <summary>
    /// Returns the number of tables in this collection.
    /// </summary>
    public int Count
    {
      get
      {
        return _tables.Count;
      }
    }

  }
}
