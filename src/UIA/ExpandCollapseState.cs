namespace Ralnetec.ZALBEVIO.UIA
{
    // These values need to match the ExpandCollapseState enum
    public enum ExpandCollapseState
    {
        ExpandCollapseState_Collapsed = 0,
        ExpandCollapseState_Expanded = 1,
        ExpandCollapseState_PartiallyExpanded = 2,
        ExpandCollapseState_LeafNode = 3
    };
}
