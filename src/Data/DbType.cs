/*
 * Closed set of column data types, each a shared instance with a numeric ID and a display name;
 * the protected constructor leaves creation to this class and its subclasses.
 */
using System;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbType
  {
    public readonly int ID;
    public readonly string Name;

    /// <summary>
    /// IDs run 0 to 10 in declaration order, the same order DbTypeCollection lists them in.
    /// </summary>
    public static DbType Byte = new DbType(0, "Byte");
    public static DbType Int16 = new DbType(1, "Int16");
    public static DbType Int32 = new DbType(2, "Int32");
    public static DbType Int64 = new DbType(3, "Int64");
    public static DbType String = new DbType(4, "String");
    public static DbType Boolean = new DbType(5, "Boolean");
    public static DbType DateTime = new DbType(6, "DateTime");
    public static DbType Guid = new DbType(7, "Guid");
    public static DbType ByteArray = new DbType(8, "ByteArray");
    public static DbType Object = new DbType(9, "Object");
    public static DbType Unicode = new DbType(10, "Unicode");

    protected DbType(int id, string name)
    {
      this.ID = id;
      this.Name = name;
    }

    public override string ToString()
    {
      return this.Name;
    }

  }
}
