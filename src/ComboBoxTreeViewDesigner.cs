/*
 * Designer that lets the control be moved and resized only at its left and right edges, so its
 * height cannot be dragged in the designer.
 */
using System.Windows.Forms;
using Ralnetec.ZALBEVIO.UIA;
using System.Windows.Forms.Design;

namespace Ralnetec.ZALBEVIO
{
    public class ComboBoxTreeViewDesigner : ControlDesigner
    {
        private ComboBoxTreeViewDesigner() : base()
        {
            AutoResizeHandles = true;
        }

        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get { return SelectionRules.Moveable | SelectionRules.LeftSizeable | SelectionRules.RightSizeable; }
        }
    }
}
