/*
 * Holds the eleven DbType instances, added in ID order so each list slot equals the type's ID,
 * from Byte at 0 to Unicode at 10; ToString reports Count=11.
 */
using System;
using System.Collections;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbTypeCollection
  {
    protected ArrayList _types;

    public DbTypeCollection()
    {
      _types = new ArrayList();
      _types.Add(DbType.Byte);
      _types.Add(DbType.Int16);
      _types.Add(DbType.Int32);
      _types.Add(DbType.Int64);
      _types.Add(DbType.String);
      _types.Add(DbType.Boolean);
      _types.Add(DbType.DateTime);
      _types.Add(DbType.Guid);
      _types.Add(DbType.ByteArray);
      _types.Add(DbType.Object);
      _types.Add(DbType.Unicode);
    }

    public override string ToString()
    {
      return string.Format("Count={0}", _types.Count);
    }

  }
}
