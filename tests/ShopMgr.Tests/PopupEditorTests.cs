/*
 * Drives the department and brand/type pick-list popups through the forms that host them, each
 * test inside LifeMgrDatabase.WithMainForm on a fresh restore with Data run first. A test opens a
 * popup, sets its filter box and pumps messages (Type), then reads the filtered list back as
 * trimmed texts (Listed) and checks the editor's text, its binding source and the database row.
 * ProductPane must run before the department popup is read, since focusing the item node is what
 * loads Apples into the pane. Rename changes a department through the shared DataSet table, so the
 * change reaches the popup from outside it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;
using ShopMgr.DB;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>
    /// The pick-list popups inside the forms that hold them: the department popup of the main
    /// window's product pane and the brand/type popup of FmSelectBrandType, on the restored LifeMgr database.
    /// </summary>
    public class PopupEditorTests
    {
        /// <summary>
        /// The shipped departments "Produce" (2) and "Dairy" (3, here also called "Milk"); product "Apples" (2) in Produce with
        /// brand/type "Gala" (2); product "Pears" (3) with brand/type "Green" (3); one Apples item on list 1.
        /// </summary>
        internal const string Data =
            "UPDATE Department SET AlternateName1 = N'Milk' WHERE DeptID = 3; " +
            "INSERT INTO Product (ProductName, Description, ProductNotes, DepartmentID, ResearchNeeded, AlternateName1, AlternateName2, AlternateName3, PicturePath, SeasonalNotes, SeasonalEmailMe, SeasonalAutoAddItem, ResearchNotes, Deleted, PriceNotes) " +
            "VALUES (N'Apples', N'', N'', 2, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''), (N'Pears', N'', N'', 2, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''); " +
            "INSERT INTO BrandType (BrandTypeName, ProductID, BrandTypeNotes, BrandID, MfgID, Deleted) VALUES (N'Gala', 2, N'', 0, 0, 0), (N'Green', 3, N'', 0, 0, 0); " +
            "INSERT INTO ShoppingItem (BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip) " +
            "VALUES (2, 1, 1, 1, 0, 0, 0, 1, 0, 0, 1, 0, N'', 1, N''); ";

        /// <summary>The texts the popup's list shows.</summary>
        private static string[] Listed(UcCustomBaseEditor pControls)
        {
            // Each item's ToString is trimmed so the asserts compare bare names such as "Dairy".
            return pControls.lstFiltered.Items.Cast<object>().Select(o => o.ToString().Trim()).ToArray();
        }

        /// <summary>Types into the popup's filter box.</summary>
        private static void Type(UcCustomBaseEditor pControls, string pText)
        {
            // Setting Text raises the filter change, and Pump lets the queued handlers run before
            // the list is read.
            pControls.txteFilter.Text = pText;
            LifeMgrDatabase.Pump();
        }

        /// <summary>The product pane of the main window showing the item's product (the item node focused).</summary>
        private static UcProductInfo ProductPane(MainForm form)
        {
            // With Data there is one shopping item, so [0] is the Apples item on list 1; focusing
            // it makes the product pane show product 2.
            form.CurrentTreeList.FocusedNode = form.CurrentTreeList.Find_TreeNodes(form.CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM)[0];
            LifeMgrDatabase.Pump();
            // The pane is a non-public field of MainForm, read by name through reflection.
            return LifeMgrDatabase.Field<UcProductInfo>(form, "mUcProductInfoMainFormPane");
        }

        [Fact]
        public void TypingFiltersTheDepartmentsAndSelectSavesTheChosenDepartmentAsTheProducts()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                CustomDepartmentPopUpEditor popup = ProductPane(form).CstmPupeDepartment;
                // Apples was inserted with DepartmentID 2, so the popup starts on Produce.
                Assert.Equal("Produce", popup.Text);
                popup.ShowPopup();
                UcCustomBaseEditor controls = popup.Properties.EditorControls;

                // The test expects a case-insensitive match on the name: "dai" leaves only Dairy.
                Type(controls, "dai");
                Assert.Equal(new[] { "Dairy" }, Listed(controls));
                // "MILK" matches only Dairy's AlternateName1 "Milk", so alternate names are
                // searched too, also ignoring case.
                Type(controls, "MILK");
                Assert.Equal(new[] { "Dairy" }, Listed(controls));
                // An empty filter brings the whole department list back.
                Type(controls, "");
                Assert.Contains("Produce", Listed(controls));
                Assert.Contains("Dairy", Listed(controls));

                // With only Dairy listed, Select picks it.
                Type(controls, "dairy");
                controls.sBtnSelect.PerformClick();
                LifeMgrDatabase.Pump();

                // Select must close the popup, show the name, set the binding source's ID to 3 and
                // save DepartmentID 3 to product 2.
                Assert.False(popup.IsPopupOpen);
                Assert.Equal("Dairy", popup.Text);
                Assert.Equal(3, popup.Properties.BindingSource.SelectedObjectID);
                Assert.Equal(3, Convert.ToInt32(LifeMgrDatabase.Scalar("SELECT DepartmentID FROM Product WHERE ProductID = 2")));
            });
        }

        [Fact]
        public void NewInTheBrandTypePopupAddsABrandTypeOfTheDialogsProductAndSelectReturnsIt()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                // ProductID is set before Show, so the dialog loads with Apples (2) as its
                // product.
                using (FmSelectBrandType dialog = new FmSelectBrandType { ProductID = 2 })
                {
                    dialog.Show();
                    LifeMgrDatabase.Pump();
                    // The field is declared as PopupContainerEdit, hence the cast below to reach
                    // EditorControls.
                    PopupContainerEdit popup = LifeMgrDatabase.Field<PopupContainerEdit>(dialog, "cmbeBrandType");
                    popup.ShowPopup();
                    UcCustomBaseEditor controls = ((CustomBrandTypePopUpEditor)popup).Properties.EditorControls;

                    // Only the dialog's product's brand types are offered: "Green" is of Pears.
                    Type(controls, "g");
                    Assert.Equal(new[] { "Gala" }, Listed(controls));
                    Type(controls, "Granny");
                    // No brand type of Apples matches "Granny"; this empty list is the state in
                    // which "New ..." is used.
                    Assert.Empty(Listed(controls));
                    // "New ..." is a hot-text label: a click on it.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(controls.sBtnNew, new object[] { EventArgs.Empty });
                    // Select then returns the brand type that "New ..." made from the filter text.
                    controls.sBtnSelect.PerformClick();
                    LifeMgrDatabase.Pump();

                    // The lookup by name and ProductID 2 shows the new row was saved under the
                    // dialog's product.
                    int granny = Convert.ToInt32(LifeMgrDatabase.Scalar("SELECT BrandTypeID FROM BrandType WHERE BrandTypeName = N'Granny' AND ProductID = 2"));
                    Assert.False(popup.IsPopupOpen);
                    Assert.Equal("Granny", popup.Text);
                    Assert.Equal(granny, dialog.UserBrandTypeID);
                }
            });
        }

        [Fact]
        public void ADepartmentChangedElsewhereReloadsAClosedPopupAtOnceAndAnOpenOneAtItsNextOpening()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                CustomDepartmentPopUpEditor popup = ProductPane(form).CstmPupeDepartment;
                UcCustomBaseEditor controls = popup.Properties.EditorControls;

                // The popup is closed here, so the rename must already be in its binding source.
                Rename(3, "Dairy Foods");
                Assert.Equal("Dairy Foods", popup.Properties.BindingSource.Find(3, Global.TableType.DEPARTMENT).RawDisplayText);

                popup.ShowPopup();
                LifeMgrDatabase.Pump();
                // The popup is open now, so its list keeps the old name "Produce".
                Rename(2, "Fruit");
                Assert.Contains("Produce", Listed(controls));
                // Cancelling and reopening is what reloads the list with "Fruit".
                popup.CancelPopup();
                popup.ShowPopup();
                LifeMgrDatabase.Pump();
                Assert.Contains("Fruit", Listed(controls));
                Assert.DoesNotContain("Produce", Listed(controls));
            });
        }

        /// <summary>Renames a department through the DataSet, as the Organizer's department pane saves it.</summary>
        private static void Rename(int pDeptID, string pName)
        {
            // The row comes from the shared DataSet table; EndEdit_UpdateDB returns whether the
            // save to LifeMgr succeeded, which the assert requires.
            LifeMgrDataSet.DepartmentRow row = GlobalDBaccess.gDepartmentTable.FindByDeptID(pDeptID);
            row.BeginEdit();
            row.DepartmentName = pName;
            row.DepartmentLineage = pName;
            Assert.True(row.EndEdit_UpdateDB());
            LifeMgrDatabase.Pump();
        }
    }
}
