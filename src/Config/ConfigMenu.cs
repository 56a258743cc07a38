/*
 * Builds a navigable settings tree and routes key presses through it. The constructor puts a
 * favorites folder first, holding four entries that wrap config values picked by fixed position.
 * It then adds one top-level entry for every config value, so those four values are reachable from
 * two places through the same ConfigValue objects. SelectedItem is the single cursor: arrow keys
 * move it among siblings, up to the parent or down to the first child and speak the new item,
 * while value keys are forwarded to the selected entry's ConfigValue.
 */
using System;

namespace Ralnetec.ZALBEVIO.Config
{
    public class ConfigMenu
    {
        /// <summary>
        /// Top level of the tree: the favorites folder at position 0, then one entry per config
        /// value in list order.
        /// </summary>
        public ConfigItemCollection Items;
        /// <summary>
        /// Starts at Items[0] and afterwards only moves to a sibling, the parent or the first child
        /// of the current item.
        /// </summary>
        public ConfigItem SelectedItem;

        public ConfigMenu()
        {
            Items = new ConfigItemCollection();

            ConfigItemFolder folderFavorites = new ConfigItemFolder(null, "Favorites", "Favoriten", "Favoritos");
            Items.Add(folderFavorites);

            // Fixed positions into Program.ConfigValues; the list must hold at least 18 values or
            // this indexer access fails during construction.
            folderFavorites.Items.Add(new ConfigItemValue(folderFavorites, Program.ConfigValues[17]));
            folderFavorites.Items.Add(new ConfigItemValue(folderFavorites, Program.ConfigValues[0]));
            folderFavorites.Items.Add(new ConfigItemValue(folderFavorites, Program.ConfigValues[8]));
            folderFavorites.Items.Add(new ConfigItemValue(folderFavorites, Program.ConfigValues[1]));

            foreach (ConfigValue v in Program.ConfigValues)
            {
                Items.Add(new ConfigItemValue(null, v));
            }

            // Items[0] is the favorites folder, because it was added before the per-value entries.
            SelectedItem = Items[0];
        }

        /// <summary>
        /// Each modifier combination has its own key map, and within it only the first pressed flag
        /// in the listed order is acted on. Shift alone selects the second step size and Ctrl alone
        /// the third, while Shift plus Ctrl maps plus to End, minus to Pos1 and Enter to the
        /// default. Keys a combination does not map are ignored without the error sound.
        /// </summary>
        public void Key(bool shift, bool ctrl, bool up, bool down, bool left, bool right, bool plus, bool minus, bool enter)
        {
            if ((!shift) && (!ctrl))
            {
                if (up) KeyUp();
                else if (down) KeyDown();
                else if (left) KeyLeft();
                else if (right) KeyRight();
                else if (plus) ActionPlus1();
                else if (minus) ActionMinus1();
                else if (enter) ActionEnter();
            }
            else if ((shift) && (!ctrl))
            {
                if (plus) ActionPlus2();
                else if (minus) ActionMinus2();
            }
            else if ((!shift) && (ctrl))
            {
                if (plus) ActionPlus3();
                else if (minus) ActionMinus3();
            }
            else if ((shift) && (ctrl))
            {
                if (plus) ActionEnd();
                else if (minus) ActionPos1();
                else if (enter) ActionDefault();
            }
        }

        protected void KeyUp()
        {
            // Index is the item's position in ParentItems, its sibling list; at index 0 there is
            // nothing above, so the error sound plays and the cursor stays.
            int index = SelectedItem.Index;
            ConfigItemCollection siblings = SelectedItem.ParentItems;
            if (index > 0)
            {
                SelectedItem = siblings[index - 1];
                SelectedItem.Speak();
            }
            else PlayError();
        }

        protected void KeyDown()
        {
            int index = SelectedItem.Index;
            ConfigItemCollection siblings = SelectedItem.ParentItems;
            if (index < siblings.Count - 1)
            {
                SelectedItem = siblings[index + 1];
                SelectedItem.Speak();
            }
            else PlayError();
        }

        protected void KeyLeft()
        {
            // Top-level items have no parent, so Left there only plays the error sound.
            if (SelectedItem.Parent != null)
            {
                SelectedItem = SelectedItem.Parent;
                SelectedItem.Speak();
            }
            else PlayError();
        }

        protected void KeyRight()
        {
            // Moves to the first child; an item with no children keeps the cursor and plays the
            // error sound.
            if (SelectedItem.Items.Count != 0)
            {
                SelectedItem = SelectedItem.Items[0];
                SelectedItem.Speak();
            }
            else
            {
                PlayError();
            }
        }

        protected void ActionPlus1()
        {
            // Value actions apply only when the selection wraps a ConfigValue, and a folder gets
            // the error sound. The ConfigValue decides what the action means; in the value types
            // here it speaks the result or plays the error sound itself.
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionPlus1();
            }
            else PlayError();
        }

        protected void ActionMinus1()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionMinus1();
            }
            else PlayError();
        }

        protected void ActionEnter()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionEnter();
            }
            else PlayError();
        }

        protected void ActionPlus2()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionPlus2();
            }
            else PlayError();
        }

        protected void ActionMinus2()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionMinus2();
            }
            else PlayError();
        }

        protected void ActionPlus3()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionPlus3();
            }
            else PlayError();
        }

        protected void ActionMinus3()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionMinus3();
            }
            else PlayError();
        }

        protected void ActionPos1()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionPos1();
            }
            else PlayError();
        }

        protected void ActionEnd()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionEnd();
            }
            else PlayError();
        }

        protected void ActionDefault()
        {
            ConfigItemValue v = SelectedItem as ConfigItemValue;
            if (v != null)
            {
                v.Value.ActionDefault();
            }
            else PlayError();
        }

        /// <summary>
        /// Shared failure signal for rejected moves and actions: the Windows exclamation system
        /// sound.
        /// </summary>
        protected void PlayError()
        {
            System.Media.SystemSounds.Exclamation.Play();
        }
    }
}
