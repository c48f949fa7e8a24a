/*
 * Drives the ShopMgr main window through its ribbon buttons and dialogs on a seeded database,
 * using JobData.WithMainForm with seed SQL and a callback. Each dialog is handled by a handler
 * registered with LifeMgrDatabase.Answer before the click that opens it, because the handler runs
 * while that click is still in progress. The handler fills fields and presses buttons, and the
 * test then checks the database through Count. InOrganizer wraps the Organizer window: it catches
 * a failure inside the handler, always closes the window and rethrows once the click has returned.
 * Raise calls Control's protected On* methods to simulate a click or a key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Custom_Controls;
using ShopMgr.DB;
using ShopMgr.Organizer;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>New brand/type, product, unit and department, and the Organizer.</summary>
    public class JobsCatalogOrganizerTests
    {
        /// <summary>
        /// Returns the query's single value as an int, so it is also used to read an ID, not only a
        /// count.
        /// </summary>
        private static int Count(string pSql, params object[] pValues)
        {
            return JobData.Count(pSql, pValues);
        }

        /// <summary>
        /// Opens the Organizer from the main window's ribbon, runs pInOrganizer in it and closes it with
        /// Close. Its tree: UcTreeListOrganizer "mTLV_DataOrganizer".
        /// </summary>
        private static void InOrganizer(MainForm pForm, Action<FmOrganizer, UcTreeListOrganizer> pInOrganizer)
        {
            // opened shows that the handler ran at all. failure carries an exception from inside
            // the dialog out to the test.
            bool opened = false;
            Exception failure = null;
            LifeMgrDatabase.Answer<FmOrganizer>(fm =>
            {
                opened = true;
                // The catch keeps the Close button pressed even after a failed assert, so the
                // modal window closes and the ribbon click returns.
                try { pInOrganizer(fm, LifeMgrDatabase.Field<UcTreeListOrganizer>(fm, "mTLV_DataOrganizer")); }
                catch (Exception ex) { failure = ex; }
                finally { LifeMgrDatabase.Click(fm, "barBtnItemClose"); }
            });
            LifeMgrDatabase.Click(pForm, "brBtnOrganizeData");
            Assert.True(opened);
            // Rethrows with the original stack trace, so the report points at the failing assert
            // inside the Organizer.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void NewBrandTypeIsSavedUnderThePickedProduct()
        {
            // The Apples seed: product 2 "Apples" in department 2 "Produce", as the later asserts
            // show.
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                LifeMgrDatabase.Answer<FmNewBrandType>(fm =>
                {
                    JobData.Type(fm, "txteBrandTypeName", "Braeburn");
                    CustomProductPopUpEditor product = LifeMgrDatabase.Field<CustomProductPopUpEditor>(fm, "mCstmPupeProduct");
                    product.ShowPopup();
                    UcCustomBaseEditor picker = LifeMgrDatabase.Field<UcCustomBaseEditor>(product.Properties, "mEditorControls");
                    // Selects product 2 by ID. The select button then closes the popup with that
                    // choice.
                    picker.BindingSource.SelectedObjectID = 2;
                    picker.sBtnSelect.PerformClick();
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewBrandType");

                // Count here reads the ProductID, which must be the picked product 2.
                Assert.Equal(2, Count("SELECT ProductID FROM BrandType WHERE BrandTypeName = @p0", "Braeburn"));
            });
        }

        [Fact]
        public void NewProductIsSavedInThePickedDepartmentAndReachesTheProductView()
        {
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                LifeMgrDatabase.Answer<FmEditProduct>(fm =>
                {
                    UcProductInfo info = LifeMgrDatabase.Field<UcProductInfo>(fm, "ucPrdInfNewProduct");
                    info.txteProductName.Text = "Pears";
                    // Sets department 2 directly on the editor's binding source, without opening
                    // its popup.
                    info.CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = 2;
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewProduct");

                Assert.Equal(2, Count("SELECT DepartmentID FROM Product WHERE ProductName = @p0", "Pears"));
                // The product view in memory is refreshed after the save and joins the department
                // name "Produce".
                Assert.Contains(GlobalDBaccess.gProductViewTable.Cast<LifeMgrDataSet.ProductViewRow>(), p => p.ProductName == "Pears" && p.DepartmentName == "Produce");
            });
        }

        [Fact]
        public void NewProductNamedLikeAProductOfThePickedDepartmentIsRefusedWithAMessage()
        {
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                List<string> shown = new List<string>();
                LifeMgrDatabase.Answer<FmEditProduct>(fm =>
                {
                    UcProductInfo info = LifeMgrDatabase.Field<UcProductInfo>(fm, "ucPrdInfNewProduct");
                    info.txteProductName.Text = "Apples";
                    info.CstmPupeDepartment.Properties.BindingSource.SelectedObjectID = 2;
                    // Collects the text of each message box and answers it with OK until the scope
                    // is disposed.
                    using (LifeMgrDatabase.CloseMessageBoxes(shown, DialogResult.OK))
                        JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewProduct");

                // Exactly one message is shown, and the database still has a single "Apples".
                Assert.Equal(new[] { "Another Product already has this name." }, shown);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Product WHERE ProductName = @p0", "Apples"));
            });
        }

        [Fact]
        public void NewUnitIsSavedUnderTheNameTyped()
        {
            // null adds no seed rows, so only the shipped data is present.
            JobData.WithMainForm(null, mForm =>
            {
                LifeMgrDatabase.Answer<FmNewUnit>(fm =>
                {
                    JobData.Type(fm, "txteUnitName", "dozen");
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewUnit");

                // Deleted = 0 ensures the match is a live unit.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Units WHERE UnitName = @p0 AND Deleted = 0", "dozen"));
            });
        }

        /// <summary>Raises a control's event as the user's left click or key does.</summary>
        private static void Raise(Control pControl, string pOnEvent, EventArgs pArgs)
        {
            // The On* methods are protected, so they are called by reflection. Pump then processes
            // queued messages, so the follow-up work of the handlers is done before the asserts.
            typeof(Control).GetMethod(pOnEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pControl, new object[] { pArgs });
            LifeMgrDatabase.Pump();
        }

        [Fact]
        public void NewTagTypedInTheTagCellIsSavedAndGivenToTheItem()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), mForm =>
            {
                // Show the Tag column (hidden at a first start), then open the item's Tag cell.
                Raise(LifeMgrDatabase.Field<Control>(mForm, "lblShowHideTagColumn"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                TreeList tree = LifeMgrDatabase.Field<TreeList>(mForm.CurrentTreeList, "TreeListView");
                tree.FocusedNode = Assert.Single(JobData.ItemNodes(mForm));
                tree.FocusedColumn = mForm.CurrentTreeList.tlcTagColumn;
                // Opens the in-place editor of the focused item's Tag cell, which is a popup
                // container.
                tree.ShowEditor();
                PopupContainerEdit cell = Assert.IsAssignableFrom<PopupContainerEdit>(tree.ActiveEditor);
                cell.ShowPopup();
                UcCustomBaseEditor picker = LifeMgrDatabase.Field<UcCustomBaseEditor>(cell.Properties, "mEditorControls");

                picker.txteFilter.Text = "Organic";
                // Return in the filter box with a name that no tag has creates that tag and gives
                // it to the item.
                Raise(picker.txteFilter, "OnKeyDown", new KeyEventArgs(Keys.Return));

                int tagID = Count("SELECT TagID FROM ShoppingItemTag WHERE TagName = @p0", "Organic");
                Assert.NotEqual(0, tagID);
                // Only one item exists, so its TagID must be the new tag's ID.
                Assert.Equal(tagID, Count("SELECT TagID FROM ShoppingItem"));
            });
        }

        [Fact]
        public void OrganizerNewDepartmentGoesUnderTheFocusedDepartment()
        {
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                InOrganizer(mForm, (organizer, tree) =>
                {
                    // Focuses department 2, so the new department is created as its child.
                    tree.FocusedNode = Assert.IsAssignableFrom<TreeListNode>(tree.Find_DepartmentTreeNode(2));
                    // Accepts the department dialog that the add button opens, with its values as
                    // given.
                    LifeMgrDatabase.Answer<FmSelectDepartment>(fm => JobData.Press(fm, "sBtnDone"));
                    LifeMgrDatabase.Click(organizer, "brBtnItmAddNewDepartment");
                    // The highest new ID under department 2 is the department just added, and the
                    // tree must show it.
                    int deptID = Count("SELECT MAX(DeptID) FROM Department WHERE ParentDepartmentID = 2");
                    Assert.NotNull(tree.Find_DepartmentTreeNode(deptID));
                });

                // After the Organizer closes there is exactly one child of department 2. The
                // condition DeptID <> 2 leaves out a row that is its own parent.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Department WHERE ParentDepartmentID = 2 AND DeptID <> 2"));
            });
        }

        [Fact]
        public void OrganizerShowsTheShippedDepartmentsAndItsHelpShowsTheHelpText()
        {
            JobData.WithMainForm(null, mForm =>
            {
                InOrganizer(mForm, (organizer, tree) =>
                {
                    // Departments 1 to 6 are the shipped rows and are all present in the tree.
                    Assert.All(Enumerable.Range(1, 6), id => Assert.NotNull(tree.Find_DepartmentTreeNode(id)));
                    LifeMgrDatabase.Click(organizer, "brBtnItmHelp");
                    // The help dialog is still open after the click returns, so it is closed by
                    // the test.
                    Form help = Assert.Single(Application.OpenForms.OfType<FmHelpDialog>());
                    Assert.Contains("Add New Department", LifeMgrDatabase.Field<RichTextBox>(help, "rtb").Text);
                    help.Close();
                });
            });
        }

        [Fact]
        public void OrganizerConvertsAProductIntoABrandTypeOfThePickedProduct()
        {
            // Adds "Pears" as product 3 in department 2, with notes "ripe" that must carry over to
            // the brand/type.
            const string pears = "INSERT INTO Product (ProductName, Description, ProductNotes, DepartmentID, ResearchNeeded, AlternateName1, AlternateName2, AlternateName3, PicturePath, SeasonalNotes, SeasonalEmailMe, SeasonalAutoAddItem, ResearchNotes, Deleted, PriceNotes) " +
                "VALUES (N'Pears', N'', N'ripe', 2, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''); ";
            JobData.WithMainForm(JobData.Apples + pears, mForm =>
            {
                InOrganizer(mForm, (organizer, tree) =>
                {
                    tree.FocusedNode = Assert.IsAssignableFrom<TreeListNode>(tree.Find_ProductTreeNode(3));
                    LifeMgrDatabase.Answer<FmSelectProductForBrandType>(fm =>
                    {
                        UcCustomBaseEditor picker = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                        picker.BindingSource.SelectedObjectID = 2;
                        picker.sBtnSelect.PerformClick();
                    });
                    // The bar button is clicked through its non-public PerformClick overload that
                    // takes a BarItemLink, here passed as null.
                    tree.brBtnItmConvertToBrandType.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                        .Invoke(tree.brBtnItmConvertToBrandType, new object[] { null });
                    LifeMgrDatabase.Pump();
                    // The converted product's node is removed from the tree.
                    Assert.Null(tree.Find_ProductTreeNode(3));
                });

                // The new brand/type sits under the picked product 2 and keeps the product's
                // notes. The old product 3 is soft-deleted.
                Assert.Equal(2, Count("SELECT ProductID FROM BrandType WHERE BrandTypeName = N'Pears' AND BrandTypeNotes = N'ripe'"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Product WHERE ProductID = 3 AND Deleted = 1"));
            });
        }

        [Fact]
        public void OrganizerDeleteRemovesTheFocusedProductAfterTheUserSaysYes()
        {
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                List<string> asked = new List<string>();
                InOrganizer(mForm, (organizer, tree) =>
                {
                    tree.FocusedNode = Assert.IsAssignableFrom<TreeListNode>(tree.Find_ProductTreeNode(2));
                    // Answers Yes to the confirmation and records its text for the assert after
                    // the Organizer closes.
                    using (LifeMgrDatabase.CloseMessageBoxes(asked, DialogResult.Yes))
                        LifeMgrDatabase.Click(organizer, "brBtnItmDelete");
                    Assert.Null(tree.Find_ProductTreeNode(2));
                });

                // The confirmation starts with "Delete" and names the product.
                Assert.Contains(asked, t => t.StartsWith("Delete") && t.Contains("Apples"));
                Assert.Equal(0, Count("SELECT COUNT(*) FROM Product WHERE ProductID = 2 AND Deleted = 0"));
                // The product view in memory no longer has a live row for product 2.
                Assert.DoesNotContain(GlobalDBaccess.gProductViewTable.Cast<LifeMgrDataSet.ProductViewRow>(), p => p.ProductID == 2 && !p.Deleted);
            });
        }

        [Fact]
        public void OrganizerDeleteKeepsTheProductWhenTheUserSaysNo()
        {
            JobData.WithMainForm(JobData.Apples, mForm =>
            {
                InOrganizer(mForm, (organizer, tree) =>
                {
                    tree.FocusedNode = Assert.IsAssignableFrom<TreeListNode>(tree.Find_ProductTreeNode(2));
                    // Answers No. The texts are not checked here.
                    using (LifeMgrDatabase.CloseMessageBoxes(new List<string>(), DialogResult.No))
                        LifeMgrDatabase.Click(organizer, "brBtnItmDelete");
                    Assert.NotNull(tree.Find_ProductTreeNode(2));
                });

                // Product 2 is still live in the database.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM Product WHERE ProductID = 2 AND Deleted = 0"));
            });
        }
    }
}
