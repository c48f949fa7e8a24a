/*
 * Deletes one shopping list row, found by its ID, and saves that deletion to the database.
 */
using ShopMgr.DB;

namespace ShopMgr
{
    class ListTable
    {
        internal static void DeleteList(int selectedListId)
        {
            LifeMgrDataSet.ListRow l = ShopMgr.DB.GlobalDBaccess.gShoppingListTable.FindByListID(selectedListId);
            l.Delete();
            ShopMgr.DB.GlobalDBaccess.gListTableAdapter.Update(l);
        }
    }
}
