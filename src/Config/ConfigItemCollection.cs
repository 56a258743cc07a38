/*
 * Ordered list of config items; Add stamps each item with its zero-based slot and a back reference
 * to this collection, which folder and value items read to say their position as "n of m".
 */
using System.Collections;

namespace Ralnetec.ZALBEVIO.Config
{
  public class ConfigItemCollection : System.Collections.IEnumerable
  {
    protected ArrayList _items;

    public ConfigItemCollection()
    {
      _items = new ArrayList();
    }

    public ConfigItem Add(ConfigItem ci)
    {
      // ArrayList.Add returns the new slot, e.g. 0 for the first item, so Index matches the
      // indexer.
      int index = _items.Add(ci);
      ci.Index = index;
      ci.ParentItems = this;
      return ci;
    }

    public int Count
    {
      get { return _items.Count; }
    }

    public ConfigItem this[int index]
    {
      get { return (ConfigItem)_items[index]; }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return _items.GetEnumerator();
    }

    public override string ToString()
    {
      return string.Format("Count={0}", _items.Count);
    }
  }
}
