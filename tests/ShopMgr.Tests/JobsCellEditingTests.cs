/*
 * Drives in-place editing of a shopping item's tree cells on a live main window. Each test seeds
 * the database through JobData, opens the main form, and focuses a node and column of the inner
 * DevExpress TreeList. It then opens or triggers an editor and reads the stored value back with a
 * SQL query. Protected input handlers are reached by reflection, and LifeMgrDatabase.Pump follows
 * them before any assertion. Dialog answers are registered with LifeMgrDatabase.Answer ahead of
 * the click or step that shows the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ShopMgr.Custom_Controls;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>Quick-add in the tree, editing an item's cells in place, "Copy to..." through the list popup.</summary>
    public class JobsCellEditingTests
    {
        [Fact]
        public void EditingTheQuantityCellSavesTheNewQuantity()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), mForm =>
            {
                // The Qty column is hidden at a first start: a click on its struck label shows it.
                Control label = LifeMgrDatabase.Field<Control>(mForm, "lblShowHideQtyColumn");
                // OnMouseClick is protected on Control, so it is found by reflection with
                // NonPublic binding and called on the label as a real left click at (2, 2) would
                // be.
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(label, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                // TreeListView is the DevExpress TreeList held inside the form's current
                // UcTreeListView; focus and editors are set on it, not on the wrapper.
                TreeList tree = LifeMgrDatabase.Field<TreeList>(mForm.CurrentTreeList, "TreeListView");
                // Assert.Single fails unless the seed produced exactly one item node, and it
                // returns that node so it can be focused.
                tree.FocusedNode = Assert.Single(JobData.ItemNodes(mForm));
                tree.FocusedColumn = mForm.CurrentTreeList.tlcQuantityColumn;

                // ShowEditor opens the in-place editor for the node and column focused just above,
                // so both must be set first or ActiveEditor is not the Qty editor.
                tree.ShowEditor();
                tree.ActiveEditor.Text = "3";
                // Enter goes through the editor's protected OnKeyDown, so the tree's own key
                // handling closes and posts the editor, as a typed Enter does.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree.ActiveEditor, new object[] { new KeyEventArgs(Keys.Enter) });
                LifeMgrDatabase.Pump();

                // A null ActiveEditor shows that Enter closed the editor rather than leaving the
                // edit open.
                Assert.Null(tree.ActiveEditor);

                // Count returns the query's single value as a number, so selecting Quantity of the
                // only item row gives the saved value 3.
                Assert.Equal(3, JobData.Count("SELECT Quantity FROM ShoppingItem"));
            });
        }

        [Fact]
        public void PickingAnotherSellerInTheSellerCellStoresNoOldSellerPriceForIt()
        {
            // Seller 1 has a price for the item; the picked seller has none.
            string oldSellerPrice = "INSERT INTO SellerBrandTypeUnit (SellerID, BrandTypeID, UnitID, Price, QuantityDefault, SellerBrandTypeUnitNote, Deleted, Favorite) VALUES (1, 2, 1, 3, N'', N'', 0, 0); ";
            // The seed statements are joined into one string, each ending in a semicolon, so they
            // run in order before the form opens.
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 1) + oldSellerPrice, mForm =>
            {
                // Rows without seller levels ("Columns and levels ..."), and the Seller column shown.
                LifeMgrDatabase.Answer<TreeList_ColumnNodeSettings>(fm =>
                {
                    // The radio group's index is set to the LIST value cast from the enum, and
                    // then Done closes the dialog.
                    LifeMgrDatabase.Field<RadioGroup>(fm, "rdgVisibleRowTypes").SelectedIndex = (int)UcTreeListView.TreeNodeColumn_States.LIST;
                    LifeMgrDatabase.Field<SimpleButton>(fm, "sBtnDone").PerformClick();
                });
                // This click opens TreeList_ColumnNodeSettings, which the handler above answers.
                LifeMgrDatabase.Click(mForm, "brBtnItmSellerDeptAisle");
                mForm.CurrentTreeList.tlcSellerColumn.Visible = true;
                TreeList tree = LifeMgrDatabase.Field<TreeList>(mForm.CurrentTreeList, "TreeListView");
                tree.FocusedNode = Assert.Single(JobData.ItemNodes(mForm));
                tree.FocusedColumn = mForm.CurrentTreeList.tlcSellerColumn;

                tree.ShowEditor();
                // IsType fails unless the Seller cell's editor is the seller popup, and it returns
                // the editor typed so that its Properties can be reached.
                User_Controls.SelectSellerPopUpEditor popup = Assert.IsType<User_Controls.SelectSellerPopUpEditor>(tree.ActiveEditor);
                popup.ShowPopup();
                UcCustomBaseEditor sellers = popup.Properties.EditorControls;
                // The seller list exists once the popup is shown; seller ID 2 is selected in its
                // binding source, and Select commits it to the cell.
                sellers.BindingSource.SelectedObjectID = 2;
                sellers.sBtnSelect.PerformClick();
                LifeMgrDatabase.Pump();

                Assert.Equal(2, JobData.Count("SELECT SellerID FROM ShoppingItem"));
                // Zero rows for seller 2 means that the old seller's price was not carried over to
                // the new seller for this brand/type and unit.
                Assert.Equal(0, JobData.Count("SELECT COUNT(*) FROM SellerBrandTypeUnit WHERE SellerID = 2"));
            });
        }

        [Fact]
        public void QuickAddOpensTheBrandTypePopupOnTheAddedItemAndSavesThePick()
        {
            // The assertions below expect this Fuji row to get BrandTypeID 3 under product 2.
            string fuji = "INSERT INTO BrandType (BrandTypeName, ProductID, BrandTypeNotes, BrandID, MfgID, Deleted) VALUES (N'Fuji', 2, N'', 0, 0, 0); ";
            JobData.WithMainForm(JobData.Apples + fuji, mForm =>
            {
                // Answers the Add Items dialog: product 2 is selected and Done closes the dialog,
                // which leads to the quick-added item in the tree.
                LifeMgrDatabase.Answer<FmAddShoppingItems>(fm =>
                {
                    UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                    controls.BindingSource.SelectedObjectID = 2;
                    controls.sBtnSelect.PerformClick();
                    JobData.Press(fm, "mSbtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmAddShoppingItemCtx");

                TreeList tree = LifeMgrDatabase.Field<TreeList>(mForm.CurrentTreeList, "TreeListView");
                // Right after the add, the tree already holds an active brand/type popup editor on
                // the new item, and that popup is open.
                CustomBrandTypePopUpEditor popup = Assert.IsType<CustomBrandTypePopUpEditor>(tree.ActiveEditor);
                Assert.True(popup.IsPopupOpen);
                UcCustomBaseEditor brandTypes = popup.Properties.EditorControls;
                // Picking brand/type 3 and pressing Select must close the editor and store the
                // pick on the item.
                brandTypes.BindingSource.SelectedObjectID = 3;
                brandTypes.sBtnSelect.PerformClick();
                LifeMgrDatabase.Pump();

                Assert.Null(tree.ActiveEditor);
                // The focused node's tree text becomes brand/type, a slash, then the product, so
                // the node was refreshed with the pick.
                Assert.Equal("Fuji / Apples", tree.FocusedNode.GetDisplayText(mForm.CurrentTreeList.tlcTreeNodeColumn));
                Assert.Equal(3, JobData.Count("SELECT BrandTypeID FROM ShoppingItem"));
            });
        }

        [Fact]
        public void CopyToOtherPicksTheListInTheImmediatePopupAndCopiesTheCheckedItems()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), mForm =>
            {
                // The single item is checked first, since Copy to acts on the checked items.
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));
                // Set inside the dialog handler while the dialog is open, and asserted only after
                // the click returns.
                bool opened = false;
                LifeMgrDatabase.Answer<FmCopyMoveToList>(fm =>
                {
                    // Under Xvfb without a window manager the dialog is never activated, and its Activated
                    // handler opens the popup: the activation is raised as a window manager would.
                    typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { EventArgs.Empty });
                    CustomXtraEditor.CustomListPopUpEditor lists = LifeMgrDatabase.Field<CustomXtraEditor.CustomListPopUpEditor>(fm, "cstmPupeList");
                    opened = lists.IsPopupOpen;
                    // List 2 is chosen in the popup and Select fills the dialog before sBtnChange
                    // runs the copy.
                    lists.Properties.EditorControls.BindingSource.SelectedObjectID = 2;
                    lists.Properties.EditorControls.sBtnSelect.PerformClick();
                    JobData.Press(fm, "sBtnChange");
                });

                // ClickIn reaches brBtnItmCopyToOther through the ppMnCopyItemsToListChecked popup
                // menu.
                JobData.ClickIn(mForm, "ppMnCopyItemsToListChecked", "brBtnItmCopyToOther");

                Assert.True(opened);
                // The first item stays on list 1, while list 2 gets a copy with the same
                // brand/type.
                Assert.Equal(1, JobData.Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 1"));
                Assert.Equal(1, JobData.Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 2 AND BrandTypeID = 2"));
            });
        }
    }
}
