/*
 * Table schema with an ID, a name and a column list; the static constructor builds the two shared
 * schemas once, before the class is first used.
 */
using System;

namespace Ralnetec.ZALBEVIO.Data
{
  public class DbTable
  {
    public static DbTable BrailleDevices;
    public static DbTable Environment;

    public int ID;
    public string Name;
    public DbColumnCollection Columns;

    /// <summary>
    /// Column order here fixes each Index: in BrailleDevices AutoConnect is 3, in Environment Path
    /// is 2.
    /// </summary>
    static DbTable()
    {
      BrailleDevices = new DbTable(0, "BrailleDevices");
      BrailleDevices.Columns.Add("ID", DbType.String);
      BrailleDevices.Columns.Add("Name", DbType.String);
      BrailleDevices.Columns.Add("IsConnected", DbType.Boolean);
      BrailleDevices.Columns.Add("AutoConnect", DbType.Boolean);

      Environment = new DbTable(1, "Environment");
      Environment.Columns.Add("ID", DbType.Int32);
      Environment.Columns.Add("Name", DbType.String);
      Environment.Columns.Add("Path", DbType.String);
    }

    public DbTable(int id, string name)
    {
      this.ID = id;
      this.Name = name;
      // The collection keeps this table as owner for every column it adds.
      this.Columns = new DbColumnCollection(this);
    }

    public override string ToString()
    {
      return this.Name;
    }
  }
}
