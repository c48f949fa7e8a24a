namespace ShopMgr
{
  /// <summary>
  /// The ListTypeID of a list row as the move/copy menus see it: a trip (ListTypeID 2) holds items
  /// that still belong to their original lists, so they can be moved back to them.
  /// </summary>
  public enum ItemsListTableType
  {
    LIST_TYPE_LIST = 1,
    LIST_TYPE_RECURRING = Global.GLIST_TYPE_TRIP
  }
}
