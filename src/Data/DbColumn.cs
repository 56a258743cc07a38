/*
 * One table column: owning table, zero-based position, name and data type, all filled in by
 * DbColumnCollection.Add.
 */
using System;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbColumn
  {
    public DbTable Table;
    public int Index;
    public string Name;
    public DbType DbType;

    public DbColumn()
    {
    }

    public override string ToString()
    {
      return this.Name;
    }

  }
}
