/*
 * Checks how the main window's list tree groups, checks and undoes shopping items, and how the
 * Organizer's tree moves a brand type by drag and drop. Each test runs in
 * LifeMgrDatabase.WithMainForm with Data, which adds to PopupEditorTests.Data a seller Store, its
 * Aisle 5 holding Produce, and a second Gala item, with both items at Store. Items and Ancestors
 * read the tree: item nodes, then the texts of their ancestors up to the list node. SetRowTypes
 * sets up a dialog answer before clicking the ribbon button, since the click only returns once the
 * modal dialog is closed. Center and Raise act out a mouse drag by calling Control's protected On*
 * methods by reflection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ShopMgr.Organizer;
using Xunit;

namespace ShopMgr.Tests
{
    /// <summary>
    /// The list trees in the main window, and the Organizer's tree, on the restored LifeMgr database.
    /// </summary>
    public class TreeLayerTests
    {
        /// <summary>
        /// PopupEditorTests.Data, and seller "Store" (2) whose "Aisle 5" (6, after the Default seller's) holds Produce; two Gala items of Store on
        /// list 1 ("&lt;None&gt;").
        /// </summary>
        private const string Data = PopupEditorTests.Data +
            "INSERT INTO Seller (SellerName, SellerNotes, OnlineSeller, Deleted) VALUES (N'Store', N'', 0, 0); " +
            "INSERT INTO SellerAisle (SellerID, AisleName, AisleNotes) VALUES (2, N'Aisle 5', N''); " +
            "INSERT INTO SellerDeptAisle (SellerID, DeptID, AisleID) VALUES (2, 2, 6); " +
            "UPDATE ShoppingItem SET SellerID = 2; " +
            "INSERT INTO ShoppingItem (BrandTypeID, ShoppingListID, SellerID, UnitID, ProjectID, BuyOnline, Coupon, TagID, ReturnItem, Deleted, Quantity, PricePaid, ShoppingItemNotes, ShoppingTripID, ToDoBeforeTrip) " +
            "VALUES (2, 1, 2, 1, 0, 0, 0, 1, 0, 0, 2, 0, N'', 1, N''); ";

        /// <summary>
        /// Every item node in the current tree, in the order Find_TreeNodes returns them.
        /// </summary>
        private static TreeListNode[] Items(MainForm pForm)
        {
            return pForm.CurrentTreeList.Find_TreeNodes(pForm.CurrentTreeList.GetRootNode(), -1, (int)Global.TableType.SHOPPINGITEM);
        }

        /// <summary>The texts of a node's ancestors, nearest first, read through ParentNode.</summary>
        private static string[] Ancestors(MainForm pForm, TreeListNode pNode)
        {
            var texts = new System.Collections.Generic.List<string>();
            // Walks up until ParentNode is null, so the last text is the top node, the list.
            for (TreeListNode node = pNode.ParentNode; node != null; node = node.ParentNode)
                texts.Add(node.GetDisplayText(pForm.CurrentTreeList.tlcTreeNodeColumn));
            return texts.ToArray();
        }

        /// <summary>Picks row types pIndex in the node-level settings (ribbon "Columns and levels ...") and confirms.</summary>
        private static void SetRowTypes(MainForm pForm, int pIndex)
        {
            bool answered = false;
            // The answer must be set up before Click: its timer ticks inside the dialog's modal
            // loop, and Click returns only after the dialog closes.
            LifeMgrDatabase.Answer<TreeList_ColumnNodeSettings>(fm =>
            {
                answered = true;
                // The tests pass TreeNodeColumn_States values as the index, so the radio items are
                // taken to be in that enum's order.
                LifeMgrDatabase.Field<RadioGroup>(fm, "rdgVisibleRowTypes").SelectedIndex = pIndex;
                LifeMgrDatabase.Field<SimpleButton>(fm, "sBtnDone").PerformClick();
            });
            LifeMgrDatabase.Click(pForm, "brBtnItmSellerDeptAisle");
            // answered stays false if the dialog never showed, so a wrong button fails here.
            Assert.True(answered);
        }

        private static void PerformClick(BarItem pItem)
        {
            // The PerformClick overload taking a BarItemLink, called with null as in
            // LifeMgrDatabase.Click, but on an item object rather than a field name.
            pItem.GetType().GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(BarItemLink) }, null)
                .Invoke(pItem, new object[] { null });
            LifeMgrDatabase.Pump();
        }

        [Fact]
        public void TheNodeLevelSettingsGroupTheItemsUnderTheirSellerAisleAndDepartmentNodes()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {

                SetRowTypes(form, (int)UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT);
                Assert.Equal(UcTreeListView.TreeNodeColumn_States.LIST_DEPARTMENT, form.CurrentTreeList.TreeNodeColumnState);
                // Grouping by department puts each item under Produce, under the list node
                // "<None>".
                Assert.All(Items(form), item => Assert.Equal(new[] { "Produce", "<None>" }, Ancestors(form, item)));

                SetRowTypes(form, (int)UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE);
                // Grouping by seller aisle uses the SellerDeptAisle row: Produce at Store is in
                // Aisle 5.
                Assert.Equal(new[] { "Aisle 5", "Store", "<None>" }, Ancestors(form, Items(form)[0]));

                SetRowTypes(form, (int)UcTreeListView.TreeNodeColumn_States.LIST_SELLER_AISLE_DEPARTMENT);
                TreeListNode[] items = Items(form);
                Assert.Equal(2, items.Length);
                Assert.Equal(new[] { "Produce", "Aisle 5", "Store", "<None>" }, Ancestors(form, items[0]));
                // Both items share one Produce node rather than getting a node each.
                Assert.Same(items[0].ParentNode, items[1].ParentNode);
            });
        }

        [Fact]
        public void CheckingItemsCountsThemChecksTheirParentsWhenAllAreCheckedAndUncheckingTheListClearsAll()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                TreeListNode[] items = Items(form);
                BarItem cancelChecked = LifeMgrDatabase.Field<BarItem>(form, "brBtnItmCancelGettingChecked");
                Managers.CheckedItemsManager counts = form.CurrentTreeList.TLV_CheckedItemsManager;

                // Setting StateImageIndex is the check; the counter and the cancel button follow
                // it at once.
                items[0].StateImageIndex = (int)CustomTreeList.CheckState.CHECKED;
                Assert.Equal(1, counts.NonReturnsNodes);
                Assert.True(cancelChecked.Enabled);
                // With one of the two children checked, the parent stays unchecked.
                Assert.Equal((int)CustomTreeList.CheckState.UNCHECKED, items[0].ParentNode.StateImageIndex);

                items[1].StateImageIndex = (int)CustomTreeList.CheckState.CHECKED;
                Assert.Equal(2, counts.NonReturnsNodes);
                // With both items checked, the check carries up to the list node.
                Assert.Equal((int)CustomTreeList.CheckState.CHECKED, form.CurrentTreeList.GetRootNode().StateImageIndex);

                // Unchecking the list node clears every item, sets the count to 0 and disables the
                // cancel button.
                form.CurrentTreeList.GetRootNode().StateImageIndex = (int)CustomTreeList.CheckState.UNCHECKED;
                Assert.All(items, item => Assert.Equal((int)CustomTreeList.CheckState.UNCHECKED, item.StateImageIndex));
                Assert.Equal(0, counts.NonReturnsNodes);
                Assert.False(cancelChecked.Enabled);
            });
        }

        [Fact]
        public void CancellingCheckedItemsIsRecordedAsOneActionThatTheUndoMenuReverts()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                Items(form)[0].StateImageIndex = (int)CustomTreeList.CheckState.CHECKED;

                // Cancelling marks the checked item Deleted = 1 and removes its node, leaving one
                // item in the tree.
                LifeMgrDatabase.Click(form, "brBtnItmCancelGettingChecked");
                Assert.Equal(1, Convert.ToInt32(LifeMgrDatabase.Scalar("SELECT COUNT(*) FROM ShoppingItem WHERE Deleted = 1")));
                Assert.Single(Items(form));
                BarItem undo = LifeMgrDatabase.Field<BarItem>(form, "brBtnItmUndo");
                PopupMenu undoMenu = LifeMgrDatabase.Field<PopupMenu>(form, "ppMnUndo");
                Assert.True(undo.Enabled);
                // The cancel shows as one undo menu entry, not one per item.
                Assert.Single(undoMenu.ItemLinks);

                // Running that single entry restores the item, empties the menu and disables Undo.
                PerformClick(undoMenu.ItemLinks[0].Item);

                Assert.Equal(0, Convert.ToInt32(LifeMgrDatabase.Scalar("SELECT COUNT(*) FROM ShoppingItem WHERE Deleted = 1")));
                Assert.Equal(2, Items(form).Length);
                Assert.False(undo.Enabled);
                Assert.Empty(undoMenu.ItemLinks);
            });
        }

        [Fact]
        public void DroppingABrandTypeNodeOnAnotherProductInTheOrganizerMovesItThere()
        {
            LifeMgrDatabase.WithMainForm(Data, form =>
            {
                using (FmOrganizer organizer = new FmOrganizer())
                {
                    organizer.Show();
                    LifeMgrDatabase.Pump();
                    UcTreeListOrganizer tree = LifeMgrDatabase.Field<UcTreeListOrganizer>(organizer, "mTLV_DataOrganizer");
                    CustomTreeList list = LifeMgrDatabase.Field<CustomTreeList>(tree, "TreeListView");
                    // Expanding everything first makes sure the nodes exist before they are
                    // searched.
                    list.ExpandAll();
                    // ID 2 with BRANDTYPE is Gala, and ID 3 with PRODUCT is Pears, both from
                    // PopupEditorTests.Data.
                    TreeListNode gala = tree.Find_TreeNodes(tree.GetRootNode(), 2, (int)Global.TableType.BRANDTYPE)[0];
                    TreeListNode pears = tree.Find_TreeNodes(tree.GetRootNode(), 3, (int)Global.TableType.PRODUCT)[0];

                    // The drag as the tree sees it: the button goes down on Gala, the drag passes over Pears and ends there.
                    Point from = Center(list, gala), to = list.PointToScreen(Center(list, pears));
                    // The mouse-down point is in client coordinates, while DragEventArgs takes
                    // screen coordinates, hence the PointToScreen for the drop point.
                    Raise(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
                    // The node is packed under its type's full name, the format the tree's drag
                    // code is expected to read.
                    DragEventArgs drag = new DragEventArgs(new DataObject(typeof(TreeListNode).FullName, gala), 1, to.X, to.Y, DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.Move);
                    Raise(list, "OnDragOver", drag);
                    Raise(list, "OnDragDrop", drag);
                    LifeMgrDatabase.Pump();

                    // The drop must save the new ProductID (Pears, 3) and move the node under
                    // Pears.
                    Assert.Equal(3, Convert.ToInt32(LifeMgrDatabase.Scalar("SELECT ProductID FROM BrandType WHERE BrandTypeID = 2")));
                    Assert.Same(pears, gala.ParentNode);
                }
            });
        }

        private static Point Center(CustomTreeList pList, TreeListNode pNode)
        {
            // The node is scrolled into view first so that its cell bounds are on screen.
            pList.MakeNodeVisible(pNode);
            Rectangle bounds = pList.GetCellViewInfo(pNode, pList.VisibleColumns[0]).Bounds;
            // Integer division: bounds at X 10 and width 101 give X 60.
            return new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
        }

        private static void Raise(Control pControl, string pMethod, EventArgs pArgs)
        {
            // The method is looked up by the exact type of pArgs, so MouseEventArgs finds
            // OnMouseDown and DragEventArgs finds OnDragOver; Invoke calls the control's own
            // override.
            typeof(Control).GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { pArgs.GetType() }, null)
                .Invoke(pControl, new object[] { pArgs });
        }
    }
}
