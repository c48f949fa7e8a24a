/*
 * Runs each list and item command of the main window end to end. A test seeds the database, opens
 * MainForm through LifeMgrDatabase.WithMainForm, and registers answers for the dialogs a command
 * will show. It then clicks the ribbon or menu item and checks both database rows and the tree's
 * item nodes. WithItem gives the common setup: one item on list 1, or on a trip whose tab is made
 * visible, plus any extra SQL appended after the seed. Items are checked through JobData.Check
 * before the commands that act on checked items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>Lists and their tabs, adding, editing, checking, purchasing and returning items.</summary>
    public class JobsListsItemsTests
    {
        private static int Count(string pSql, params object[] pValues)
        {
            return JobData.Count(pSql, pValues);
        }

        /// <summary>The main window on the restored database with one "Gala" item on list 1 (and on trip 5 "Saturday", viewed, when pOnTrip).</summary>
        private static void WithItem(bool pOnTrip, string pItemChanges, Action<MainForm> pTest)
        {
            // pItemChanges is appended after the seed, so its UPDATE statements see the item just
            // inserted; an empty string leaves the seed unchanged.
            LifeMgrDatabase.WithMainForm(JobData.Apples + (pOnTrip ? JobData.Trip("Saturday", false) + JobData.Item(1, 5, 1) : JobData.Item(1, 1, 1)) + pItemChanges, form =>
            {
                // With pOnTrip, the trip's tab is made the visible tree before the test runs, so
                // the test works on the trip's item.
                if (pOnTrip) form.TabbedLists.Set_VisibleTabTreeList(5);
                // Pump runs before pTest so that the tab switch has been processed when the test
                // reads the tree.
                LifeMgrDatabase.Pump();
                pTest(form);
            });
        }

        [Fact]
        public void CreateNewListSavesTheNamedRecurringListAndOpensItsTab()
        {
            // A null seed keeps the restored database without extra rows.
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                LifeMgrDatabase.Answer<FmNewShoppingList>(fm =>
                {
                    JobData.Type(fm, "txteName", "Hardware");
                    // ChkeRecurring is public, so it is set directly rather than found through
                    // Field.
                    fm.ChkeRecurring.Checked = true;
                    JobData.Press(fm, "sBtnDone");
                });

                // Home > New > List, which takes the same path as Lists > Create new.
                LifeMgrDatabase.Click(form, "brBtnItmNewList");

                Assert.Equal(1, Count("SELECT COUNT(*) FROM List WHERE ListName = N'Hardware' AND Recurring = 1"));
                // The recurring list's tab text starts with the (R) mark, so StartsWith is used
                // instead of an exact match.
                Assert.Contains(StartTests.TabTexts(form), t => t.StartsWith("(R)Hardware"));
            });
        }

        [Fact]
        public void NewListWithATakenNameIsRefusedWithAMessage()
        {
            // The dialog's FormClosing cancels the close; Mono hides a modal form whose close was cancelled
            // and ends its loop, so the dialog does not stay open here as it does on Windows.
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                // Receives the text of each message box closed while the scope below is open.
                List<string> shown = new List<string>();
                LifeMgrDatabase.Answer<FmNewShoppingList>(fm =>
                {
                    JobData.Type(fm, "txteName", "Get Now");
                    // Only the Done press is wrapped, so the box raised by the duplicate name is
                    // closed with OK and recorded.
                    using (LifeMgrDatabase.CloseMessageBoxes(shown, DialogResult.OK))
                        JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(form, "brBtnItmNewList");

                Assert.Equal(new[] { "Another List already has this name." }, shown);
                // One list of that name remains, the seeded one, so the refused dialog added no
                // row.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM List WHERE ListName = N'Get Now'"));
            });
        }

        [Fact]
        public void ViewListShowsThePickedListInATabAndCloseListClosesIt()
        {
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                LifeMgrDatabase.Answer<FmCustomListEditor>(fm =>
                {
                    // The list picker's editor selects list 4 and Select shows it; the tab text
                    // checked below is that list's name.
                    UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                    controls.BindingSource.SelectedObjectID = 4;
                    controls.sBtnSelect.PerformClick();
                });

                LifeMgrDatabase.Click(form, "brBtnItmShowExistingList");
                Assert.Contains("Get Later", StartTests.TabTexts(form));

                // Close List is clicked while Get Later is the tab just opened.
                LifeMgrDatabase.Click(form, "brBtnItmCloseList");
                Assert.DoesNotContain("Get Later", StartTests.TabTexts(form));
                // GetTotalViewableLists no longer holding ID 4 shows that the list also left the
                // tab set's own record, not only the tab strip.
                Assert.DoesNotContain(4, form.TabbedLists.GetTotalViewableLists());
            });
        }

        [Fact]
        public void DeleteListClosesItsTabAndMarksItDeleted()
        {
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                // List 3 is shown in a tab and pumped first, so Delete List has a viewed list to
                // act on.
                form.TabbedLists.ShowList(3, true);
                LifeMgrDatabase.Pump();
                // The delete confirmation is answered by pressing Done.
                LifeMgrDatabase.Answer<FmDeleteListTrip>(fm => JobData.Press(fm, "sBtnDone"));

                LifeMgrDatabase.Click(form, "brBtnItmDeleteList");

                Assert.DoesNotContain("Get Next", StartTests.TabTexts(form));
                // The query has no Deleted filter, so after the delete no row with ID 3 may be
                // seen in List at all.
                Assert.Equal(0, Count("SELECT COUNT(*) FROM List WHERE ListID = 3"));
            });
        }

        [Fact]
        public void RecurringListCheckSavesTheListAsRecurring()
        {
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                form.TabbedLists.ShowList(2, true);
                LifeMgrDatabase.Pump();

                // The recurring check item is clicked once while list 2 is viewed; the row must
                // then hold Recurring = 1.
                LifeMgrDatabase.Click(form, "brChkItmRecurringList");

                Assert.Equal(1, Count("SELECT COUNT(*) FROM List WHERE ListID = 2 AND Recurring = 1"));
            });
        }

        [Fact]
        public void AddItemsSavesTheChosenProductsItemAndShowsItInTheList()
        {
            LifeMgrDatabase.WithMainForm(JobData.Apples, form =>
            {
                LifeMgrDatabase.Answer<FmAddShoppingItems>(fm =>
                {
                    UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                    // Product 2 is picked in the Add Items editor, and Done then adds its item to
                    // the viewed list 1.
                    controls.BindingSource.SelectedObjectID = 2;
                    controls.sBtnSelect.PerformClick();
                    JobData.Press(fm, "mSbtnDone");
                });

                LifeMgrDatabase.Click(form, "brBtnItmAddShoppingItemCtx");

                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE BrandTypeID = 2 AND ShoppingListID = 1"));
                // One item node shows that the new row reached the tree as well as the database.
                Assert.Single(JobData.ItemNodes(form));
            });
        }

        [Fact]
        public void AddItemsMakesANewProductFromTheTypedNameInThePickedGroupAndAddsItsItem()
        {
            LifeMgrDatabase.WithMainForm(null, form =>
            {
                LifeMgrDatabase.Answer<FmAddShoppingItems>(fm =>
                {
                    UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                    // The filter text becomes the name that the New button below gives the
                    // product.
                    controls.txteFilter.Text = "Oat milk";
                    // This inner answer is registered inside the Add Items handler, before New
                    // opens the product dialog from there.
                    LifeMgrDatabase.Answer<FmEditProduct>(product =>
                    {
                        // Department 3 is set through the product info control's department
                        // binding source, and Done then saves the product.
                        LifeMgrDatabase.Field<UcProductInfo>(product, "ucPrdInfNewProduct").CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = 3;
                        JobData.Press(product, "sBtnDone");
                    });
                    // New ... makes the product of the typed name and selects it; Add adds its item.
                    typeof(UcCustomBaseEditor).GetMethod("sBtnNew_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controls, new object[] { controls.sBtnNew, EventArgs.Empty });
                    controls.sBtnSelect.PerformClick();
                    JobData.Press(fm, "mSbtnDone");
                });

                LifeMgrDatabase.Click(form, "brBtnItmAddShoppingItemCtx");

                // Count returns the DepartmentID of the product found through the @p0 name
                // parameter, so 3 is the department picked above.
                Assert.Equal(3, Count("SELECT DepartmentID FROM Product WHERE ProductName = @p0", "Oat milk"));
                // The join runs from the item through its brand/type to the product, so a count of
                // one means one item of the new product exists.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem si INNER JOIN BrandType b ON b.BrandTypeID = si.BrandTypeID INNER JOIN Product p ON p.ProductID = b.ProductID WHERE p.ProductName = @p0", "Oat milk"));
                Assert.Single(JobData.ItemNodes(form));
            });
        }

        [Fact]
        public void ClickOnAnItemsCheckBoxChecksItAndEnablesTheCheckedItemActions()
        {
            WithItem(false, "", form =>
            {
                TreeListNode node = Assert.Single(JobData.ItemNodes(form));
                TreeList tree = LifeMgrDatabase.Field<TreeList>(form.CurrentTreeList, "TreeListView");
                // Expanding all makes the item's row visible, so that hit tests can reach its
                // check box.
                tree.ExpandAll();
                // Cancel Getting starts disabled while nothing is checked.
                Assert.False(LifeMgrDatabase.Field<DevExpress.XtraBars.BarItem>(form, "brBtnItmCancelGettingChecked").Enabled);

                // The mouse goes down where the tree's hit test finds the node's check box (state image).
                System.Drawing.Point box = Enumerable.Range(0, 200 * 60).Select(i => new System.Drawing.Point(i % 200, i / 200 * 8))
                    .First(p => { TreeListHitInfo hit = tree.CalcHitInfo(p); return hit.Node == node && hit.HitInfoType == HitInfoType.StateImage; });
                // The search above scans x from 0 to 199 and y in steps of 8 up to 472; for
                // example, i = 401 gives (1, 16). The first point whose hit is this node's state
                // image is pressed through the protected OnMouseDown.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, box.X, box.Y, 0) });
                LifeMgrDatabase.Pump();

                // No other code here touches the node, so the press alone must have changed its
                // state image to index 2.
                Assert.Equal(2, node.StateImageIndex);
                // Checking alone enables Cancel Getting, with no further event raised by the test.
                Assert.True(LifeMgrDatabase.Field<DevExpress.XtraBars.BarItem>(form, "brBtnItmCancelGettingChecked").Enabled);
            });
        }

        [Fact]
        public void PurchasedTodayDatesTheCheckedItemsAndTakesThemOffTheList()
        {
            WithItem(false, "", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));

                LifeMgrDatabase.Click(form, "brBtnItmPurchasedToday");

                // Only the date part is compared, so a time of day in the stored value does not
                // matter.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(LifeMgrDatabase.Scalar("SELECT PurchasedDate FROM ShoppingItem")).Date);
                // The purchased item leaves the tree.
                Assert.Empty(JobData.ItemNodes(form));
            });
        }

        [Fact]
        public void PurchasedTodayOfTwoOfThreeItemsDisablesTheCheckedItemActions()
        {
            // The department keeps its third item, so only the removed items' own change tells that nothing is checked.
            WithItem(false, JobData.Item(1, 1, 1) + JobData.Item(1, 1, 1), form =>
            {
                // The first two of the three item nodes are checked, leaving one unchecked item in
                // the same department.
                JobData.Check(JobData.ItemNodes(form).Take(2).ToArray());

                LifeMgrDatabase.Click(form, "brBtnItmPurchasedToday");

                Assert.Single(JobData.ItemNodes(form));
                // With the two checked items gone, Cancel Getting must turn off even though the
                // department node stays.
                Assert.False(LifeMgrDatabase.Field<DevExpress.XtraBars.BarItem>(form, "brBtnItmCancelGettingChecked").Enabled);
            });
        }

        [Fact]
        public void UnPurchaseClearsThePurchaseDateOfTheCheckedTripItems()
        {
            // The seed marks the trip item as purchased and deleted, so Un-Purchase has a purchase
            // date to clear.
            WithItem(true, "UPDATE ShoppingItem SET PurchasedDate = GETDATE(), Deleted = 1;", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));

                LifeMgrDatabase.Click(form, "brBtnItmUnPurchaseChecked");

                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE PurchasedDate IS NULL"));
            });
        }

        [Fact]
        public void DatePurchasedSetsTheChosenDateOnTheCheckedItems()
        {
            WithItem(true, "UPDATE ShoppingItem SET PurchasedDate = GETDATE(), Deleted = 1;", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));
                // The date dialog's picker is set directly before Done; the click below opens the
                // dialog for the checked item.
                LifeMgrDatabase.Answer<FmChangeDatePurchased>(fm =>
                {
                    fm.dteDatePurchased.DateTime = new DateTime(2026, 1, 2);
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(form, "brBtnItmDatePurchasedReturned");

                Assert.Equal(new DateTime(2026, 1, 2), Convert.ToDateTime(LifeMgrDatabase.Scalar("SELECT PurchasedDate FROM ShoppingItem")).Date);
            });
        }

        [Fact]
        public void CancelGettingRemovesTheCheckedItems()
        {
            WithItem(false, "", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));

                LifeMgrDatabase.Click(form, "brBtnItmCancelGettingChecked");

                Assert.Empty(JobData.ItemNodes(form));
                // No item row with Deleted = 0 remains after the cancel.
                Assert.Equal(0, Count("SELECT COUNT(*) FROM ShoppingItem WHERE Deleted = 0"));
            });
        }

        [Fact]
        public void ReturnToSellerIsEnabledAgainOnAnOrdinaryListAfterARecurringOne()
        {
            // The seed makes list 2 recurring, while the item stays on list 1.
            WithItem(false, "UPDATE List SET Recurring = 1 WHERE ListID = 2;", form =>
            {
                DevExpress.XtraBars.BarItem returnToSeller = LifeMgrDatabase.Field<DevExpress.XtraBars.BarItem>(form, "brBtnItmReturnToSellerCtx");
                form.TabbedLists.ShowList(2, true);
                LifeMgrDatabase.Pump();
                // While the recurring list 2 is viewed, Return to Seller is disabled.
                Assert.False(returnToSeller.Enabled);
                form.TabbedLists.Set_VisibleTabTreeList(1);
                LifeMgrDatabase.Pump();
                // Back on list 1, focusing the item must enable it again; Pump lets the focus
                // change reach the button's state.
                form.CurrentTreeList.FocusedNode = Assert.Single(JobData.ItemNodes(form));
                LifeMgrDatabase.Pump();
                Assert.True(returnToSeller.Enabled);

                LifeMgrDatabase.Click(form, "brBtnItmReturnToSellerCtx");

                // The click then flags the focused item for return.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ReturnItem = 1"));
            });
        }

        [Fact]
        public void ReturnedDatesTheCheckedReturnItems()
        {
            // The seed makes the trip item a return item, so Returned has a return item to date.
            WithItem(true, "UPDATE ShoppingItem SET ReturnItem = 1;", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));

                LifeMgrDatabase.Click(form, "brBtnItmReturnedChecked");

                Assert.Equal(DateTime.Today, Convert.ToDateTime(LifeMgrDatabase.Scalar("SELECT ReturnedDate FROM ShoppingItem")).Date);
            });
        }

        [Fact]
        public void CopyToAnotherListCopiesTheCheckedItemsThere()
        {
            WithItem(false, "", form =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(form)));
                // List 3 is shown in a second tab, so the Copy to menu gets an entry for it.
                form.TabbedLists.ShowList(3, false);
                LifeMgrDatabase.Answer<FmCopyMoveToList>(fm => JobData.Press(fm, "sBtnChange"));
                // "Copy to" holds an item for each other list shown in a tab; the one of list 3 is clicked.
                DevExpress.XtraBars.PopupMenu menu = LifeMgrDatabase.Field<DevExpress.XtraBars.PopupMenu>(form, "ppMnCopyItemsToListChecked");
                // The as cast with ?. skips links whose item is not a CustomBarButtonItem, and
                // IDkey 3 picks the entry for list 3.
                DevExpress.XtraBars.BarItemLink link = menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().First(l => (l.Item as CustomBarButtonItem)?.IDkey == 3);
                // The non-public PerformClick overload that takes a BarItemLink is chosen by its
                // parameter types and called with that link, as a menu click would be.
                link.Item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DevExpress.XtraBars.BarItemLink) }, null)
                    .Invoke(link.Item, new object[] { link });
                LifeMgrDatabase.Pump();

                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 3 AND BrandTypeID = 2"));
                // The item on list 1 remains after the copy.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 1"));
            });
        }
    }
}
