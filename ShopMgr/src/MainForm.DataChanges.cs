/*
 * Sizes the active tree list, loads every global data table from its adapter, and handles the
 * ribbon buttons for sellers, recurring lists, updates and tutorials. Its main job is to write a
 * text entry to the master-data log whenever a department, product or brand/type row is added,
 * deleted, renamed, moved to a new parent or given new alternate names. InitLogDBChanges
 * subscribes the static handlers to the table events. Each handler looks up the parent row in the
 * global tables to name it. The methods share the global tables, CurrentTreeList and
 * mCurrentlyViewedListID, and every handler catches its own exceptions and sends them to
 * Log.LogException.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.DB;
using ShopMgr.User_Controls;
using ShopMgr.Custom_Editors.Custom_Form_Editors;

namespace ShopMgr
{
    public sealed partial class MainForm : ShopMgrBaseClassRibbonForm
    {
        /// <summary>
        /// Sets the width of the current tree list to a fixed print-based width plus the row
        /// indicator and 5 pixels of padding. Shopping-trip views also add the date
        /// purchased/returned column. The result is capped at the space left in TabbedLists, so the
        /// list never extends past its container.
        /// </summary>
        private void Set_TreeListControlWidth()
        {
            if (CurrentTreeList == null)
                return; // None selected... OK. Show nothing
            Check_PrinterSettingsInitialized();
            // Converts 750 inches to pixels and then divides by 100, which gives 7.5 inches in
            // pixels; dividing before the int cast keeps the fraction until the end. If the
            // converter counts 96 pixels per inch, this is 72000 / 100 = 720.
            int nSize = (int) (GraphicsUnitConverter.Convert(Convert.ToSingle(750),
                                                             GraphicsUnit.Inch,
                                                             GraphicsUnit.Pixel)/100f);
            int nWidthSeller;
            if (CurrentTreeList.TripOrList_Type == UcTreeListView.TreeListView_Type.SHOPPING_TRIP)
                nWidthSeller = nSize + CurrentTreeList.IndicatorWidth() + 5 +
                               CurrentTreeList.tlcDatePurchasedReturnedColumn.Width;
            else nWidthSeller = nSize + CurrentTreeList.IndicatorWidth() + 5;

            // Clamp step: for example, with TabbedLists.Width 800, Left 10 and a wanted width of
            // 900, the space left is 790, so the width becomes 790; a wanted width of 700 is used
            // as is.
            if (nWidthSeller > TabbedLists.Width - CurrentTreeList.Left)
            {
                CurrentTreeList.Width = TabbedLists.Width - CurrentTreeList.Left;
            }
            else CurrentTreeList.Width = nWidthSeller;
        }

        /// <summary>
        /// Walks every group in the ribbon panel's view info and returns the first item view info
        /// whose Item equals the given link. Returns null when no group holds it, for example
        /// before the ribbon's view info has been built.
        /// </summary>
        private RibbonItemViewInfo FindRibbonBarItemInfo(BarItemLink link)
        {
            foreach (RibbonPageGroupViewInfo groupInfo in rbnCtrlMainForm.ViewInfo.Panel.Groups)
            foreach (RibbonItemViewInfo itemInfo in groupInfo.Items)
                if (itemInfo.Item == link) return itemInfo;
            return null;
        }

        #region Ribbon Custom
        /// <summary>
        /// Has no body, so mouse moves over the ribbon cause nothing here.
        /// </summary>
        private void rbnCtrlMainForm_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region Ribbon Custom Paint (no longer used)
        /// <summary>
        /// Has no body, so ribbon painting is left entirely to the control.
        /// </summary>
        private void rbnCtrlMainForm_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion


        #region OnLoad() - Called from OnLoadAfterShown to allow user interface to load first

        /// <summary>
        /// Hooks the master-data handlers to the global tables. C# events allow the same handler to
        /// be added more than once, so calling this a second time would make every change be logged
        /// twice; it must run once.
        /// </summary>
        private void InitLogDBChanges()
        {
            // RowChanged on these six tables goes to LogDBChangesInUI, which is separate from the
            // per-table added and changed events wired below.
            GlobalDBaccess.gBrandTypeTable.RowChanged += LogDBChangesInUI;
            GlobalDBaccess.gDepartmentTable.RowChanged += LogDBChangesInUI;
            GlobalDBaccess.gProductTable.RowChanged += LogDBChangesInUI;
            GlobalDBaccess.gSellerTable.RowChanged += LogDBChangesInUI;
            GlobalDBaccess.gSellerAisleTable.RowChanged += LogDBChangesInUI;
            GlobalDBaccess.gShoppingItemTable.RowChanged += LogDBChangesInUI;

            // Brand/type, department and product each get an added handler and a changed handler.
            // Sellers, aisles and shopping items get only the generic RowChanged hook above.
            GlobalDBaccess.gBrandTypeTable.BrandTypeRowAdded += gBrandTypeTable_BrandTypeRowAdded;
            GlobalDBaccess.gBrandTypeTable.RecordChanged += gBrandTypeTable_RecordChanged;
            GlobalDBaccess.gDepartmentTable.DepartmentRowAdded += gDepartmentTable_DepartmentRowAdded;
            GlobalDBaccess.gDepartmentTable.RecordChanged += gDepartmentTable_RecordChanged;
            GlobalDBaccess.gProductTable.ProductRowAdded += gProductTable_ProductRowAdded;
            GlobalDBaccess.gProductTable.RecordChanged += gProductTable_RecordChanged;
            GlobalDBaccess.gShoppingListTable.ColumnModified += gShoppingListTable_ColumnModified;
        }


        /// <summary>
        /// Static handler with no body; the ColumnModified event of the shopping list table has no
        /// effect here.
        /// </summary>
        private static void gShoppingListTable_ColumnModified(object sender, LifeMgrDataSet.DataColumnModifiedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Fills each global table from its adapter, one after another in the fixed order below. An
        /// exception from any Fill stops the remaining fills and is only logged, so later tables
        /// keep whatever rows they held before.
        /// </summary>
        private void Fetch_All_DataTables()
        {
            try
            {
                // Set only for the duration of the fills below; the assignment back to false sits
                // inside the try.
                fetchingAllTables = true;
                GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
                GlobalDBaccess.gDepartmentTableAdapter.Fill(GlobalDBaccess.gDepartmentTable);
                GlobalDBaccess.gProductTableAdapter.Fill(GlobalDBaccess.gProductTable);
                GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                GlobalDBaccess.gSellerTableAdapter.Fill(GlobalDBaccess.gSellerTable);
                GlobalDBaccess.gShoppingTripTableAdapter.Fill(GlobalDBaccess.gShoppingTripTable);
                GlobalDBaccess.gListTableAdapter.Fill(GlobalDBaccess.gShoppingListTable);
                GlobalDBaccess.gBrandTypeTableAdapter.Fill(GlobalDBaccess.gBrandTypeTable);
                GlobalDBaccess.gBrandTableAdapter.Fill(GlobalDBaccess.gBrandTable);
                GlobalDBaccess.gUnitsTableAdapter.Fill(GlobalDBaccess.gUnitsTable);
                GlobalDBaccess.gShoppingItemTagTableAdapter.Fill(GlobalDBaccess.gShoppingItemTagTable);
                GlobalDBaccess.gSellerBrandTypeUnitTableAdapter.Fill(GlobalDBaccess.gSellerBrandTypeUnitTable);
                GlobalDBaccess.gSellerProductCustomDeptTableAdapter.Fill(GlobalDBaccess.gSellerProductCustomDeptTable);
                GlobalDBaccess.gSellerAisleTableAdapter.Fill(GlobalDBaccess.gSellerAisleTable);
                GlobalDBaccess.gShoppingItemTableAdapter.Fill(GlobalDBaccess.gShoppingItemTable);
                GlobalDBaccess.gSellerDeptAisleTableAdapter.Fill(GlobalDBaccess.gSellerDeptAisleTable);
                GlobalDBaccess.gListSellerTableAdapter.Fill(GlobalDBaccess.gListSellerTable);
                fetchingAllTables = false;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        #region UI Data Refresh consequences

        /// <summary>
        /// Receives RowChanged from the six tables wired in InitLogDBChanges; the try block is
        /// empty, so nothing is recorded for these rows.
        /// </summary>
        private void LogDBChangesInUI(object sender, DataRowChangeEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /** Log any changes to DB masterdata from UI so we can watch for problems */
        private static void gDepartmentTable_RecordChanged(object sender, LifeMgrDataSet.DepartmentRecordChangedArgs e)
        {
            // DBfieldNames lists the changed columns, and OldValues and NewValues hold the values
            // at the matching positions. A deletion is logged alone and returns. Otherwise a
            // rename, a parent move and an alternate-name change are each checked on their own, so
            // one edit that renames and moves a department writes two entries.
            try
            {
                int nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.DeletedColumn);
                // The unboxing cast needs the new Deleted value to be a bool. A change of Deleted
                // to false does not count as a deletion and falls through to the other checks.
                if (nIndx != -1 && ((bool) e.NewValues[nIndx]))
                {
                    string sText = MasterDataChange.TableAction.DeptDeleted.ToString();
                    // If the parent ID has no matching row, drDept is null, and reading
                    // DepartmentName throws. The catch below logs that exception, and no
                    // master-data entry is written.
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.ParentDepartmentID);
                    sText += "=" + e.Row.DepartmentName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                    return;
                }
                // The entry keeps the current name and adds the old name from OldValues at the
                // same index. The cast requires that old value to be a string.
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.DepartmentNameColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.DeptRenamed.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.ParentDepartmentID);
                    sText += "=" + e.Row.DepartmentName + ", " + MasterDataChange.ChangedData.OldName + "=" +
                             (string) e.OldValues[nIndx] + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                }
                // A move logs both the new parent, read from the row, and the old parent, found
                // from the old ID in OldValues. Both must exist in gDepartmentTable or the entry
                // is dropped by the catch.
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.ParentDepartmentIDColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.DeptMoved.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.ParentDepartmentID);
                    // The old parent ID is unboxed as an int from the changed-values list, so that
                    // column's old value must be stored as an int.
                    LifeMgrDataSet.DepartmentRow drDeptOld = GlobalDBaccess.gDepartmentTable.FindByDeptID((int) e.OldValues[nIndx]);
                    sText += "=" + e.Row.DepartmentName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.OldParentName + "=" +
                             drDeptOld.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                }
                // The three alternate-name columns are looked up separately. Any one of them
                // changing gives a single entry that shows all three current names and all three
                // old names.
                int nIndxName1 = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.AlternateName1Column);
                int nIndxName2 = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.AlternateName2Column);
                int nIndxName3 = e.DBfieldNames.IndexOf(GlobalDBaccess.gDepartmentTable.AlternateName3Column);
                if (nIndxName1 != -1 || nIndxName2 != -1 || nIndxName3 != -1)
                {
                    string sText = MasterDataChange.TableAction.DeptAltNamesChange.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.ParentDepartmentID);
                    sText += "=" + e.Row.DepartmentName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3 +
                             ", " + MasterDataChange.ChangedData.OldAlternateNames + "=" +
                             DBmasterLog_GetAlternateDeptNames(e.Row, e.OldValues.ToArray(), nIndxName1, nIndxName2, nIndxName3);
                    // Written once, however many of the three alternate names changed.
                    Log.LogMasterDataChange(sText);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Rebuilds the old alternate names. For each of the three slots it takes the old value
        /// when that column is in the changed list (index not -1). Otherwise it takes the row's
        /// current value, which that edit did not change. Each value is followed by a comma.
        /// Example: indexes 0, -1, 2 with pItems[0]="X", pItems[2]="Z" and row AlternateName2 "B"
        /// give "X,B,Z,".
        /// </summary>
        private static string DBmasterLog_GetAlternateDeptNames(LifeMgrDataSet.DepartmentRow pDeptRow, object[] pItems, int pIndex1,
                                                                int pIndex2, int pIndex3)
        {
            string sText = string.Empty;
            if (pIndex1 != -1) sText += pItems[pIndex1] + ",";
            else sText += pDeptRow.AlternateName1 + ",";
            if (pIndex2 != -1) sText += pItems[pIndex2] + ",";
            else sText += pDeptRow.AlternateName2 + ",";
            if (pIndex3 != -1) sText += pItems[pIndex3] + ",";
            else sText += pDeptRow.AlternateName3 + ",";
            return sText;
        }

        /// <summary>
        /// Same rebuild as the department version, reading AlternateName1 to 3 from a product row.
        /// Example: indexes -1, -1, 1 with pItems[1]="Q" and row names "A","B" give "A,B,Q,".
        /// </summary>
        private static string DBmasterLog_GetAlternateProductNames(LifeMgrDataSet.ProductRow pDeptRow, object[] pItems, int pIndex1,
                                                                   int pIndex2, int pIndex3)
        {
            string sText = string.Empty;
            if (pIndex1 != -1) sText += pItems[pIndex1] + ",";
            else sText += pDeptRow.AlternateName1 + ",";
            if (pIndex2 != -1) sText += pItems[pIndex2] + ",";
            else sText += pDeptRow.AlternateName2 + ",";
            if (pIndex3 != -1) sText += pItems[pIndex3] + ",";
            else sText += pDeptRow.AlternateName3 + ",";
            return sText;
        }

        /// <summary>
        /// Logs a new department with its name, its parent's name and its three alternate names.
        /// The parent must already be in gDepartmentTable, or the null lookup throws and only the
        /// exception is logged.
        /// </summary>
        private static void gDepartmentTable_DepartmentRowAdded(object sender, LifeMgrDataSet.DepartmentRowChangeEvent e)
        {
            try
            {
                string sText = MasterDataChange.TableAction.DeptAdded.ToString();
                LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.ParentDepartmentID);
                sText += "=" + e.Row.DepartmentName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                         drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                         e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                Log.LogMasterDataChange(sText);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Follows the same steps as the department changed handler, but the parent shown is the
        /// department found from the product's DepartmentID. Deletion returns early, and rename,
        /// move and alternate-name changes each log their own entry.
        /// </summary>
        private static void gProductTable_RecordChanged(object sender, LifeMgrDataSet.ProductRecordChangedArgs e)
        {
            try
            {
                // Same bool unboxing rule as for departments: only a change of Deleted to true is
                // logged as a deletion.
                int nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.DeletedColumn);
                if (nIndx != -1 && ((bool) e.NewValues[nIndx]))
                {
                    string sText = MasterDataChange.TableAction.ProductDeleted.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.DepartmentID);
                    sText += "=" + e.Row.ProductName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                    return;
                }
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.ProductNameColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.ProductRenamed.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.DepartmentID);
                    sText += "=" + e.Row.ProductName + ", " + MasterDataChange.ChangedData.OldName + "=" +
                             (string) e.OldValues[nIndx] + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                }
                // A change of DepartmentID is a move. The old department ID comes from OldValues
                // and must unbox as an int and match an existing department.
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.DepartmentIDColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.ProductMoved.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.DepartmentID);
                    LifeMgrDataSet.DepartmentRow drDeptOld = GlobalDBaccess.gDepartmentTable.FindByDeptID((int) e.OldValues[nIndx]);
                    sText += "=" + e.Row.ProductName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.OldParentName + "=" +
                             drDeptOld.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                    Log.LogMasterDataChange(sText);
                }
                // One entry covers any mix of the three product alternate-name changes; the old
                // names are rebuilt by DBmasterLog_GetAlternateProductNames.
                int nIndxName1 = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.AlternateName1Column);
                int nIndxName2 = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.AlternateName2Column);
                int nIndxName3 = e.DBfieldNames.IndexOf(GlobalDBaccess.gProductTable.AlternateName3Column);
                if (nIndxName1 != -1 || nIndxName2 != -1 || nIndxName3 != -1)
                {
                    string sText = MasterDataChange.TableAction.ProductAltNamesChange.ToString();
                    LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.DepartmentID);
                    sText += "=" + e.Row.ProductName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                             e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3 +
                             ", " + MasterDataChange.ChangedData.OldAlternateNames + "=" +
                             DBmasterLog_GetAlternateProductNames(e.Row, e.OldValues.ToArray(), nIndxName1, nIndxName2, nIndxName3);
                    Log.LogMasterDataChange(sText);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Logs a new product under its department, with its three alternate names; a missing
        /// department row ends in the catch with no entry written.
        /// </summary>
        private static void gProductTable_ProductRowAdded(object sender, LifeMgrDataSet.ProductRowChangeEvent e)
        {
            try
            {
                string sText = MasterDataChange.TableAction.ProductAdded.ToString();
                LifeMgrDataSet.DepartmentRow drDept = GlobalDBaccess.gDepartmentTable.FindByDeptID(e.Row.DepartmentID);
                sText += "=" + e.Row.ProductName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                         drDept.DepartmentName + ", " + MasterDataChange.ChangedData.AlternateNames + "=" +
                         e.Row.AlternateName1 + "," + e.Row.AlternateName2 + "," + e.Row.AlternateName3;
                Log.LogMasterDataChange(sText);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Brand/types have no alternate names, so only deletion, rename and move are logged. The
        /// parent is the product found from ProductID, and a deletion again returns before the
        /// other checks.
        /// </summary>
        private static void gBrandTypeTable_RecordChanged(object sender, LifeMgrDataSet.BrandTypeRecordChangedArgs e)
        {
            try
            {
                int nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gBrandTypeTable.DeletedColumn);
                if (nIndx != -1 && ((bool) e.NewValues[nIndx]))
                {
                    string sText = MasterDataChange.TableAction.BrandTypeDeleted.ToString();
                    LifeMgrDataSet.ProductRow drProd = GlobalDBaccess.gProductTable.FindByProductID(e.Row.ProductID);
                    sText += "=" + e.Row.BrandTypeName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drProd.ProductName;
                    Log.LogMasterDataChange(sText);
                    return;
                }
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gBrandTypeTable.BrandTypeNameColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.BrandTypeRenamed.ToString();
                    LifeMgrDataSet.ProductRow drProd = GlobalDBaccess.gProductTable.FindByProductID(e.Row.ProductID);
                    sText += "=" + e.Row.BrandTypeName + ", " + MasterDataChange.ChangedData.OldName + "=" +
                             (string) e.OldValues[nIndx] + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drProd.ProductName;
                    Log.LogMasterDataChange(sText);
                }
                // A change of ProductID is a move; both the new and the old product must exist in
                // gProductTable for the entry to be written.
                nIndx = e.DBfieldNames.IndexOf(GlobalDBaccess.gBrandTypeTable.ProductIDColumn);
                if (nIndx != -1)
                {
                    string sText = MasterDataChange.TableAction.BrandTypeMoved.ToString();
                    LifeMgrDataSet.ProductRow drProd = GlobalDBaccess.gProductTable.FindByProductID(e.Row.ProductID);
                    LifeMgrDataSet.ProductRow drProdOld = GlobalDBaccess.gProductTable.FindByProductID((int) e.OldValues[nIndx]);
                    sText += "=" + e.Row.BrandTypeName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                             drProd.ProductName + ", " + MasterDataChange.ChangedData.OldParentName + "=" +
                             drProdOld.ProductName;
                    Log.LogMasterDataChange(sText);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Logs a new brand/type under its product. Rows with an empty name are skipped, so they
        /// never reach the log.
        /// </summary>
        private static void gBrandTypeTable_BrandTypeRowAdded(object sender, LifeMgrDataSet.BrandTypeRowChangeEvent e)
        {
            try
            {
                if (e.Row.BrandTypeName.Length == 0) return; // Ignore blank brand/type
                string sText = MasterDataChange.TableAction.BrandTypeAdded.ToString();
                LifeMgrDataSet.ProductRow drProd = GlobalDBaccess.gProductTable.FindByProductID(e.Row.ProductID);
                sText += "=" + e.Row.BrandTypeName + ", " + MasterDataChange.ChangedData.ParentName + "=" +
                         drProd.ProductName;
                Log.LogMasterDataChange(sText);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion


        #region AutoUpdate

        /// <summary>
        /// Hands the update check to AppUpdate; this form does no other work for that button.
        /// </summary>
        private void brBtnItmCheckForUpdates_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppUpdate.ShowCheckForUpdate();
        }

        #endregion

        #region Video Tutorials

        private void brBtnItmVideoTutorials_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenHtml_MainMenuVideoTutorials();
        }

        /// <summary>
        /// Builds the tutorial menu path by joining the app path, the video folder and the menu
        /// file with plain string concatenation, so each part must carry its own separators. If the
        /// file is missing, the method warns and returns without starting anything.
        /// </summary>
        private static void OpenHtml_MainMenuVideoTutorials()
        {
            string sFileName = Global.FullAppPath + Videos.TutorialVideoPath + Videos.TutorialMenuFile;
            if (!File.Exists(sFileName))
            {
                XtraMessageBox.Show(
                    "Could not find menu file!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Hands the file path to Process.Start.
            Process.Start(sFileName);
        }

        #endregion

        /// <summary>
        /// Shows the seller picker with the sellers already on the list filtered out. On OK it adds
        /// the link through ListMgr.AddSeller and adds a tree node only when a row comes back. The
        /// using block disposes the dialog on every path.
        /// </summary>
        private void brBtnItmAddSellerToList_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (FmSelectSeller frmSel = new FmSelectSeller())
                {
                    // Collects the seller nodes from the root down, and their tag IDs become the
                    // dialog's FilterIDs, so a seller already on the list cannot be picked twice.
                    TreeListNode[] tlnSellersOnList = CurrentTreeList.Find_TreeNodes(CurrentTreeList.GetRootNode(), -1,
                                                                                    NodeTag.NodeType.SellerRegularNode);
                    foreach (TreeListNode treeListNode in tlnSellersOnList)
                        frmSel.FilterIDs.Add(((TreeList_NodeTag) treeListNode.Tag).ID);
                    if (frmSel.ShowDialog() == DialogResult.OK)
                    {
                        // A null result means no row was added, and the tree is left unchanged.
                        LifeMgrDataSet.SellerRow dr = ListMgr.AddSeller(mCurrentlyViewedListID, frmSel.SellerID);
                        if (dr != null)
                            CurrentTreeList.Add_TreeListView_SpecialSeller(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Removes the seller at or above the focused node from the current list, but only when no
        /// shopping-item nodes are found under the focused node. The database link row is deleted
        /// when it exists, and the tree node is removed either way.
        /// </summary>
        private void brBtnItmRemoveSellerFromList_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                TreeListNode[] tlnItems = CurrentTreeList.Find_TreeNodes(CurrentTreeList.FocusedNode, -1,
                                                                        NodeTag.NodeType.ShoppingItem);
                // Any shopping item found blocks the removal, and the method returns after the
                // warning without touching the database or the tree.
                if (tlnItems.Length > 0)
                {
                    XtraMessageBox.Show("You must first delete, purchase, or move the items that use this seller",
                                        "First remove items", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                TreeListNode tlnSell = CurrentTreeList.GetParentSellerNode(CurrentTreeList.FocusedNode);
                // The seller node's tag supplies the seller ID that, together with the viewed list
                // ID, finds the link row.
                NodeTag nt = (NodeTag) tlnSell.Tag;
                LifeMgrDataSet.ListSellerRow drListSeller = GlobalDBaccess.gListSellerTable.FindByListIDSellerID(mCurrentlyViewedListID,
                                                                                                  nt.ID);
                if (drListSeller != null) // If user thinks he's adding seller, did not add, and tries to remove, we don't care.
                {
                    drListSeller.Delete();
                    // Update sends the row marked by Delete to the database; without this call the
                    // removal would exist only in the in-memory table.
                    GlobalDBaccess.gListSellerTableAdapter.Update(drListSeller);
                }
                // Runs even when no link row was found, so a seller node with no database link can
                // still be cleared from the tree.
                CurrentTreeList.Remove_SellerNode_TreeNode(tlnSell);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }


        /// <summary>
        /// Turns off the ribbon's right-click customization menu every time it would open.
        /// </summary>
        private void rbnCtrlMainForm_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }

        /// <summary>
        /// Writes the checkbox state into the viewed list's Recurring column and saves it through
        /// EndEdit_UpdateDB. It then recalculates the context-menu state for the focused node and
        /// the data of all checked items. The row is saved first, so any recalculation that reads
        /// Recurring sees the new value.
        /// </summary>
        private void brChkItmRecurringList_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            try
            {
                LifeMgrDataSet.ListRow drList = GlobalDBaccess.gShoppingListTable.FindByListID(mCurrentlyViewedListID);
                drList.BeginEdit();
                drList.Recurring = brChkItmRecurringList.Checked;
                drList.EndEdit_UpdateDB();
                // Recomputes the popup menu for the focused node after the list row is saved.
                PopupMenuListTLV_Calc_Contents(CurrentTreeList.FocusedNode);
                // Also update data for any checked items
                var bChanges = CurrentTreeList.TLV_CheckedItemsManager.ReCalculate_AllCheckedNodes();
                // The change result from the recalculation is passed on, so listeners are told
                // whether the checked items changed.
                CurrentTreeList.TLV_CheckedItemsManager.FireItemsCheckedChanged(bChanges);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// For a recurring list, return-to-seller is disabled with a hint, and the cancel button's
        /// caption becomes "Delete from recurring list". For other lists the button is enabled
        /// again, the hint is cleared and the caption goes back to "Cancel Getting". Both branches
        /// set every property, so calling this again after a toggle leaves no earlier state behind.
        /// </summary>
        private void PopupMenuListTLV_Calc_ForRecurringList()
        {
            // Hide and show certain buttons
            string sCaption = "Cancel Getting";
            if (CurrentList.Recurring)
            {
                brBtnItmReturnToSellerCtx.Enabled = false;
                brBtnItmReturnToSellerCtx.Hint = "This feature does not apply to recurring lists";
                sCaption = "Delete from recurring list";
            }
            else
            {
                brBtnItmReturnToSellerCtx.Enabled = true;
                brBtnItmReturnToSellerCtx.Hint = string.Empty;
            }
            brBtnItmCancelGettingChecked.Caption = sCaption;
        }
    }
}
