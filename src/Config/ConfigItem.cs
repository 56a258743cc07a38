namespace Ralnetec.ZALBEVIO.Config
{
  /// <summary>
  /// A node of the spoken configuration menu: a folder or a value. Index and ParentItems are set
  /// by the collection the item is added to.
  /// </summary>
  public abstract class ConfigItem
  {
    public int Index;
    public ConfigItemCollection ParentItems;
    public readonly ConfigItem Parent;
    public readonly bool IsFolder;
    public readonly ConfigItemCollection Items;

    public ConfigItem(ConfigItem parent, bool isFolder)
    {
      Parent = parent;
      IsFolder = isFolder;
      Items = new ConfigItemCollection();
    }

    public abstract string NameEN { get; }
    public abstract string NameDE { get; }
    public abstract string NameES { get; }

    public abstract void Speak();
  }
}
