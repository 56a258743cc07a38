namespace Ralnetec.ZALBEVIO.UIA
{
    /// <summary>
    /// Members are single-bit flags so scopes can be combined with bitwise OR.
    /// </summary>
    public enum TreeScope
    {

        /// The node itself only
        TreeScope_Element = 0x1,
        /// The node's immediate children only
        TreeScope_Children = 0x2,
        /// The node's (immediate and distant) descendants, but not the node itself
        TreeScope_Descendants = 0x4,
        /// The node's immediate parent only
        TreeScope_Parent = 0x8,
        /// <summary>
        /// The node's parent, grandparent and so on, but not the node itself.
        /// </summary>
        TreeScope_Ancestors = 0x10,
        /// The node and all of its descendants
        TreeScope_Subtree = (TreeScope_Element | TreeScope_Children | TreeScope_Descendants),

    }
}
