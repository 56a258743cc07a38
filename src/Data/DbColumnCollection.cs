/*
 * Ordered columns of one table. Add creates each column, links it to the owning table and records
 * its slot, so a column's Index matches its position in the indexer and in enumeration.
 */
using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbColumnCollection : IEnumerable
  {
    protected DbTable _table;
    protected ArrayList _columns;

    public DbColumnCollection(DbTable table)
    {
      _table = table;
      _columns = new ArrayList();
    }

    /// <summary>
    /// Names are not checked, so adding the same name twice gives two columns.
    /// </summary>
    public DbColumn Add(string name, DbType dbType)
    {
      DbColumn column = new DbColumn();
      column.Table = _table;
      column.Name = name;
      column.DbType = dbType;

      // ArrayList.Add returns the zero-based slot, e.g. the fourth Add yields Index 3.
      int index = _columns.Add(column);
      column.Index = index;

      return column;
    }

    public override string ToString()
    {
      return string.Format("Count={0}", _columns.Count);
    }

    /// <summary>
    /// Indexer for columns.
    /// </summary>
    public DbColumn this[int index]
    {
      get
      {
        return (DbColumn)_columns[index];
      }
    }

    // interface IEnumerable

    public System.Collections.IEnumerator GetEnumerator()
    {
      return _columns.GetEnumerator();
    }

    /// <summary>
    /// Returns the number of columns in this collection.
    /// </summary>
    public int Count
    {
      get
      {
        return _columns.Count;
      }
    }

  }
}
