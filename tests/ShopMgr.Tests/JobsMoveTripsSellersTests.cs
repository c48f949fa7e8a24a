/*
 * Drives the real main window through menu and ribbon clicks, each test against a freshly restored
 * database. A test builds seed SQL from JobData's string builders and passes it, with a lambda, to
 * JobData.WithMainForm. That method puts the user-scoped settings back to their defaults and then
 * hands off to LifeMgrDatabase.WithMainForm, which restores the database, runs the SQL and shows
 * MainForm on its own STA thread. Inside the lambda, the test checks or focuses tree nodes and
 * queues dialog answers with LifeMgrDatabase.Answer before the click, because the click only
 * returns once the modal dialog closes. It then asserts on scalar queries and on the rebuilt tree.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.Properties;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>
    /// Data and clicks the job tests share: shopping items added to the restored database before
    /// the main window loads, the tree's item nodes, and a click on one link of an item in a menu.
    /// </summary>
    internal static class JobData
    {
        /// <summary>Product "Apples" (2) in the shipped department "Produce" (2), brand/type "Gala" (2) of it.</summary>
        public const string Apples =
            "INSERT INTO Product (ProductName, Description, ProductNotes, DepartmentID, ResearchNeeded, AlternateName1, AlternateName2, AlternateName3, PicturePath, SeasonalNotes, SeasonalEmailMe, SeasonalAutoAddItem, ResearchNotes, Deleted, PriceNotes) " +
            "VALUES (N'Apples', N'', N'', 2, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''); " +
            "INSERT INTO BrandType (BrandTypeName, ProductID, BrandTypeNotes, BrandID, MfgID, Deleted) VALUES (N'Gala', 2, N'', 0, 0, 0); ";

        /// <summary>A trip (ListTypeID 2) named pName; pDeleted marks it completed.</summary>
        public static string Trip(string pName, bool pDeleted)
        {
            // The name is pasted between N' and ' twice, as ListName and ListLineage, and the
            // statement ends in "; " so builders can be concatenated. The tests rely on the first
            // trip added getting ListID 5 and a second one ListID 6.
            return "INSERT INTO List (ListName, ListNotes, ParentListID, ListLineage, LineageDepth, LineageIDs, ListTypeID, Deleted, Recurring) " +
                "VALUES (N'" + pName + "', N'', 1, N'" + pName + "', 1, '1', 2, " + (pDeleted ? 1 : 0) + ", 0); ";
        }

        /// <summary>A seller named pName (the first one added is SellerID 2).</summary>
        public static string Seller(string pName)
        {
            // Adds a seller with OnlineSeller 0 and Deleted 0; like the other builders it returns
            // one complete statement ending in "; ".
            return "INSERT INTO Seller (SellerName, SellerNotes, OnlineSeller, Deleted) VALUES (N'" + pName + "', N'', 0, 0); ";
        }

        /// <summary>One unpurchased "Gala" item of seller pSellerID on list pListID and trip pTripID.</summary>
        public static string Item(int pListID, int pTripID, int pSellerID)
        {
            // BrandTypeID is fixed at 2, the "Gala" row inserted by Apples, so Apples must come
            // earlier in the same SQL. For example, Item(3, 5, 1) gives list 3, trip 5 and seller
            // 1, with UnitID 1, TagID 1, Quantity 1, PricePaid 0 and no PurchasedDate.
            return "INSERT INTO ShoppingItem (BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip) " +
                "VALUES (2, " + pListID + ", " + pSellerID + ", 1, 0, 0, 0, 1, 0, 0, 1, 0, N'', " + pTripID + ", N''); ";
        }

        /// <summary>
        /// LifeMgrDatabase.WithMainForm after the saved user settings are put back to their defaults:
        /// under Mono, Settings.Reset keeps what the last closed main window saved (viewed lists, shown
        /// columns), so each job starts from the settings of a first start.
        /// </summary>
        public static void WithMainForm(string pSql, Action<MainForm> pTest)
        {
            // Walks every settings property, but only user-scoped ones are reset;
            // application-scoped values stay as they are.
            foreach (SettingsProperty property in Settings.Default.Properties)
            {
                if (!property.Attributes.Contains(typeof(UserScopedSettingAttribute))) continue;
                // Setting SerializedValue to the default string and reading PropertyValue back
                // turns that string into a value of the property's own type, such as a bool or a
                // collection, instead of storing the raw text.
                Settings.Default[property.Name] = new SettingsPropertyValue(property) { SerializedValue = property.DefaultValue }.PropertyValue;
            }
            // Saving writes the defaults over the stored user values, so a later reload of the
            // settings also yields them.
            Settings.Default.Save();
            // pSql may be null when a test needs only the shipped data.
            LifeMgrDatabase.WithMainForm(pSql, pTest);
        }

        /// <summary>The shopping-item nodes of the viewed list's tree.</summary>
        public static TreeListNode[] ItemNodes(MainForm pForm)
        {
            // -1 is passed here to collect every item node under the root, while other calls pass
            // a database ID, such as seller 2, to find one node.
            return pForm.CurrentTreeList.Find_TreeNodes(pForm.CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
        }

        /// <summary>Checks the item nodes as a click on their check box does.</summary>
        public static void Check(params TreeListNode[] pNodes)
        {
            // Only the node's state image changes; no mouse event is raised, and the menu handlers
            // pick the checked state up later from the tree.
            foreach (TreeListNode node in pNodes) node.StateImageIndex = (int)CustomTreeList.CheckState.CHECKED;
        }

        /// <summary>Clicks the link of bar item pItemField that menu pMenuField holds.</summary>
        public static void ClickIn(MainForm pForm, string pMenuField, string pItemField)
        {
            // Both the bar item and the menu are private fields found by name on the form or its
            // base types.
            BarItem item = LifeMgrDatabase.Field<BarItem>(pForm, pItemField);
            PopupMenu menu = LifeMgrDatabase.Field<PopupMenu>(pForm, pMenuField);
            // Unlike LifeMgrDatabase.Click, which passes a null link, this uses the item's own
            // link inside the given menu. First throws if that menu does not hold the item.
            BarItemLink link = menu.ItemLinks.Cast<BarItemLink>().First(l => l.Item == item);
            // PerformClick(BarItemLink) is a non-public overload, so it is found by signature and
            // invoked through reflection.
            item.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                .Invoke(item, new object[] { link });
            // Pumping messages after the click lets queued work and timers run before the test
            // asserts.
            LifeMgrDatabase.Pump();
        }

        /// <summary>Clicks a button of the project's forms.</summary>
        public static void Press(Form pForm, string pButtonField)
        {
            // PerformClick runs the click handler synchronously; when it ends a modal dialog, the
            // caller's ShowDialog returns after this tick.
            LifeMgrDatabase.Field<SimpleButton>(pForm, pButtonField).PerformClick();
        }

        /// <summary>Types pText into text box pField of a dialog.</summary>
        public static void Type(Form pForm, string pField, string pText)
        {
            // Only the Text property is set, so no key events are raised.
            LifeMgrDatabase.Field<TextEdit>(pForm, pField).Text = pText;
        }

        /// <summary>Picks seller pSellerID in FmSelectSeller as a click on it and on Select does.</summary>
        public static void PickSeller(FmSelectSeller pForm, int pSellerID)
        {
            // The selection is written into the editor's binding source before Select is clicked,
            // because the Select handler reads it from there.
            UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(pForm, "UcCstmEdtControls");
            controls.BindingSource.SelectedObjectID = pSellerID;
            controls.sBtnSelect.PerformClick();
        }

        /// <summary>
        /// Convert.ToInt32 turns a null result (no row found) into 0, so a query that matches
        /// nothing asserts as 0.
        /// </summary>
        public static int Count(string pSql, params object[] pValues)
        {
            return Convert.ToInt32(LifeMgrDatabase.Scalar(pSql, pValues));
        }
    }

    /// <summary>Get-Now/Next/Later, original lists, trips, sellers and aisles.</summary>
    public class JobsMoveTripsSellersTests
    {
        /// <summary>
        /// Shortcut so the tests can write Count(...) without the class prefix.
        /// </summary>
        private static int Count(string pSql, params object[] pValues)
        {
            return JobData.Count(pSql, pValues);
        }

        [Fact]
        public void GetNowCopiesTheCheckedItemsToTheGetNowList()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), mForm =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));
                // The answer must be queued before the click, because the click blocks in the
                // dialog's modal loop, where the answer's timer finds the visible dialog and
                // presses its button.
                LifeMgrDatabase.Answer<FmCopyMoveToList>(fm => JobData.Press(fm, "sBtnChange"));

                // Get Now in the "copy checked items" menu.
                JobData.ClickIn(mForm, "ppMnCopyItemsToListChecked", "brBtnItmGetNowChecked");

                // The original item stays on list 1, so Get Now copies rather than moves; the copy
                // keeps brand/type 2 on list 2.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 1"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 2 AND BrandTypeID = 2"));
            });
        }

        [Fact]
        public void GetLaterMovesTheCheckedItemsNotTheFocusedOne()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1) + JobData.Item(1, 1, 1), mForm =>
            {
                TreeListNode[] items = JobData.ItemNodes(mForm);
                JobData.Check(items[0]);
                // Focusing the unchecked node shows that the focused node is not what gets moved.
                mForm.CurrentTreeList.FocusedNode = items[1];
                LifeMgrDatabase.Answer<FmCopyMoveToList>(fm => JobData.Press(fm, "sBtnChange"));

                // Get Later in the "move checked items" menu sends the checked item to list 4.
                JobData.ClickIn(mForm, "ppMnMoveItemsToListChecked", "brBtnItmGetLaterChecked");

                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingListID = 4"));
                // The item left on list 1 has the focused node's ID, which proves only the checked
                // node moved.
                Assert.Equal(((TreeList_NodeTag)items[1].Tag).ID, Count("SELECT ItemID FROM ShoppingItem WHERE ShoppingListID = 1"));
                // The moved item is also gone from the viewed tree.
                Assert.Single(JobData.ItemNodes(mForm));
            });
        }

        [Fact]
        public void OriginalListsTakesTheCheckedItemsOffTheTrip()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Trip("Saturday", false) + JobData.Item(3, 5, 1), mForm =>
            {
                // Shows the trip's tab (ListID 5), so ItemNodes reads that tab's tree.
                mForm.TabbedLists.Set_VisibleTabTreeList(5);
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));

                LifeMgrDatabase.Click(mForm, "brBtnItmOriginalLists");

                // The item keeps list 3 and its trip ID goes back to 1, the trip ID the other
                // tests give items that are on no trip.
                Assert.Equal(1, Count("SELECT ShoppingTripID FROM ShoppingItem WHERE ShoppingListID = 3"));
                // The item leaves the trip's tree.
                Assert.Empty(JobData.ItemNodes(mForm));
            });
        }

        [Fact]
        public void OriginalListsRefusesPurchasedItemsOfARecurringList()
        {
            // The UPDATE has no WHERE, so it marks the single seeded item as both purchased and
            // deleted.
            JobData.WithMainForm(JobData.Apples + JobData.Trip("Saturday", false) + JobData.Item(3, 5, 1) +
                "UPDATE List SET Recurring = 1 WHERE ListID = 3; UPDATE ShoppingItem SET PurchasedDate = GETDATE(), Deleted = 1;", mForm =>
            {
                mForm.TabbedLists.Set_VisibleTabTreeList(5);
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));
                List<string> shown = new List<string>();

                // The using block disposes the message-box timer once the click returns; every box
                // shown meanwhile is answered OK and its text collected.
                using (LifeMgrDatabase.CloseMessageBoxes(shown, DialogResult.OK))
                    LifeMgrDatabase.Click(mForm, "brBtnItmOriginalLists");

                Assert.Contains("You cannot move returning/returned/purchased items to a 'recurring list'", shown);
                // The refusal leaves the item on trip 5.
                Assert.Equal(5, Count("SELECT ShoppingTripID FROM ShoppingItem"));
            });
        }

        [Fact]
        public void NewTripSavesTheTripUnderTheNameTyped()
        {
            JobData.WithMainForm(null, mForm =>
            {
                // Captured inside the answer, before the test overwrites the suggested name.
                string suggested = null;
                LifeMgrDatabase.Answer<FmNewShoppingList>(fm =>
                {
                    suggested = LifeMgrDatabase.Field<TextEdit>(fm, "txteName").Text;
                    JobData.Type(fm, "txteName", "Saturday");
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewTrip");

                // The dialog suggests "New " followed by the trip name string.
                Assert.Equal("New " + Strings.TripName, suggested);
                // ListTypeID 2 is the trip type, the same value Trip inserts.
                Assert.Equal(2, Count("SELECT ListTypeID FROM List WHERE ListName = @p0", "Saturday"));
            });
        }

        [Fact]
        public void OpenCompletedTripShowsThePickedTripInANewTab()
        {
            JobData.WithMainForm(JobData.Trip("Last week", true), mForm =>
            {
                // A completed trip does not get a tab at startup.
                Assert.DoesNotContain("Last week", StartTests.TabTexts(mForm));
                LifeMgrDatabase.Answer<FmOpenTrip>(fm =>
                {
                    ListBoxOutputControl trips = LifeMgrDatabase.Field<ListBoxOutputControl>(fm, "lstOpenTrip");
                    // FindStringExact returns -1 when the name is missing, which would leave no
                    // trip selected.
                    trips.SelectedIndex = trips.FindStringExact("Last week");
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmOpenCompletedTrip");

                Assert.Contains("Last week", StartTests.TabTexts(mForm));
                // The new tab becomes the current list: "Last week" is ListID 5.
                Assert.Equal(5, mForm.CurrentList.ListID);
            });
        }

        [Fact]
        public void MoveToCompletedTripMovesTheCheckedItemsOntoThePickedCompletedTrip()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Trip("Last week", true) + JobData.Trip("Saturday", false) + JobData.Item(1, 1, 1), mForm =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));
                int openTripOffered = 0;
                LifeMgrDatabase.Answer<FmOpenTrip>(fm =>
                {
                    ListBoxOutputControl trips = LifeMgrDatabase.Field<ListBoxOutputControl>(fm, "lstOpenTrip");
                    // The index of the open trip is recorded; -1 means the dialog did not list it.
                    openTripOffered = trips.FindStringExact("Saturday");
                    trips.SelectedIndex = trips.FindStringExact("Last week");
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmMoveToCompletedTrip");

                // Only completed trips are offered.
                Assert.Equal(-1, openTripOffered);
                // The item now sits on the completed trip 5, and the view switches to it.
                Assert.Equal(5, Count("SELECT ShoppingTripID FROM ShoppingItem"));
                Assert.Equal(5, mForm.CurrentList.ListID);
            });
        }

        [Fact]
        public void MoveToNewTripPutsTheCheckedItemsOnANewTrip()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1), mForm =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));

                LifeMgrDatabase.Click(mForm, "brBtnItmMoveToNewTrip");

                // Exactly one trip exists after the click, so this returns its ListID.
                int tripID = Count("SELECT ListID FROM List WHERE ListTypeID = 2");
                Assert.Equal(tripID, Count("SELECT ShoppingTripID FROM ShoppingItem"));
                // The new trip becomes the current list and shows the moved item.
                Assert.Equal(tripID, mForm.CurrentList.ListID);
                Assert.Single(JobData.ItemNodes(mForm));
            });
        }

        [Fact]
        public void MoveToNewTripCopiesTheItemsOfARecurringList()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Item(1, 1, 1) + "UPDATE List SET Recurring = 1 WHERE ListID = 1;", mForm =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));

                LifeMgrDatabase.Click(mForm, "brBtnItmMoveToNewTrip");

                // For a recurring list, the original stays off any trip (trip 1) and a copy goes
                // onto the new trip.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingTripID = 1"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem WHERE ShoppingTripID = (SELECT ListID FROM List WHERE ListTypeID = 2)"));
                // Undo deletes the copy.
                UndoLatest(mForm);
                // After undo only the original is left.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ShoppingItem"));
            });
        }

        /// <summary>Clicks the latest entry of the Undo menu.</summary>
        private static void UndoLatest(MainForm pForm)
        {
            // ItemLinks[0] is taken as the latest undo entry.
            BarItem undo = LifeMgrDatabase.Field<PopupMenu>(pForm, "ppMnUndo").ItemLinks[0].Item;
            // Like LifeMgrDatabase.Click, this passes a null link to the non-public PerformClick
            // overload.
            undo.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                .Invoke(undo, new object[] { null });
            // Lets the undo's effects reach the database and the tree before the test asserts.
            LifeMgrDatabase.Pump();
        }

        [Fact]
        public void ChangeSellerGivesTheCheckedItemsThePickedSeller()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 1), mForm =>
            {
                JobData.Check(Assert.Single(JobData.ItemNodes(mForm)));
                // SellerID 2 is "Corner Shop", the first seller added.
                LifeMgrDatabase.Answer<FmSelectSeller>(fm => JobData.PickSeller(fm, 2));

                LifeMgrDatabase.Click(mForm, "brBtnItmChangeSellerChecked");

                Assert.Equal(2, Count("SELECT SellerID FROM ShoppingItem"));
                TreeListNode node = Assert.Single(JobData.ItemNodes(mForm));
                // The item's node now hangs under the seller node whose database ID is 2, so the
                // tree was regrouped.
                Assert.Equal(2, mForm.CurrentTreeList.GetNodeDBID(mForm.CurrentTreeList.GetParentSellerNode(node)));
            });
        }

        [Fact]
        public void ChangeSellerToTheShownSellerGivesItemsOfOtherSellersThatSeller()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 1) + JobData.Item(1, 1, 2), mForm =>
            {
                // Both item nodes (sellers 1 and 2) are checked; the array goes straight into the
                // params argument.
                JobData.Check(JobData.ItemNodes(mForm));
                // The dialog opens on the first item's seller, and that seller is picked.
                LifeMgrDatabase.Answer<FmSelectSeller>(fm => JobData.PickSeller(fm, fm.SellerID));

                LifeMgrDatabase.Click(mForm, "brBtnItmChangeSellerChecked");

                // After the change, every item has the same seller.
                Assert.Equal(1, Count("SELECT COUNT(DISTINCT SellerID) FROM ShoppingItem"));
                // Undo gives each item back its own seller.
                UndoLatest(mForm);
                // Undo restores both sellers, so it keeps one previous seller per item, not one
                // for the whole change.
                Assert.Equal(2, Count("SELECT COUNT(DISTINCT SellerID) FROM ShoppingItem"));
            });
        }

        [Fact]
        public void AddSellerToListAndRemoveItAgain()
        {
            JobData.WithMainForm(JobData.Seller("Corner Shop"), mForm =>
            {
                LifeMgrDatabase.Answer<FmSelectSeller>(fm => JobData.PickSeller(fm, 2));

                // No item is checked; the seller is added to the current list itself.
                LifeMgrDatabase.Click(mForm, "brBtnItmAddSellerToList");

                // The current list is read after the click, since that is the list the seller was
                // added to.
                int listID = mForm.CurrentList.ListID;
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ListSeller WHERE ListID = @p0 AND SellerID = 2", listID));
                // Indexing [0] throws if no node for seller 2 was added to the tree.
                mForm.CurrentTreeList.FocusedNode = mForm.CurrentTreeList.Find_TreeNodes(mForm.CurrentTreeList.GetRootNode(), 2, (int)Global.TableType.SELLER)[0];
                LifeMgrDatabase.Click(mForm, "brBtnItmRemoveSellerFromList");
                // Counts the whole ListSeller table, so no link row is left for any list.
                Assert.Equal(0, Count("SELECT COUNT(*) FROM ListSeller"));
                Assert.Empty(mForm.CurrentTreeList.Find_TreeNodes(mForm.CurrentTreeList.GetRootNode(), 2, (int)Global.TableType.SELLER));
            });
        }

        [Fact]
        public void RemoveSellerFromListRefusesWhileItemsUseTheSeller()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 2) + "INSERT INTO ListSeller (ListID, SellerID) VALUES (1, 2);", mForm =>
            {
                // The seller node is reached as the parent of the single item that uses seller 2.
                mForm.CurrentTreeList.FocusedNode = mForm.CurrentTreeList.GetParentSellerNode(Assert.Single(JobData.ItemNodes(mForm)));
                List<string> shown = new List<string>();

                using (LifeMgrDatabase.CloseMessageBoxes(shown, DialogResult.OK))
                    LifeMgrDatabase.Click(mForm, "brBtnItmRemoveSellerFromList");

                Assert.Contains("You must first delete, purchase, or move the items that use this seller", shown);
                // The refusal keeps the ListSeller row.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ListSeller"));
            });
        }

        [Fact]
        public void NewSellerGetsACopyOfTheDefaultAisles()
        {
            JobData.WithMainForm(null, mForm =>
            {
                LifeMgrDatabase.Answer<FmNewSeller>(fm =>
                {
                    JobData.Type(fm, "txteSellerName", "Corner Shop");
                    // The option is set through the form's property rather than through a control.
                    fm.CreateDefaultAisles = true;
                    JobData.Press(fm, "sBtnDone");
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewSeller");

                // The shipped Default seller's five aisles, each mapped to its department.
                int sellerID = Count("SELECT SellerID FROM Seller WHERE SellerName = @p0", "Corner Shop");
                // Both tables must name the new seller, so these are the seller's own aisle copies
                // mapped to departments, not the shipped seller's rows.
                Assert.Equal(5, Count("SELECT COUNT(*) FROM SellerDeptAisle d INNER JOIN SellerAisle a ON a.AisleID = d.AisleID WHERE d.SellerID = @p0 AND a.SellerID = @p0", sellerID));
                // The copied "Produce" aisle maps to department 2, the shipped "Produce"
                // department.
                Assert.Equal(2, Count("SELECT d.DeptID FROM SellerDeptAisle d INNER JOIN SellerAisle a ON a.AisleID = d.AisleID WHERE d.SellerID = @p0 AND a.AisleName = N'Produce'", sellerID));
            });
        }

        [Fact]
        public void NewAisleIsSavedForThePickedSeller()
        {
            JobData.WithMainForm(JobData.Seller("Corner Shop"), mForm =>
            {
                LifeMgrDatabase.Answer<FmSelectSeller>(fm =>
                {
                    // Queued from inside the seller dialog's answer, before PickSeller, so its
                    // timer is already running when the aisle dialog opens after the seller is
                    // picked.
                    LifeMgrDatabase.Answer<FmNewAisle>(aisle =>
                    {
                        JobData.Type(aisle, "txteAisleName", "Dairy");
                        JobData.Press(aisle, "sBtnDone");
                    });
                    JobData.PickSeller(fm, 2);
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewAisle");

                // The new aisle belongs to seller 2.
                Assert.Equal(2, Count("SELECT SellerID FROM SellerAisle WHERE AisleName = @p0", "Dairy"));
            });
        }

        [Fact]
        public void NewAisleWithANameThePickedSellerHasIsRefused()
        {
            JobData.WithMainForm(JobData.Seller("Corner Shop") + "INSERT INTO SellerAisle (SellerID, AisleName, AisleNotes) VALUES (2, N'Dairy', N'');", mForm =>
            {
                List<string> shown = new List<string>();
                LifeMgrDatabase.Answer<FmSelectSeller>(fm =>
                {
                    LifeMgrDatabase.Answer<FmNewAisle>(aisle =>
                    {
                        JobData.Type(aisle, "txteAisleName", "Dairy");
                        // The refusal message appears during the Done click, so the box collector
                        // wraps that press only.
                        using (LifeMgrDatabase.CloseMessageBoxes(shown, DialogResult.OK))
                            JobData.Press(aisle, "sBtnDone");
                    });
                    JobData.PickSeller(fm, 2);
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmNewAisle");

                Assert.NotEmpty(shown);
                // The existing "Dairy" aisle is still the only one.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM SellerAisle WHERE AisleName = @p0", "Dairy"));
            });
        }

        [Fact]
        public void AssignAisleOnAnItemMapsItsDepartmentToThePickedAisleAndRegroupsIt()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 2) +
                "INSERT INTO SellerAisle (SellerID, AisleName, AisleNotes) VALUES (2, N'Fruit', N'');", mForm =>
            {
                mForm.CurrentTreeList.FocusedNode = Assert.Single(JobData.ItemNodes(mForm));
                // Pumping lets the focus change be handled before the context button's visibility
                // is checked.
                LifeMgrDatabase.Pump();
                Assert.Equal(BarItemVisibility.Always, LifeMgrDatabase.Field<BarItem>(mForm, "brBtnItmAssignAisleCtx").Visibility);
                LifeMgrDatabase.Answer<FmSellerDepartmentEditor>(fm =>
                {
                    UcCustomBaseEditor controls = LifeMgrDatabase.Field<UcCustomBaseEditor>(fm, "UcCstmEdtControls");
                    // 6 is the AisleID the seeded "Fruit" aisle gets, as the later asserts rely
                    // on.
                    controls.BindingSource.SelectedObjectID = 6;
                    controls.sBtnSelect.PerformClick();
                });

                LifeMgrDatabase.Click(mForm, "brBtnItmAssignAisleCtx");

                // The item's department 2 now maps to aisle 6 for seller 2.
                Assert.Equal(6, Count("SELECT AisleID FROM SellerDeptAisle WHERE SellerID = 2 AND DeptID = 2"));
                // The tree now has one node for aisle 6, and the item sits under it.
                TreeListNode aisle = Assert.Single(mForm.CurrentTreeList.Find_TreeNodes(mForm.CurrentTreeList.GetRootNode(), 6, (int)Global.TableType.AISLE));
                Assert.Single(mForm.CurrentTreeList.Find_TreeNodes(aisle, -1, (int)Global.TableType.SHOPPINGITEM));
            });
        }

        [Fact]
        public void AssignAisleOnASellerInATripKeepsTheTripsItemsOutOfTheOpenListTab()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Trip("Saturday", false) + JobData.Item(1, 5, 2), mForm =>
            {
                // Opens the trip (ListID 5) in a tab, where the item on trip 5 shows under its
                // seller.
                mForm.TabbedLists.ShowList(5, true);
                mForm.CurrentTreeList.FocusedNode = mForm.CurrentTreeList.GetParentSellerNode(Assert.Single(JobData.ItemNodes(mForm)));
                LifeMgrDatabase.Pump();
                // Any prompts are answered OK; their texts are not checked.
                using (LifeMgrDatabase.CloseMessageBoxes(new List<string>(), DialogResult.OK))
                    LifeMgrDatabase.Click(mForm, "brBtnItmAssignAisleCtx");

                // Switches to list 1, which owns the item but should not show it while it is on
                // trip 5.
                mForm.TabbedLists.Set_VisibleTabTreeList(1);
                LifeMgrDatabase.Pump();
                Assert.Empty(JobData.ItemNodes(mForm));
            });
        }

        [Fact]
        public void AssignAisleOnASellerGivesItTheDefaultAislesAfterTheUserAgrees()
        {
            JobData.WithMainForm(JobData.Apples + JobData.Seller("Corner Shop") + JobData.Item(1, 1, 2), mForm =>
            {
                // Seller 2 has no aisles yet, so assigning one first offers the default aisles.
                mForm.CurrentTreeList.FocusedNode = mForm.CurrentTreeList.GetParentSellerNode(Assert.Single(JobData.ItemNodes(mForm)));
                LifeMgrDatabase.Pump();
                Assert.Equal(BarItemVisibility.Always, LifeMgrDatabase.Field<BarItem>(mForm, "brBtnItmAssignAisleCtx").Visibility);
                List<string> asked = new List<string>();

                using (LifeMgrDatabase.CloseMessageBoxes(asked, DialogResult.OK))
                    LifeMgrDatabase.Click(mForm, "brBtnItmAssignAisleCtx");

                // The prompt starts with "This will add default" and names the seller in quotes.
                Assert.Contains(asked, t => t.StartsWith("This will add default") && t.Contains("'Corner Shop'"));
                // After agreeing, seller 2 owns a "Produce" aisle mapped to department 2.
                Assert.Equal(2, Count("SELECT d.DeptID FROM SellerDeptAisle d INNER JOIN SellerAisle a ON a.AisleID = d.AisleID WHERE d.SellerID = 2 AND a.SellerID = 2 AND a.AisleName = N'Produce'"));
                // The item is still shown once after the regrouping.
                Assert.Single(JobData.ItemNodes(mForm));
            });
        }
    }
}
