namespace ShopMgr
{
    /// <summary>
    /// Image indexes of the list tree's node icons. A node's icon index is its table type, so these
    /// also serve as the Find_TreeNodes type argument.
    /// </summary>
    public enum TreeListImageIndex
    {
        SELLER = UcTreeListView.SELLERNODEICON_IMAGEINDEX,
        SHOPPING_ITEM = UcTreeListView.SHOPPINGITEMNODEICON_IMAGEINDEX
    }
}
