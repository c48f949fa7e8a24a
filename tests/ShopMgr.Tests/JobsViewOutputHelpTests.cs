/*
 * Exercises the view, output and help commands of a running main window, one ribbon item or
 * handler per test, mostly on the Groceries seed of two items on list 1. Shared helpers turn tree
 * nodes into their display text, raise protected input methods by reflection and pump afterwards,
 * click gallery items, and run SQL scalars. The print and export tests read back what the program
 * produced: a text export of the preview, a PDF printer's output, or the written files. The update
 * tests need no main window. UpdateFolder builds a local update source, rewires the WinForms
 * synchronization context and sets an entry assembly before AppUpdate starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList.Nodes;
using LifeMgrUtils;
using ShopMgr.DB;
using ShopMgr.Help;
using ShopMgr.Properties;
using ShopMgr.User_Controls;
using ShopMgr.User_Prompts;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>
    /// Tree layout, highlighting, skins, undo and history, item history, find, notes, print, export,
    /// backup, help, feedback, updates and exit, each through its ribbon item or handler on a real main window.
    /// </summary>
    public class JobsViewOutputHelpTests
    {
        /// <summary>Products Milk (2) in the shipped Dairy (3) and Apples (3) in Produce (2), brand/types Organic (2)
        /// and Gala (3), and two unpurchased items on list &lt;None&gt; (1), the list shown at start at "&lt;Any Seller&gt;": Milk (item 1) and Apples (item 2).</summary>
        private const string Groceries =
            "INSERT INTO Product (ProductName, Description, ProductNotes, DepartmentID, ResearchNeeded, AlternateName1, AlternateName2, AlternateName3, PicturePath, SeasonalNotes, SeasonalEmailMe, SeasonalAutoAddItem, ResearchNotes, Deleted, PriceNotes) " +
            "VALUES (N'Milk', N'', N'', 3, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''), (N'Apples', N'', N'', 2, 0, N'', N'', N'', N'', N'', 0, 0, N'', 0, N''); " +
            "INSERT INTO BrandType (BrandTypeName, ProductID, BrandTypeNotes, BrandID, MfgID, Deleted) VALUES (N'Organic', 2, N'', 0, 0, 0), (N'Gala', 3, N'', 0, 0, 0); " +
            "INSERT INTO ShoppingItem (BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip) " +
            "VALUES (2, 1, 1, 1, 0, 0, 0, 1, 0, 0, 2, 0, N'', 1, N''), (3, 1, 1, 1, 0, 0, 0, 1, 0, 0, 6, 0, N'', 1, N''); ";

        /// <summary>
        /// The tree column's display text of each seeded item: brand/type, a slash, then the
        /// product.
        /// </summary>
        private const string Milk = "Organic / Milk", Apples = "Gala / Apples";

        private static TreeListNode[] Nodes(MainForm pForm, Global.TableType pType)
        {
            // Searches from the root node, passing pType as its int value; the tests use it to
            // collect the department, seller or item nodes.
            return pForm.CurrentTreeList.Find_TreeNodes(pForm.CurrentTreeList.GetRootNode(), -1, (int)pType);
        }

        private static string Text(MainForm pForm, TreeListNode pNode)
        {
            return pNode.GetDisplayText(pForm.CurrentTreeList.tlcTreeNodeColumn);
        }

        private static TreeListNode Item(MainForm pForm, string pText)
        {
            // Single fails when no item, or more than one, shows pText, so each seeded item text
            // must stay unique.
            return Nodes(pForm, Global.TableType.SHOPPINGITEM).Single(n => Text(pForm, n) == pText);
        }

        /// <summary>Runs a protected On... method of a control, as the control does for user input.</summary>
        private static void Raise(Control pControl, string pMethod, EventArgs pArgs)
        {
            // The lookup is on typeof(Control), so pMethod must be an On... method that Control
            // itself has, such as OnMouseClick, OnMouseDown or OnKeyDown.
            typeof(Control).GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pControl, new object[] { pArgs });
            // Pumping after each raise lets work posted by the handler run before the caller
            // asserts.
            LifeMgrDatabase.Pump();
        }

        private static void LeftClick(Control pLabel)
        {
            // A single left click at (2, 2), which lies inside even a small label.
            Raise(pLabel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
        }

        /// <summary>Clicks an item of a ribbon gallery, as a click in the gallery's view does.</summary>
        private static void ClickGallery(RibbonGalleryBarItem pGallery, GalleryItem pItem)
        {
            // OnItemClick is non-public on RibbonGalleryBarItem and takes the GalleryItem, so the
            // item's click handling runs without a click in the gallery's view.
            typeof(RibbonGalleryBarItem).GetMethod("OnItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pGallery, new object[] { pItem });
            LifeMgrDatabase.Pump();
        }

        private static void Press(Form pForm, string pButton)
        {
            LifeMgrDatabase.Field<SimpleButton>(pForm, pButton).PerformClick();
        }

        private static object Db(string pSql, params object[] pValues)
        {
            return LifeMgrDatabase.Scalar(pSql, pValues);
        }

        // ---- Tree view layout

        [Fact]
        public void NodeSettingsRegroupTheTreeByDepartmentAndCollapseToDepartmentsFoldsThem()
        {
            // Every item gets PricePaid 1.5, so the root's total has a known value after
            // regrouping.
            LifeMgrDatabase.WithMainForm(Groceries + "UPDATE ShoppingItem SET PricePaid = 1.5;", form =>
            {
                LifeMgrDatabase.Answer<TreeList_ColumnNodeSettings>(f =>
                {
                    // The dialog's state property is set directly to the list, seller and
                    // department levels before Done.
                    f.TreeNodeColumnState = UcTreeListView.TreeNodeColumn_States.LIST_SELLER_DEPARTMENT;
                    Press(f, "sBtnDone");
                });
                LifeMgrDatabase.Click(form, "brBtnItmSellerDeptAisle");
                TreeListNode[] depts = Nodes(form, Global.TableType.DEPARTMENT);
                // The captions are sorted before comparing, so only the set of departments is
                // checked, not their order in the tree.
                Assert.Equal(new[] { "Dairy", "Produce" }, depts.Select(n => Text(form, n)).OrderBy(s => s));
                // Milk, in Dairy, must be the first child of that department node.
                Assert.Equal(Milk, Text(form, depts.Single(n => Text(form, n) == "Dairy").Nodes[0]));
                // The list's total stays the items' sum (2 x 1.50 + 6 x 1.50) when the nodes are rebuilt.
                Assert.Equal(12.0, double.Parse(form.CurrentTreeList.GetRootNode().GetDisplayText(form.CurrentTreeList.tlcTotalPriceColumn)));

                LifeMgrDatabase.Click(form, "brBtnItmCollapseToDepartments");
                // Collapse to departments leaves each department's parent expanded but folds the
                // department, which hides the items.
                Assert.All(depts, n => Assert.True(n.ParentNode.Expanded && !n.Expanded));
                LifeMgrDatabase.Click(form, "brBtnItmExpandAll");
                Assert.All(depts, n => Assert.True(n.Expanded));
            });
        }

        [Fact]
        public void ShowHideLabelsShowAColumnAfterItsVisiblePredecessorAndHideItAgain()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                UcTreeListView tree = form.CurrentTreeList;
                LabelControl qty = LifeMgrDatabase.Field<LabelControl>(form, "lblShowHideQtyColumn");
                LabelControl unit = LifeMgrDatabase.Field<LabelControl>(form, "lblShowHideUnitColumn");
                // The Qty column starts hidden, and its label's strikeout shows that.
                Assert.True(qty.Font.Strikeout && !tree.tlcQuantityColumn.Visible);

                LeftClick(unit);
                Assert.Equal(1, tree.tlcUnitColumn.VisibleIndex);   // nothing earlier shown: right after the tree column
                LeftClick(qty);
                // Quantity comes before Unit, so showing it puts it at 1 and moves Unit to 2.
                Assert.Equal(1, tree.tlcQuantityColumn.VisibleIndex);
                Assert.Equal(2, tree.tlcUnitColumn.VisibleIndex);
                // The label's strikeout follows the column's visibility.
                Assert.False(qty.Font.Strikeout);

                LeftClick(qty);
                Assert.True(qty.Font.Strikeout && !tree.tlcQuantityColumn.Visible);
            });
        }

        // ---- Row highlighting, revision highlighting

        [Fact]
        public void HighlightGalleryStyleIsSavedAndSetOnTheTree()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                RibbonGalleryBarItem gallery = LifeMgrDatabase.Field<RibbonGalleryBarItem>(form, "rgBiHighlightRows");
                // Items of all groups are flattened, and Single fails unless exactly one caption
                // is Style 2.
                GalleryItem style2 = gallery.Gallery.Groups.Cast<GalleryItemGroup>().SelectMany(g => g.Items.Cast<GalleryItem>()).Single(i => i.Caption == "Style 2");
                ClickGallery(gallery, style2);
                // The tree's mode and the saved setting both take the value of the clicked style.
                Assert.Equal(UcTreeListView.TreeNodeHighlighting_Options.DEPARTMENTS_AISLES_STYLE2, form.CurrentTreeList.TLV_Highlight_Mode);
                Assert.Equal(2, Settings.Default.MainForm_TreeList_Highlighting);
            });
        }

        [Fact]
        public void AnEditedItemIsMarkedUntilRevisionHighlightingIsClearedAndDisableTogglesIt()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                // The item changes while the tree is inactive, as it is under the program's dialogs.
                form.Set_ViewedTreeList_ActiveState(false);
                // Item 1 is Milk in the seed; its row is changed in the in-memory table and
                // written with EndEdit_UpdateDB, whose result must be true.
                LifeMgrDataSet.ShoppingItemRow milk = GlobalDBaccess.gShoppingItemTable.FindByItemID(1);
                milk.BeginEdit();
                milk.Quantity = 3;
                Assert.True(milk.EndEdit_UpdateDB());
                // Reactivating the tree after the change lets it mark the changed node.
                form.Set_ViewedTreeList_ActiveState(true);
                LifeMgrDatabase.Pump();
                UserNodeActionManagement revisions = form.CurrentTreeList.TLV_UserNodeActionManagement;
                // Only the Milk node is in the last-action list.
                Assert.Equal(new[] { Milk }, revisions.GetAll_LastActionNodes().Select(a => Text(form, a.Node)));
                LifeMgrDatabase.Click(form, "brBtnItmExpandAll");
                // Focus moves to Apples, so the Milk row is not drawn as the focused row when its
                // colour is checked.
                form.CurrentTreeList.FocusedNode = Item(form, Apples);
                // DrawnWith scans the whole tree image for that exact colour.
                Assert.True(DrawnWith(form, Color.FromArgb(255, 238, 205)));   // the modified item's row

                LifeMgrDatabase.Click(form, "brBtnItmClearRevisionHighlightingCtx");
                // Clearing empties the action list, and the colour is no longer drawn anywhere in
                // the tree.
                Assert.Empty(revisions.GetAll_LastActionNodes());
                Assert.False(DrawnWith(form, Color.FromArgb(255, 238, 205)));

                BarButtonItem ctx = LifeMgrDatabase.Field<BarButtonItem>(form, "brBtnItmDisableRevisionHighlightingCtx");
                LifeMgrDatabase.Click(form, "brBtnItmDisableRevisionHighlightingCtx");
                Assert.False(revisions.Enabled);
                // The first click disables highlighting and turns the context item's caption to
                // the enable wording; a second click turns highlighting back on.
                Assert.Equal("Enable Revision Highlighting", ctx.Caption);
                LifeMgrDatabase.Click(form, "brBtnItmDisableRevisionHighlightingCtx");
                Assert.True(revisions.Enabled);
            });
        }

        /// <summary>Whether the viewed list's tree, drawn as on screen, shows a pixel of pColor.</summary>
        private static bool DrawnWith(MainForm pForm, Color pColor)
        {
            // The inner TreeList is drawn, not the wrapper, so only the tree's own painting is
            // scanned.
            Control tree = LifeMgrDatabase.Field<Control>(pForm.CurrentTreeList, "TreeListView");
            using (Bitmap bitmap = new Bitmap(tree.Width, tree.Height))
            {
                tree.DrawToBitmap(bitmap, new Rectangle(Point.Empty, tree.Size));
                // Pixels are scanned row by row from index i; with a width of 100, i = 250 is (50,
                // 2). Colours are compared as ARGB ints, so alpha must match too.
                return Enumerable.Range(0, bitmap.Width * bitmap.Height).Any(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb() == pColor.ToArgb());
            }
        }

        // ---- Skins

        [Fact]
        public void SkinGalleryAppliesTheSkinAndKeepsItForTheNextStart()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                RibbonGalleryBarItem gallery = LifeMgrDatabase.Field<RibbonGalleryBarItem>(form, "rgBiSkins");
                GalleryItem skin = gallery.Gallery.Groups.Cast<GalleryItemGroup>().SelectMany(g => g.Items.Cast<GalleryItem>())
                    .First(i => i.Caption != Settings.Default.DefaultLookAndFeelSkin);
                ClickGallery(gallery, skin);
                // Both the active skin and the saved setting must hold the clicked caption.
                Assert.Equal(skin.Caption, DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
                Assert.Equal(skin.Caption, Settings.Default.DefaultLookAndFeelSkin);
            });
        }

        // ---- Undo last actions / history gallery

        [Fact]
        public void UndoOfPurchasedItemsPutsThemBackOnTheListAndOutOfTheHistory()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                // Where Undo is drawn in its group, after the History gallery.
                BarItem undoButton = LifeMgrDatabase.Field<BarButtonItem>(form, "brBtnItmUndo");
                // The undo button's left edge is found in the ribbon's view info by matching each
                // item view's link to brBtnItmUndo. It is kept as a function so the same lookup
                // can run again after the purchase.
                Func<int> undoLeft = () => LifeMgrDatabase.Field<RibbonControl>(form, "rbnCtrlMainForm").ViewInfo.Panel.Groups.Cast<RibbonPageGroupViewInfo>()
                    .SelectMany(g => g.Items.Cast<RibbonItemViewInfo>()).First(i => ((BarItemLink)i.Item).Item == undoButton).Bounds.Left;
                int left = undoLeft();
                // The first seller node is focused before Purchased All Items is clicked.
                form.CurrentTreeList.FocusedNode = Nodes(form, Global.TableType.SELLER)[0];
                LifeMgrDatabase.Click(form, "brBtnItmPurchasedAllItems");
                Assert.Empty(Nodes(form, Global.TableType.SHOPPINGITEM));
                // Both items are now bought and marked deleted.
                Assert.Equal(2, Convert.ToInt32(Db("SELECT COUNT(*) FROM ShoppingItem WHERE Deleted = 1 AND PurchasedDate IS NOT NULL")));
                RibbonGalleryBarItem history = LifeMgrDatabase.Field<RibbonGalleryBarItem>(form, "rgBiHistory");
                // The purchase adds a single history entry.
                Assert.Single(history.Gallery.Groups[0].Items);
                Assert.Equal(left, undoLeft());   // the gallery keeps its width with an entry

                PopupMenu undoMenu = LifeMgrDatabase.Field<PopupMenu>(form, "ppMnUndo");
                BarItem undo = undoMenu.ItemLinks[0].Item;
                // PerformClick(BarItemLink) is non-public, so the overload is picked by reflection
                // from the link's type and called with the undo menu's first link.
                undo.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                    .Invoke(undo, new object[] { undoMenu.ItemLinks[0] });
                LifeMgrDatabase.Pump();

                Assert.Equal(2, Convert.ToInt32(Db("SELECT COUNT(*) FROM ShoppingItem WHERE Deleted = 0 AND PurchasedDate IS NULL")));
                Assert.Equal(new[] { Apples, Milk }, Nodes(form, Global.TableType.SHOPPINGITEM).Select(n => Text(form, n)).OrderBy(s => s));
                // Undo removes the entry from the history gallery and, with nothing left, disables
                // Undo.
                Assert.Empty(history.Gallery.Groups[0].Items);
                Assert.False(LifeMgrDatabase.Field<BarButtonItem>(form, "brBtnItmUndo").Enabled);
            });
        }

        [Fact]
        public void UndoAfterMoreActionsThanTheUndoBufferHoldsUndoesTheLatest()
        {
            // Eleven copies of the same item seed, joined into one script.
            LifeMgrDatabase.WithMainForm(JobData.Apples + string.Concat(Enumerable.Repeat(JobData.Item(1, 1, 1), 11)), form =>
            {
                // Eleven purchases, one at a time: one more than the undo buffer keeps.
                int latestID = -1;
                for (int i = 0; i < 11; i++)
                {
                    // The first item node is focused each round; the bought item leaves the tree
                    // after each purchase, so each round buys a different item.
                    form.CurrentTreeList.FocusedNode = Nodes(form, Global.TableType.SHOPPINGITEM)[0];
                    // The ID is read before the click, so after the loop it holds the eleventh and
                    // latest item bought.
                    latestID = form.CurrentTreeList.GetNodeDBID(form.CurrentTreeList.FocusedNode);
                    LifeMgrDatabase.Click(form, "brBtnItmPurchasedItem");
                }

                PopupMenu undoMenu = LifeMgrDatabase.Field<PopupMenu>(form, "ppMnUndo");
                // Ten links remain, so the oldest of the eleven actions has been dropped.
                Assert.Equal(10, undoMenu.ItemLinks.Count);
                BarItem undo = undoMenu.ItemLinks[0].Item;
                undo.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                    .Invoke(undo, new object[] { undoMenu.ItemLinks[0] });
                LifeMgrDatabase.Pump();

                // One item is back on the list; if any other item had been restored, its ID would
                // differ from latestID.
                Assert.Equal(latestID, Convert.ToInt32(Db("SELECT ItemID FROM ShoppingItem WHERE Deleted = 0 AND PurchasedDate IS NULL")));
            });
        }

        // ---- Shopping-item history

        [Fact]
        public void ItemHistoryOpensTheListAnEarlierItemOfTheProductWasBoughtFrom()
        {
            // A Milk item bought earlier from list Get Later (4).
            string boughtEarlier = "INSERT INTO ShoppingItem (BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, PurchasedDate, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip) " +
                                   "VALUES (2, 4, 1, 1, 0, 0, 0, 1, 0, 1, '2026-11-02', 1, 0, N'', 1, N'');";
            LifeMgrDatabase.WithMainForm(Groceries + boughtEarlier, form =>
            {
                string[] shown = null;
                LifeMgrDatabase.Answer<FmShoppingItemHistory>(f =>
                {
                    // The find text narrows the history to milk items before the list entries are
                    // read.
                    LifeMgrDatabase.Field<TextEdit>(f, "txteFind").Text = "milk";
                    CheckedListBoxControl lists = LifeMgrDatabase.Field<CheckedListBoxControl>(f, "chklstListsTrips");
                    // The entries are captured inside the handler, while the dialog is open, for
                    // the assertions after it closes.
                    shown = lists.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Select(i => i.Value.ToString()).ToArray();
                    // Checking the Get Later entry makes View open that list.
                    lists.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().First(i => i.Value.ToString().StartsWith("List: Get Later")).CheckState = CheckState.Checked;
                    Press(f, "sBtnView");
                });
                LifeMgrDatabase.Click(form, "brBtnItmShopItemHistory");

                // The expected text is built with ToShortDateString, so it matches the dialog
                // under the current culture.
                Assert.Contains("List: Get Later - purchased " + new DateTime(2026, 11, 2).ToShortDateString(), shown);
                Assert.Contains("List: <None> - on the list", shown);
                // Viewing opens Get Later in the second tab and makes it the current tree, whose
                // root shows the list name.
                Assert.Equal(new[] { "<None>", "Get Later" }, StartTests.TabTexts(form).Take(2));
                Assert.Equal("Get Later", Text(form, form.CurrentTreeList.GetRootNode()));
            });
        }

        // ---- Search / filter

        [Fact]
        public void FindInCurrentListFiltersTheItemsAndFocusesThePickedOne()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                form.CurrentTreeList.FocusedNode = form.CurrentTreeList.GetRootNode();
                CustomFindShopItemsCurrentList find = LifeMgrDatabase.Field<CustomFindShopItemsCurrentList>(form, "cstmFindShopItemsCurrentList");
                // ShowPopup opens the find popup at (100, 100), and Pump lets the filtered list
                // fill.
                find.ShowPopup(null, new System.Drawing.Point(100, 100));
                LifeMgrDatabase.Pump();
                // With no filter, both items are listed.
                Assert.Equal(2, find.lstFiltered.ItemCount);

                find.txteFilter.Text = "mil";
                LifeMgrDatabase.Pump();
                Assert.Equal(1, find.lstFiltered.ItemCount);
                // Return in the filter box picks the single remaining entry and focuses its node.
                Raise(find.txteFilter, "OnKeyDown", new KeyEventArgs(Keys.Return));

                Assert.Equal(Milk, Text(form, form.CurrentTreeList.FocusedNode));
            });
        }

        // ---- Notes

        [Fact]
        public void DoubleClickOnANotesCellEditsTheItemNotesInTheDatabaseAndTheCell()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                LifeMgrDatabase.Click(form, "brBtnItmExpandAll");
                // The Notes column starts hidden, and the label click shows it so that its cell
                // has bounds.
                LeftClick(LifeMgrDatabase.Field<LabelControl>(form, "lblShowHideNotesColumn"));
                UcTreeListView tree = form.CurrentTreeList;
                DevExpress.XtraTreeList.TreeList view = LifeMgrDatabase.Field<DevExpress.XtraTreeList.TreeList>(tree, "TreeListView");
                // The cell's bounds are read after expanding the tree and showing the column, so
                // they lie on screen.
                System.Drawing.Rectangle cell = view.GetCellViewInfo(Item(form, Apples), tree.tlcNotesColumn).Bounds;

                tree.FocusedNode = Item(form, Apples);
                // The notes dialog opened by the double-click is answered with new item and
                // product notes.
                LifeMgrDatabase.Answer<FmNotes>(f =>
                {
                    f.ShoppingItemNotes = "ripe ones";
                    f.ProductNotes = "from the farm";
                    Press(f, "sBtnOK");
                });
                // OnMouseDown with a click count of 2, at a point 2 pixels inside the cell, is
                // taken as a double-click on that cell.
                Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0));

                // Item 2 is Apples in the seed.
                Assert.Equal("ripe ones", Db("SELECT ShoppingItemNotes FROM ShoppingItem WHERE ItemID = 2"));
                Assert.Contains("ripe ones", Item(form, Apples).GetDisplayText(tree.tlcNotesColumn));
                // The Product Info pane follows the product's new notes, so clicking other nodes keeps them.
                tree.FocusedNode = Item(form, Milk);
                LifeMgrDatabase.Pump();
                tree.FocusedNode = Item(form, Apples);
                LifeMgrDatabase.Pump();
                tree.FocusedNode = Item(form, Milk);
                LifeMgrDatabase.Pump();
                // Apples is product 3.
                Assert.Equal("from the farm", Db("SELECT ProductNotes FROM Product WHERE ProductID = 3"));
            });
        }

        [Fact]
        public void RenamingTheProductInTheProductInfoPaneRenamesItsItemsInTheList()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                UcTreeListView tree = form.CurrentTreeList;
                // Focusing Milk loads its product into the Product Info pane, and the new name is
                // then typed into the pane.
                tree.FocusedNode = Item(form, Milk);
                LifeMgrDatabase.Pump();
                LifeMgrDatabase.Field<UcProductInfo>(form, "mUcProductInfoMainFormPane").txteProductName.Text = "Whole Milk";

                // Moving focus to another node commits the pane's edit, which renames product 2.
                tree.FocusedNode = Item(form, Apples);
                LifeMgrDatabase.Pump();

                Assert.Equal("Whole Milk", Db("SELECT ProductName FROM Product WHERE ProductID = 2"));
                // Exactly one item shows the new product name.
                Assert.Single(Nodes(form, Global.TableType.SHOPPINGITEM), n => Text(form, n) == "Organic / Whole Milk");
            });
        }

        // ---- Print

        [Fact]
        public void PrintWithOptionsSavesTheExtraLineChoiceAndPreviewsTheListRows()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                // A temporary file receives the preview's text export.
                string previewed = null, file = Path.GetTempFileName();
                LifeMgrDatabase.Answer<FmPrintingOptions>(f =>
                {
                    // The extra-line option is set, and Print closes the options dialog, which
                    // opens the preview answered next.
                    f.chkeInsertExtraLine.Checked = true;
                    Press(f, "sBtnPrint");
                });
                LifeMgrDatabase.Answer<PrintPreviewRibbonFormEx>(p =>
                {
                    p.PrintingSystem.ExportToText(file);   // the document the preview shows, as text
                    previewed = File.ReadAllText(file);
                    // Closing the preview lets the print click return.
                    p.Close();
                });
                LifeMgrDatabase.Click(form, "brBtnItmPrintAll");
                // The temporary file is removed once its text is in memory.
                File.Delete(file);

                Assert.True(Settings.Default.Print_ExtraLine_BelowDepartments);
                // The ribbon's extra-line toggle shows the saved choice.
                Assert.True(LifeMgrDatabase.Field<BarButtonItem>(form, "brBtnItmPrintAddExtraLine").Down);
                Assert.NotNull(previewed);
                // The preview holds the list's name and both item rows.
                Assert.Contains("<None>", previewed);
                Assert.Contains(Milk, previewed);
                Assert.Contains(Apples, previewed);
                // No preview form is left in Application.OpenForms after Close.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is PrintPreviewRibbonFormEx);
            });
        }

        [Fact]
        public void PrintingOptionsAreKeptAndPrintCheckedPreviewsTheCheckedItemsOnly()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                LifeMgrDatabase.Answer<FmPrintingOptions>(f =>
                {
                    f.chkeInsertExtraLine.Checked = true;
                    Press(f, "sBtnPrint");
                });
                // Printing Options alone saves the setting, without a preview.
                LifeMgrDatabase.Click(form, "brBtnItmPrintingOptions");
                Assert.True(Settings.Default.Print_ExtraLine_BelowDepartments);

                string previewed = null, file = Path.GetTempFileName();
                // Only Milk is checked before Print Checked.
                JobData.Check(Item(form, Milk));
                LifeMgrDatabase.Answer<FmPrintingOptions>(f => Press(f, "sBtnPrint"));
                LifeMgrDatabase.Answer<PrintPreviewRibbonFormEx>(p =>
                {
                    p.PrintingSystem.ExportToText(file);
                    previewed = File.ReadAllText(file);
                    p.Close();
                });
                LifeMgrDatabase.Click(form, "brBtnItmPrintChecked");
                File.Delete(file);

                Assert.Contains(Milk, previewed);
                // Apples, which is unchecked, is left out of the preview.
                Assert.DoesNotContain(Apples, previewed);
            });
        }

        [Fact]
        public void PrintFromThePreviewToThePdfPrinterGivesAPdfHoldingTheListItems()
        {
            // Taken one second early, so a PDF written within the starting second still passes the
            // LastWriteTime filter.
            DateTime start = DateTime.Now.AddSeconds(-1);
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                LifeMgrDatabase.Answer<FmPrintingOptions>(f => Press(f, "sBtnPrint"));
                LifeMgrDatabase.Answer<PrintPreviewRibbonFormEx>(p =>
                {
                    // Mono's print dialog (the default printer, PDF) is answered OK from a timer in its modal loop.
                    Timer answer = new Timer { Interval = 100 };
                    // Each tick looks for the visible Print dialog, and does nothing until it
                    // exists.
                    answer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Print" && f.Visible);
                        if (dialog == null) return;
                        // The timer is disposed before the click, so a later tick cannot press the
                        // button again.
                        answer.Dispose();
                        dialog.AcceptButton.PerformClick();
                    };
                    answer.Start();
                    BarItem print = p.Ribbon.Pages[0].Groups[0].ItemLinks[0].Item;   // Print...
                    // The non-public PerformClick(BarItemLink) is called with a null link.
                    print.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BarItemLink) }, null)
                        .Invoke(print, new object[] { null });
                    // The preview is closed after the print call returns.
                    p.Close();
                });
                LifeMgrDatabase.Click(form, "brBtnItmPrintAll");
            });

            // cups-pdf writes the job's PDF into ~/PDF a moment later.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), text = null;
            // Polls up to 100 times, 300 ms apart, for about 30 seconds in all, and stops at the
            // first recent PDF whose text holds Milk.
            for (int i = 0; i < 100 && text == null; i++)
            {
                System.Threading.Thread.Sleep(300);
                if (Directory.Exists(folder))
                    text = new DirectoryInfo(folder).GetFiles("*.pdf").Where(f => f.LastWriteTime >= start).Select(f => PdfText(f.FullName)).FirstOrDefault(t => t.Contains(Milk));
            }
            // text stays null if no such PDF appeared, and the assertion then fails as well.
            Assert.Contains(Apples, text);
        }

        private static string PdfText(string pFile)
        {
            // The file name is quoted so that a path with spaces stays one argument, and "-" sends
            // the text to standard output.
            using (System.Diagnostics.Process pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pFile + "\" -")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Standard output is read to the end before WaitForExit, so the process cannot
                // block on a full output pipe.
                string text = pdftotext.StandardOutput.ReadToEnd();
                pdftotext.WaitForExit();
                return text;
            }
        }

        // ---- Export / save list as file

        [Fact]
        public void ExportWritesAFileOfEachChosenTypeHoldingTheListItems()
        {
            // A fresh folder named with a GUID keeps earlier exports out of the file count.
            string folder = Path.Combine(Path.GetTempPath(), "ShopMgrExport_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                Settings.Default.SaveAsXls = Settings.Default.SaveAsCsv = Settings.Default.SaveAsTxt = "Checked";   // not in the dialog
                LifeMgrDatabase.Answer<FmExportList>(f =>
                {
                    LifeMgrDatabase.Field<ButtonEdit>(f, "btnSavePath").Text = folder;
                    LifeMgrDatabase.Field<TextEdit>(f, "txteFileName").Text = "Groceries";
                    // Every type box in the dialog is checked.
                    foreach (CheckedListBoxItem type in LifeMgrDatabase.Field<CheckedListBoxControl>(f, "chkListTypes").Items)
                        type.CheckState = CheckState.Checked;   // PDF, RTF, HTML, MHT, JPG
                    Press(f, "btnSave");
                });
                LifeMgrDatabase.Click(form, "brBtnItmExportList");
            });
            // Builds the path of each exported file from its extension.
            Func<string, string> file = ext => Path.Combine(folder, "Groceries." + ext);
            // Code page 28591 maps each byte to one character, so binary files can be searched for
            // ASCII text without decoding errors.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string mht = File.ReadAllText(file("mht"));
            // The MHT text is split at blank lines, and block index 2, the third, is taken as the
            // base64 body and decoded as UTF-8.
            var texts = new Dictionary<string, string>
            {
                ["pdf"] = latin1.GetString(File.ReadAllBytes(file("pdf"))),   // text operands of the content stream
                ["rtf"] = File.ReadAllText(file("rtf")), ["html"] = File.ReadAllText(file("html")),
                ["mht"] = Encoding.UTF8.GetString(Convert.FromBase64String(mht.Split(new[] { "\r\n\r\n" }, StringSplitOptions.None)[2])),
                ["xls"] = latin1.GetString(File.ReadAllBytes(file("xls"))),   // BIFF label cells
                ["csv"] = File.ReadAllText(file("csv")), ["txt"] = File.ReadAllText(file("txt"))
            };
            // Each format is first recognised by its leading signature.
            Assert.StartsWith("%PDF-", texts["pdf"]);
            Assert.StartsWith("{\\rtf1", texts["rtf"]);
            Assert.StartsWith("MIME-Version: 1.0", mht);
            Assert.Equal("\u0009\u0008", texts["xls"].Substring(0, 2));   // BOF
            // Every format must hold both item texts; the key names the format that fails.
            Assert.All(texts, t => Assert.True(t.Value.Contains(Milk) && t.Value.Contains(Apples), t.Key));
            // In the PDF, the item text appears as the string operand of a Tj text operator.
            Assert.Contains("(" + Milk + ") Tj", texts["pdf"]);
            using (Image jpg = Image.FromFile(file("jpg")))
                Assert.True(jpg.RawFormat.Equals(ImageFormat.Jpeg) && jpg.Width > 0 && jpg.Height > 0);
            // Eight files: the five types checked in the dialog, plus XLS, CSV and TXT from the
            // settings.
            Assert.Equal(8, Directory.GetFiles(folder).Length);
            Directory.Delete(folder, true);
        }

        // ---- Auto-export settings

        [Fact]
        public void AutoExportSettingsOpenForTheViewedList()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                int listID = -1;
                LifeMgrDatabase.Answer<FmExportListsAuto>(f =>
                {
                    // The dialog's viewed list ID is read while it is open; 1 is the list shown at
                    // start.
                    listID = f.CurrentlyViewedListID;
                    // Cancel is pressed and Close is called, so the dialog ends either way.
                    Press(f, "sBtnCancel");
                    f.Close();
                });
                LifeMgrDatabase.Click(form, "brBtnItmAutoSaveLists");
                Assert.Equal(1, listID);
            });
        }

        // ---- Back up the database

        private static string BackupFile
        {
            // No separator is added between the backup folder and the file name, so the folder
            // value must end with one.
            get { return LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory + Environment.MachineName + "_LifeMgr_DBBackup.bak"; }
        }

        [Fact]
        public void BackupAsksWhereAndWritesTheDatabaseThereOnlyWhenConfirmed()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                List<string> boxes = new List<string>();
                // Any earlier backup is removed, so File.Exists reflects only this test.
                File.Delete(BackupFile);
                // Cancelling the first confirmation box must leave no backup file.
                using (LifeMgrDatabase.CloseMessageBoxes(boxes, DialogResult.Cancel))
                    LifeMgrDatabase.Click(form, "brBtnItmBackupDB");
                Assert.False(File.Exists(BackupFile));

                using (LifeMgrDatabase.CloseMessageBoxes(boxes, DialogResult.OK))
                    LifeMgrDatabase.Click(form, "brBtnItmBackupDB");
                // One box per click: the refused confirmation and the confirmed one, whose text
                // names the backup folder.
                Assert.Equal(2, boxes.Count);
                Assert.Contains(LifeMgrPaths.MyDocumentsCurrentUserProductNameBackupDirectory, boxes[1]);
                // The backup holds the seeded brand/type name as text.
                Assert.Contains("N'Organic'", File.ReadAllText(BackupFile));
            });
        }

        [Fact]
        public void NightlyBackupTimerBacksUpOnlyInTheHourAfterMidnightAndWaitsForTheNextOne()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                File.Delete(BackupFile);
                // The timer's tick handler is non-public, so it is called by reflection with the
                // timer as sender.
                Timer timer = LifeMgrDatabase.Field<Timer>(form, "mPeriodicDBbackupTimer");
                DateTime now = DateTime.Now;
                typeof(MainForm).GetMethod("mPeriodicDBbackupTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { timer, EventArgs.Empty });

                // A backup is written only when the tick runs before 1 o'clock.
                Assert.Equal(now.Hour < 1, File.Exists(BackupFile));
                // Until the next midnight, plus MAX_USERACTION_HISTORY_BUFFER minutes.
                int buffer = (int)typeof(MainForm).GetField("MAX_USERACTION_HISTORY_BUFFER", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // At 23:30, for example, this is 30 minutes to midnight plus the buffer; the
                // 1.5-minute margin covers the time between reading now and the tick.
                double minutes = (now.Date.AddDays(1) - now).TotalMinutes + buffer;
                Assert.InRange(timer.Interval / 60000.0, minutes - 1.5, minutes + 1.5);
                // The timer stays running after the tick.
                Assert.True(timer.Enabled);
            });
        }

        // ---- Help / About / video tutorials

        [Fact]
        public void AboutShowsTheProgramVersion()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                string version = null;
                LifeMgrDatabase.Answer<FmAbout>(f =>
                {
                    version = LifeMgrDatabase.Field<LabelControl>(f, "lblVersionNumber").Text;
                    f.Close();
                });
                LifeMgrDatabase.Click(form, "brBtnItmAboutShopMgr");
                // The About label must show the version of MainForm's assembly.
                Assert.Equal(typeof(MainForm).Assembly.GetName().Version.ToString(), version);
            });
        }

        [Fact]
        public void VideoTutorialsFindTheirPagesAndHandTheMenuPageToTheShell()
        {
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                List<string> boxes = new List<string>();
                Global.FullAppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');   // as InitApp sets it
                // The page exists (no "Could not find menu file!" box) and goes to the shell, which has no
                // browser to open it with on this machine.
                using (LifeMgrDatabase.CloseMessageBoxes(boxes, DialogResult.OK))
                {
                    // Click surfaces the shell's failure as a TargetInvocationException, whose
                    // inner Win32Exception shows that the page reached the shell.
                    var shell = Assert.Throws<TargetInvocationException>(() => LifeMgrDatabase.Click(form, "brBtnItmVideoTutorials"));
                    Assert.IsType<System.ComponentModel.Win32Exception>(shell.InnerException);
                }
                // No message box appeared, so the menu page was found.
                Assert.Empty(boxes);

                // The page of each topic that Videos.ShowVideo opens.
                string[] topics = (string[])typeof(Videos).GetField("VideoPaths", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // There must be one page for each TutorialVideos value.
                Assert.Equal(Enum.GetValues(typeof(Videos.TutorialVideos)).Length, topics.Length);
                // Backslashes in the stored paths are turned into slashes for this file system.
                Assert.All(topics, page => Assert.True(File.Exists((Global.FullAppPath + Videos.TutorialVideoPath + page).Replace('\\', '/')), page));
            });
        }

        // ---- User feedback, Exit

        private static string[] FeedbackLogs()
        {
            // Feedback logs are the files in the log folder whose names start with the
            // UserFeedback log type.
            return Directory.GetFiles(LifeMgrPaths.LogPath, LogType.UserFeedback + "*");
        }

        [Fact]
        public void FeedbackGivenAtExitIsWrittenToAUserFeedbackLog()
        {
            // Old feedback logs are removed, so Single below sees only this run's log.
            foreach (string log in FeedbackLogs()) File.Delete(log);
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                LifeMgrDatabase.Answer<FmUserFeedback>(f =>
                {
                    // Option index 2 with a comment leads to the Like, with-comments log name
                    // asserted below.
                    LifeMgrDatabase.Field<RadioGroup>(f, "rdgFeedbackOptions").SelectedIndex = 2;
                    LifeMgrDatabase.Field<MemoEdit>(f, "memeComments").Text = "Handy lists";
                    Press(f, "sBtnOK");
                });
                // Exit shows the feedback dialog answered above.
                LifeMgrDatabase.Click(form, "brBtnItmExit");

                string log = Assert.Single(FeedbackLogs());
                Assert.Contains("_Like_WithComments_", Path.GetFileName(log));
                string text = File.ReadAllText(log);
                Assert.Contains("[SELECTION:Like]", text);
                Assert.Contains("Handy lists", text);
            });
        }

        [Fact]
        public void ExitSavesTheShownListsAndTheDockLayoutAndNoCommentWritesNoFeedback()
        {
            foreach (string log in FeedbackLogs()) File.Delete(log);
            string dockLayout = LifeMgrPaths.ProgramDataAllUserLifeMgr + Global.gMainFormDockingLayoutXmlFile;
            LifeMgrDatabase.WithMainForm(Groceries, form =>
            {
                // The dock layout file and the last-shown settings are cleared, so only exit can
                // write them again.
                File.Delete(dockLayout);
                Settings.Default.LastShown_ListIDs = string.Empty;
                Settings.Default.LastViewed_ListID = 0;
                LifeMgrDatabase.Answer<FmUserFeedback>(f => Press(f, "sBtnOK"));
                LifeMgrDatabase.Click(form, "brBtnItmExit");

                // The form is disposed after exit.
                Assert.True(form.IsDisposed);
                // List 1, the only list shown, is saved as both the shown list and the viewed
                // list.
                Assert.Equal("1", Settings.Default.LastShown_ListIDs);
                Assert.Equal(1, Settings.Default.LastViewed_ListID);
                Assert.True(File.Exists(dockLayout));
                // OK pressed with nothing changed in the dialog writes no feedback log.
                Assert.Empty(FeedbackLogs());
            });
        }

        // ---- Check for updates

        /// <summary>
        /// FmAppUpdate shows the running program's version (Assembly.GetEntryAssembly()), which a test domain
        /// lacks: running an empty program in the domain makes it the domain's entry assembly, as ShopMgr.exe is
        /// in the program's.
        /// </summary>
        private static void SetEntryAssembly()
        {
            // An existing entry assembly is kept and nothing is built.
            if (Assembly.GetEntryAssembly() != null) return;
            string folder = Path.GetTempPath(), file = "EmptyProgram" + Guid.NewGuid().ToString("N") + ".exe";
            // The assembly is defined for saving only, in the temp folder, under a unique name.
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(Path.GetFileNameWithoutExtension(file)), System.Reflection.Emit.AssemblyBuilderAccess.Save, folder);
            var type = builder.DefineDynamicModule(file, file).DefineType("EmptyProgram");
            var main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            // Main holds only a return.
            main.GetILGenerator().Emit(System.Reflection.Emit.OpCodes.Ret);
            type.CreateType();
            // Main becomes the entry point, so the saved file is an executable.
            builder.SetEntryPoint(main);
            builder.Save(file);
            // Executing it in the current domain makes it the domain's entry assembly, and the
            // file is then deleted.
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, file));
            File.Delete(Path.Combine(folder, file));
        }

        // No main window is needed: AppUpdate.ShowCheckForUpdate is all that the ribbon item's handler calls.

        private static string UpdateFolder(string pVersion, string pNotes, int pPackageSize)
        {
            // A unique temp folder acts as the update location.
            string folder = Path.Combine(Path.GetTempPath(), "ShopMgrUpdates_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The package is pPackageSize zero bytes and is named after the version, as the
            // manifest refers to it.
            File.WriteAllBytes(Path.Combine(folder, "ShopMgr-" + pVersion + ".zip"), new byte[pPackageSize]);
            // The manifest names the version, the package file and the notes text.
            File.WriteAllText(Path.Combine(folder, "Update.xml"), "<Update Version=\"" + pVersion + "\" PostedDateUtc=\"2026-12-01\" Package=\"ShopMgr-" + pVersion + ".zip\">" + pNotes + "</Update>");
            // The setting is set by name through the settings indexer.
            Settings.Default["AppUpdateLocation"] = folder;
            // Mono posts every WindowsFormsSynchronizationContext event (here the update controller's) through one
            // control, made on the first thread that used one, which in a test run may have ended: this thread's
            // control takes its place, as the program's one UI thread's is.
            Control poster = new Control();
            // CreateControl gives the control a handle on this thread before it is installed.
            poster.CreateControl();
            // invoke_control is a non-public static field of WindowsFormsSynchronizationContext,
            // so it is replaced by reflection.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, poster);
            SetEntryAssembly();
            AppUpdate.InitAppLifeUpdate();
            return folder;
        }

        [Fact]
        public void CheckForUpdatesWithNothingNewerSaysNoUpdate()
        {
            string folder = UpdateFolder("1.0.0.0", "Same.", 10);
            List<string> boxes = new List<string>();
            try
            {
                using (LifeMgrDatabase.CloseMessageBoxes(boxes, DialogResult.OK))
                    AppUpdate.ShowCheckForUpdate();
                // Exactly one box is shown, holding the no-update text.
                Assert.Equal(new[] { "No update available.  You are using the latest version." }, boxes);
            }
            finally
            {
                // Close and the folder removal run even when the check fails.
                AppUpdate.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CheckForUpdatesDownloadsANewerVersionAndMarksTheAppUpdated()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Any earlier Update folder under the test's base directory is removed, so the size
            // check below sees this download.
            if (Directory.Exists(Path.Combine(bin, "Update"))) Directory.Delete(Path.Combine(bin, "Update"), true);
            string folder = UpdateFolder("1.1.0.0", "Faster lists.", 300000);
            try
            {
                // The flag is reset, so the assertion shows that this run set it.
                AppSettings.AppUpdated = false;
                string notes = null;
                LifeMgrDatabase.Answer<FmAppUpdate>(f =>
                {
                    SimpleButton next = LifeMgrDatabase.Field<SimpleButton>(f, "sBtnCheckDownloadApply");
                    Timer step = new Timer { Interval = 100 };
                    step.Tick += (s, e) =>
                    {
                        // Ticks do nothing while the step button is hidden.
                        if (!next.Visible) return;
                        // The notes are read at the Download stage, before the button moves on.
                        if (next.Text == "Download Update") notes = LifeMgrDatabase.Field<MemoEdit>(f, "memeChangeNotes").Text;
                        // At Apply Update the timer stops, and that stage is still clicked once.
                        if (next.Text == "Apply Update") step.Stop();
                        next.PerformClick();
                    };
                    step.Start();
                });
                AppUpdate.ShowCheckForUpdate();

                Assert.Equal("Faster lists.", notes);
                // The downloaded package keeps the 300000 bytes written by UpdateFolder.
                Assert.Equal(300000, new FileInfo(Path.Combine(bin, "Update", "ShopMgr-1.1.0.0.zip")).Length);
                // Then ApplyUpdate.exe is started from the program's folder (Application.ExecutablePath), which in a
                // test host is the test runner's: that start is not checked here.
                Assert.True(AppSettings.AppUpdated);
            }
            finally
            {
                AppUpdate.Close();
                // The flag is cleared again for later tests.
                AppSettings.AppUpdated = false;
                Directory.Delete(folder, true);
            }
        }
    }
}
