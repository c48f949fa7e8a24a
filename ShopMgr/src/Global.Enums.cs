namespace ShopMgr
{
  public static partial class Global
  {
    /// <summary>
    /// State image indexes of a tree node's check button.
    /// </summary>
    public enum NodeStateTypes
    {
      Unchecked = 0,
      PartialChecked = 1,
      Checked = 2
    }

    /// <summary>
    /// Node images beyond the table types (a node's image index is otherwise its TableType).
    /// </summary>
    public enum NodeImageTypes
    {
      RecurringListTrip = (int)TableType.LIST_RECURRING
    }

    /// <summary>
    /// Node levels as the Find_TreeNodes type argument.
    /// </summary>
    public static class DataLevels
    {
      public const int DATATYPE_SHOPPINGITEMVIEW = (int)TableType.SHOPPINGITEM;
    }

    /// <summary>
    /// The ListTypeID of a list row.
    /// </summary>
    public enum ListType
    {
      SHOPPING_LIST = 1,
      SHOPPING_TRIP = GLIST_TYPE_TRIP
    }

    /// <summary>
    /// The parent ID of a picker item that has no parent record.
    /// </summary>
    public enum CommonItemIDs
    {
      NO_ITEM_SELECTED = -1
    }

    /// <summary>
    /// Records the program reserves: the first record of a table is its "none" entry (e.g. No Aisle).
    /// </summary>
    public enum SpecialDBid
    {
      SPECIAL_AISLEid = GNO_DB_RECORD
    }

    /// <summary>
    /// Sort priorities of picker items: a higher one sorts first.
    /// </summary>
    public enum SortPriorty
    {
      NORMAL = 0,
      SPECIAL = 1
    }
  }
}
