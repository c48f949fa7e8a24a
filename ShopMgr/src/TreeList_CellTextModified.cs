namespace ShopMgr
{
    /// <summary>
    /// UcTreeListView.TLVcellTextModified: a cell's text was set, by the user's editor, by code or for
    /// a new node (TLVcellTextModifiedEventArgs, EventManager.cs).
    /// </summary>
    public delegate void TLVcellTextModifiedEventHandler(object sender, TLVcellTextModifiedEventArgs e);
}
