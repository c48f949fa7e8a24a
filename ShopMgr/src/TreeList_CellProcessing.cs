/*
 * Declares an internal class TreeList_CellProcessing that currently has no members.
 */
using DevExpress.XtraTreeList;

namespace ShopMgr
{
    class TreeList_CellProcessing
    {
    }
}
