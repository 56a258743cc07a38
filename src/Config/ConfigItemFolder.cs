/*
 * Folder node of the config tree with fixed names in English, German and Spanish. Speak builds one
 * announcement from the folder's name, its position among its siblings and how many child items it
 * holds, then passes it to Program.Speakers.
 */
namespace Ralnetec.ZALBEVIO.Config
{
  public class ConfigItemFolder : ConfigItem
  {
    protected string _nameEN;
    protected string _nameDE;
    protected string _nameES;

    /// <summary>
    /// Passes true to the base constructor, where value items pass false.
    /// </summary>
    public ConfigItemFolder(ConfigItemFolder parent, string nameEN, string nameDE, string nameES)
      : base(parent, true)
    {
      _nameEN = nameEN;
      _nameDE = nameDE;
      _nameES = nameES;
    }

    public override string NameEN
    {
      get
      {
        return _nameEN;
      }
    }

    public override string NameDE
    {
      get
      {
        return _nameDE;
      }
    }

    public override string NameES
    {
      get
      {
        return _nameES;
      }
    }

    public override string ToString()
    {
      return string.Format("Folder: NameEN={0}", _nameEN);
    }

    public override void Speak()
    {
      string text;

      // Only German gets a localized name here; Spanish and every other language fall back to the
      // English name, while the lines below use the three-language Language helpers.
      if (Language.Current == Languages.de)
      {
        text = string.Format("Ordner {0}", this.NameDE);
      }
      else
      {
        text = string.Format("Folder {0}", this.NameEN);
      }

      text += "\r\n";
      // Index is zero-based, so the first of three siblings reads "1 of 3".
      text += Language.Format32("{0} of {1}", "{0} von {1}", "{0} de cada {1}", Index + 1, this.ParentItems.Count);

      int n = this.Items.Count;

      // n is the size of this folder's own Items collection; zero selects the no-children message.
      if (n == 0)
      {
        text += "\r\n";
        text += Language.Format3("Contains no elemnts", "Keine Unterelemente", "Sin subelementos");
      }
      else
      {
        text += "\r\n";
        text += Language.Format31("Contains {0} elements", "Enthält {0} weitere Elemente", "Contiene {0} otros elementos", n);
      }

      Program.Speakers.Speak(SpeakerSource.Config, text);
    }
  }
}
