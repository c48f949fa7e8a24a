/*
 * Tests the typed LifeMgrDataSet, the shared TableAdapters and tables on GlobalDBaccess, and the
 * stored procedures, against a LifeMgr database restored before every test. Each test fills the
 * global tables it needs and changes rows through the helpers that save at once (the _UpdateDB
 * methods and the procedures on gQueriesTableAdapter). It then fills again from the database, so
 * its asserts read what was stored rather than what stayed in memory. The global tables are
 * static, so a test fills them before use instead of relying on an earlier test. AddAisle saves a
 * new aisle, while NewDepartment only builds a row for the caller to save.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ShopMgr.DB;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>
    /// The typed DataSet, its TableAdapters and the stored procedures on the restored LifeMgr database:
    /// loading, the per-row saves, the procedures' outputs and the unique-key errors.
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Restores LifeMgr before a test method is compiled: Mono runs GlobalDBaccess's initialisers (the
        /// adapters that read the connection setting in their constructors) when a method naming it is compiled.
        /// Then the key column names that the Find methods use, as MainForm_Load does first.
        /// </summary>
        public DataLayerTests()
        {
            LifeMgrDatabase.Restore();
            Strings.InitDBfieldNames();
        }

        [Fact]
        public void GlobalAdaptersFillEveryTableOfFetchAllDataTablesWithTheSeedRows()
        {
            // The fills of MainForm.Fetch_All_DataTables, in its order (it logs and swallows a failure).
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

            // Seed data: seller 0 is "Default" and seller 1 exists as well.
            Assert.Equal("Default", GlobalDBaccess.gSellerTable.FindBySellerID(0).SellerName);
            Assert.NotNull(GlobalDBaccess.gSellerTable.FindBySellerID(1));
            // Department 1 names itself as its parent, so the root of the department tree points
            // to itself.
            Assert.Equal(1, GlobalDBaccess.gDepartmentTable.FindByDeptID(1).ParentDepartmentID);
            Assert.Equal(1, GlobalDBaccess.gProductTable.FindByProductID(1).DepartmentID);
            // The product view joins the product's department, so product 1 in department 1 shows
            // the department name "Shopping".
            Assert.Equal("Shopping", GlobalDBaccess.gProductViewTable.FindByProductID(1).DepartmentName);
            Assert.Equal(1, GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(1).ProductID);
            Assert.NotNull(GlobalDBaccess.gUnitsTable.FindByUnitID(1));
            Assert.NotNull(GlobalDBaccess.gShoppingItemTagTable.FindByTagID(1));
            // Select with an empty filter and the sort "ListID" returns every list in ID order:
            // the four seed lists.
            Assert.Equal(new[] { "<None>", "Get Now", "Get Next", "Get Later" },
                GlobalDBaccess.gShoppingListTable.Select("", "ListID").Select(r => ((LifeMgrDataSet.ListRow)r).ListName));
        }

        [Fact]
        public void ListAddedEditedAndCompletedComesBackOnTheNextFill()
        {
            LifeMgrDataSet.ListDataTable lists = GlobalDBaccess.gShoppingListTable;
            GlobalDBaccess.gListTableAdapter.Fill(lists);
            // The row starts with default values. Get_Unique_NewName supplies a name no other list
            // has.
            LifeMgrDataSet.ListRow list = lists.NewListRowInitialize();
            list.ListName = lists.Get_Unique_NewName();
            // After the save the row holds the identity the database assigned, which lies above
            // the four seed lists.
            Assert.True(lists.AddListRow_UpdateDB(list));
            int listID = list.ListID;
            Assert.True(listID > 4);
            list.BeginEdit();
            list.ListNotes = "weekly";
            list.Recurring = true;
            Assert.True(list.EndEdit_UpdateDB());
            // Completing a list is a soft delete. The row stays, with Deleted set and a date, and
            // its name gets "(Completed)" appended: "New List" becomes "New List(Completed)", as
            // the assert below shows.
            Assert.True(lists.Delete_ShopMgrRecord_UpdateDB(list));

            // Filling again replaces the in-memory rows with the stored ones, so the asserts below
            // check the database.
            GlobalDBaccess.gListTableAdapter.Fill(lists);
            LifeMgrDataSet.ListRow stored = lists.FindByListID(listID);
            Assert.Equal("New List(Completed)", stored.ListName);
            Assert.Equal("weekly", stored.ListNotes);
            Assert.True(stored.Recurring);
            Assert.True(stored.Deleted);
            Assert.False(stored.IsDeletedDateNull());
        }

        [Fact]
        public void NewSellerGetsTheDefaultSellersAislesAndIsSoftDeleted()
        {
            GlobalDBaccess.gSellerTableAdapter.Fill(GlobalDBaccess.gSellerTable);
            GlobalDBaccess.gSellerAisleTableAdapter.Fill(GlobalDBaccess.gSellerAisleTable);
            GlobalDBaccess.gSellerDeptAisleTableAdapter.Fill(GlobalDBaccess.gSellerDeptAisleTable);
            // Gives the Default seller (0) an aisle mapped to department 1, so the clone below has
            // a mapping to copy.
            int defaultAisleID = AddAisle(0, "Aisle 7").AisleID;
            // The procedure reports through these nullable out flags. They start false.
            bool? updated = false, added = false, invalid = false;
            GlobalDBaccess.gQueriesTableAdapter.SetSellerDeptAisle(0, 1, defaultAisleID, ref updated, ref added, ref invalid);

            LifeMgrDataSet.SellerRow seller = GlobalDBaccess.gSellerTable.NewSellerRowInitialize();
            seller.SellerName = GlobalDBaccess.gSellerTable.Get_Unique_NewName();
            Assert.True(GlobalDBaccess.gSellerTable.AddSellerRow_UpdateDB(seller));
            int sellerID = seller.SellerID;
            // Copies seller 0's department-to-aisle mappings to the new seller and fills the
            // tables again, so the FindBy calls below see the new rows.
            GlobalDBaccess.gQueriesTableAdapter.CloneSellerDeptAisle_Default_RefetchTables(sellerID);
            LifeMgrDataSet.SellerDeptAisleRow map = GlobalDBaccess.gSellerDeptAisleTable.FindBySellerIDDeptID(sellerID, 1);
            // The new seller gets its own aisle row, with a different ID but the same name as the
            // Default seller's aisle.
            Assert.NotEqual(defaultAisleID, map.AisleID);
            Assert.Equal("Aisle 7", GlobalDBaccess.gSellerAisleTable.FindByAisleID(map.AisleID).AisleName);
            seller.BeginEdit();
            seller.SellerNotes = "closes at 9";
            Assert.True(seller.EndEdit_UpdateDB());
            // A soft delete: after the refill the row is still there, with Deleted set and the
            // notes edit kept.
            Assert.True(GlobalDBaccess.gSellerTable.Delete_Record_UpdateDB(seller));

            GlobalDBaccess.gSellerTableAdapter.Fill(GlobalDBaccess.gSellerTable);
            LifeMgrDataSet.SellerRow stored = GlobalDBaccess.gSellerTable.FindBySellerID(sellerID);
            Assert.Equal("closes at 9", stored.SellerNotes);
            Assert.True(stored.Deleted);
        }

        [Fact]
        public void ShoppingItemAddedEditedAndCancelledComesBackOnTheNextFill()
        {
            LifeMgrDataSet.ShoppingItemDataTable items = GlobalDBaccess.gShoppingItemTable;
            GlobalDBaccess.gShoppingItemTableAdapter.Fill(items);
            LifeMgrDataSet.ShoppingItemRow item = items.NewShoppingItemRowInitialize();
            // List 2 is "Get Now", as the view assert below shows.
            item.ShoppingListID = 2;
            Assert.True(items.AddShoppingItemRow_UpdateDB(item));
            int itemID = item.ItemID;
            item.BeginEdit();
            item.Quantity = 5;
            item.ShoppingItemNotes = "ripe";
            Assert.True(item.EndEdit_UpdateDB());

            // The item view joins the list, trip and seller names, so it is filled after the save
            // to read them.
            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
            LifeMgrDataSet.ShoppingItemViewRow view = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(itemID);
            // Besides the edited quantity and notes, a new item defaults to the "<None>" trip, the
            // "<Any Seller>" seller and seller department 1.
            Assert.Equal(new object[] { 5, "Get Now", "<None>", "<Any Seller>", 1, "ripe" },
                new object[] { view.Quantity, view.ListName, view.TripName, view.SellerName, view.SellerDeptID, view.ShoppingItemNotes });
            item.BeginEdit();
            // Cancelling an item sets Deleted and saves. The row is kept in the table.
            item.Deleted = true;
            Assert.True(item.EndEdit_UpdateDB());

            GlobalDBaccess.gShoppingItemTableAdapter.Fill(items);
            Assert.True(items.FindByItemID(itemID).Deleted);
            // Select_NonDeleted leaves out the cancelled row although it is still in the table.
            Assert.Empty(items.Select_NonDeleted("ItemID = " + itemID));
        }

        [Fact]
        public void AisleProceduresReportNoAisleInvalidInputAddAndUpdate()
        {
            GlobalDBaccess.gSellerAisleTableAdapter.Fill(GlobalDBaccess.gSellerAisleTable);
            GlobalDBaccess.gSellerDeptAisleTableAdapter.Fill(GlobalDBaccess.gSellerDeptAisleTable);
            // An aisle of seller 0 is invalid for seller 1. The two aisles of seller 1 drive the
            // add and then the update.
            LifeMgrDataSet.SellerAisleRow otherSellers = AddAisle(0, "Front");
            LifeMgrDataSet.SellerAisleRow dairy = AddAisle(1, "Dairy");
            LifeMgrDataSet.SellerAisleRow bakery = AddAisle(1, "Bakery");
            // Starts with values the procedure must overwrite, so the asserts below show what it
            // returned.
            int? aisleID = -1;
            string name = string.Empty, notes = string.Empty;
            // The callers use the aisle only on -1 (Get_AisleID_*) and read aisle 0 as "none".
            Assert.Equal(-1, GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(1, 1, ref aisleID, ref name, ref notes));
            // With no mapping for seller 1 and department 1, the procedure returns -1 and aisle 0.
            Assert.Equal(0, aisleID);

            bool? updated = false, added = false, invalid = false;
            // Another seller's aisle sets only the invalid flag and stores nothing.
            GlobalDBaccess.gQueriesTableAdapter.SetSellerDeptAisle(1, 1, otherSellers.AisleID, ref updated, ref added, ref invalid);
            Assert.Equal(new bool?[] { false, false, true }, new[] { updated, added, invalid });
            // The global table shows the procedure's result without an explicit Fill, here and
            // below, so the call also refreshes it.
            Assert.Null(GlobalDBaccess.gSellerDeptAisleTable.FindBySellerIDDeptID(1, 1));
            // The first valid aisle creates the mapping (added). The second one changes it
            // (updated).
            GlobalDBaccess.gQueriesTableAdapter.SetSellerDeptAisle(1, 1, dairy.AisleID, ref updated, ref added, ref invalid);
            Assert.Equal(new bool?[] { false, true, false }, new[] { updated, added, invalid });
            GlobalDBaccess.gQueriesTableAdapter.SetSellerDeptAisle(1, 1, bakery.AisleID, ref updated, ref added, ref invalid);
            Assert.Equal(new bool?[] { true, false, false }, new[] { updated, added, invalid });
            Assert.Equal(bakery.AisleID, GlobalDBaccess.gSellerDeptAisleTable.FindBySellerIDDeptID(1, 1).AisleID);

            Assert.Equal(-1, GlobalDBaccess.gQueriesTableAdapter.GetSellerAisle(1, 1, ref aisleID, ref name, ref notes));
            // Name and notes come from the aisle row saved by AddAisle.
            Assert.Equal(new object[] { bakery.AisleID, "Bakery", "by the door" }, new object[] { aisleID, name, notes });
        }

        [Fact]
        public void ChangeShoppingItemSellerMovesTheItemAndKeepsItsPriceAtTheNewSeller()
        {
            GlobalDBaccess.gSellerTableAdapter.Fill(GlobalDBaccess.gSellerTable);
            GlobalDBaccess.gShoppingItemTableAdapter.Fill(GlobalDBaccess.gShoppingItemTable);
            LifeMgrDataSet.SellerRow seller = GlobalDBaccess.gSellerTable.NewSellerRowInitialize();
            seller.SellerName = "Corner Shop";
            Assert.True(GlobalDBaccess.gSellerTable.AddSellerRow_UpdateDB(seller));
            LifeMgrDataSet.ShoppingItemRow item = GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
            // The item's default brand/type and unit are 1 and 1, which is the key the price row
            // is looked up by below.
            item.PricePaid = 2.5m;
            Assert.True(GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(item));

            // As the seller cell does: the row's seller saved, then the procedure with the view's price.
            item.BeginEdit();
            item.SellerID = seller.SellerID;
            Assert.True(item.EndEdit_UpdateDB());
            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
            decimal price = GlobalDBaccess.gShoppingItemViewTable.FindByItemID(item.ItemID).Price;
            // The first change creates the new seller's price row at the view's price, 2.5.
            GlobalDBaccess.gQueriesTableAdapter.ChangeShoppingItemSeller(item.ItemID, seller.SellerID, price);
            // Once the seller has a price for the brand/type and unit, another change keeps it.
            GlobalDBaccess.gQueriesTableAdapter.ChangeShoppingItemSeller(item.ItemID, seller.SellerID, 9m);

            GlobalDBaccess.gSellerBrandTypeUnitTableAdapter.Fill(GlobalDBaccess.gSellerBrandTypeUnitTable);
            LifeMgrDataSet.SellerBrandTypeUnitRow stored = GlobalDBaccess.gSellerBrandTypeUnitTable.FindBySellerIDBrandTypeIDUnitID(seller.SellerID, 1, 1);
            // Still 2.5 rather than 9, and there is only one live price row, so the second call
            // neither changed nor duplicated it.
            Assert.Equal(2.5m, stored.Price);
            Assert.Single(GlobalDBaccess.gSellerBrandTypeUnitTable.Select_NonDeleted(""));
            GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
            Assert.Equal("Corner Shop", GlobalDBaccess.gShoppingItemViewTable.FindByItemID(item.ItemID).SellerName);
        }

        [Fact]
        public void DuplicateDepartmentReachesTheCodeAsTheUniqueKeySqlException()
        {
            GlobalDBaccess.gDepartmentTableAdapter.Fill(GlobalDBaccess.gDepartmentTable);
            Assert.True(GlobalDBaccess.gDepartmentTable.AddDepartmentRow_UpdateDB(NewDepartment("Deli")));
            LifeMgrDataSet.DepartmentRow snacks = NewDepartment("Snacks");
            Assert.True(GlobalDBaccess.gDepartmentTable.AddDepartmentRow_UpdateDB(snacks));

            // The department info pane: the row's edit ended, then Commit_ChangesToDB; its catch reads the message.
            snacks.BeginEdit();
            snacks.DepartmentName = "Deli";
            snacks.EndEdit();
            // Commit_ChangesToDB lets the SqlException from the unique key reach its caller.
            SqlException error = Assert.Throws<SqlException>(() => GlobalDBaccess.gDepartmentTable.Commit_ChangesToDB(snacks));
            Assert.Contains("unique key constraint", error.Message.ToLower());
            // After the failed commit the row's name is back to "Snacks": the pending change was
            // rejected.
            Assert.Equal("Snacks", snacks.DepartmentName);
            LifeMgrDataSet.DepartmentRow secondDeli = NewDepartment("Deli");
            // The add helper catches the same error. It returns false and leaves the row detached
            // instead of throwing.
            Assert.False(GlobalDBaccess.gDepartmentTable.AddDepartmentRow_UpdateDB(secondDeli));
            Assert.Equal(DataRowState.Detached, secondDeli.RowState);
            // Only the first "Deli" is stored.
            Assert.Equal(1, (int)LifeMgrDatabase.Scalar("SELECT COUNT(*) FROM Department WHERE DepartmentName = @p0", "Deli"));
        }

        [Fact]
        public void NewDepartmentNameSkipsASoftDeletedDepartmentsName()
        {
            LifeMgrDataSet.DepartmentDataTable departments = GlobalDBaccess.gDepartmentTable;
            GlobalDBaccess.gDepartmentTableAdapter.Fill(departments);
            // The department is added and then soft-deleted, so its name still exists in the
            // table.
            LifeMgrDataSet.DepartmentRow deleted = NewDepartment(departments.Get_Unique_NewName());
            Assert.True(departments.AddDepartmentRow_UpdateDB(deleted));
            Assert.True(departments.Delete_Record_UpdateDB(deleted));

            // The organizer's "new department": the unique key covers soft-deleted rows too.
            Assert.True(departments.AddDepartmentRow_UpdateDB(NewDepartment(departments.Get_Unique_NewName())));
        }

        /// <summary>
        /// Saves at once with the fixed notes "by the door", which the aisle procedure test reads
        /// back.
        /// </summary>
        private static LifeMgrDataSet.SellerAisleRow AddAisle(int pSellerID, string pName)
        {
            LifeMgrDataSet.SellerAisleRow aisle = GlobalDBaccess.gSellerAisleTable.NewSellerAisleRowInitialize();
            aisle.SellerID = pSellerID;
            aisle.AisleName = pName;
            aisle.AisleNotes = "by the door";
            Assert.True(GlobalDBaccess.gSellerAisleTable.AddSellerAisleRow_UpdateDB(aisle));
            return aisle;
        }

        /// <summary>
        /// Builds an initialised department row with the name. Saving it is left to the caller's
        /// AddDepartmentRow_UpdateDB.
        /// </summary>
        private static LifeMgrDataSet.DepartmentRow NewDepartment(string pName)
        {
            LifeMgrDataSet.DepartmentRow department = GlobalDBaccess.gDepartmentTable.NewDepartmentRowInitialize();
            department.DepartmentName = pName;
            return department;
        }
    }
}
