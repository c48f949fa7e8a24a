using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using ShopMgr.DB;
using ShopMgr.Managers;
using LifeMgrUtils;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using System.ComponentModel;
using TreeViewDragDropEffects;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Repository;

namespace ShopMgr.Organizer
{
   public class UcTreeListOrganizer : DevExpress.XtraEditors.XtraUserControl, ICustomTreeList
   {
      private const int TREENODE_STACK_SIZE = 20;
      private const int TREENODE_STACK_END = (TREENODE_STACK_SIZE - 1);

      private TreeListViewUtilities mUtilities;


      #region "Event Handlers"
      public event EventHandler AfterUpdate;
      #endregion

      private int mPauseControlUpdating = 0;
      private RepositoryItem mNoRepositoryItem = new RepositoryItem();

      private TreeViewDragDropEffects.DragAndDropEffects mDepartmentDragEffects;
      private TreeViewDragDropEffects.DragAndDropEffects mProductTypeDragEffects;
      private bool tvNodeMouseDrag = false;
      private TreeListNode tvNodeDrag = null;
      private TreeListNode tvNodeDrop = null;


      private bool cmsNodeCopied = false;
      private TreeListNode tvNodeCopied = null;


      public TreeListNode MouseOverNode
      {
         get {
            return tvNodeMouseOver;
         }
      }
      private TreeListNode tvNodeMouseOver = null;


      #region "Stack_Section"
      public delegate void TreeNodeStackChangedEventHandler(object sender, TreeNodeStackArgs e);
      public event TreeNodeStackChangedEventHandler TreeNodeStackChanged;
      public class TreeNodeStackArgs : EventArgs
      {
         private bool mBeginningOfStack;
         public bool BeginningOfStack
         {
            get {
               return mBeginningOfStack;
            }
         }
         private bool mEndOfStack;
         public bool EndOfStack
         {
            get {
               return mEndOfStack;
            }
         }
         public TreeNodeStackArgs(bool pBeginningOfStack, bool pEndOfStack)
         {
            mBeginningOfStack = pBeginningOfStack;
            mEndOfStack = pEndOfStack;
         }
      }

      private List<TreeListNode> tvSelectedNodeStack = new List<TreeListNode>(TREENODE_STACK_SIZE);
      private int tvSlctNdStackStartIndex = -1;
      private int tvSlctNdStackEndIndex;
      private int tvSlctNdStackCurrentIndex;

      private bool mBeginningOfStack;
      public bool BeginningOfStack
      {
         get {
            return mBeginningOfStack;
         }
         set {
            if (mBeginningOfStack != value) {
               mBeginningOfStack = value;
               RaiseTreeNodeStackChanged(mBeginningOfStack, mEndOfStack);
            }
         }
      }

      private bool mEndOfStack;
      public bool EndOfStack
      {
         get {
            return mEndOfStack;
         }
         set {
            if (mEndOfStack != value) {
               mEndOfStack = value;
               RaiseTreeNodeStackChanged(mBeginningOfStack, mEndOfStack);
            }
         }
      }
      #endregion


      #region " UcTreeListOrganizer "

      public void ShowPrintPreviewDialog(IWin32Window owner)
      {
         TreeListView.ShowPrintPreviewDialog(owner);
      }
      void ICustomTreeList.set_Bounds(Rectangle e) { Bounds = e; }

      private System.ComponentModel.IContainer components;

      public UcTreeListOrganizer()
      {
         this.InitializeComponent();

         if (!Global.DesignTime) {
            this.brBtnItmAddNewProductCtx.Caption = "New " + Strings.ProductUIName;
            this.brBtnItmAddNewDepartmentCtx.Caption = "New " + Strings.DepartmentName;

            this.lblStep1.Text = FmOrganizer.Step1;
            this.lblStep2.Text = FmOrganizer.Step2;
            this.lblStep1.Font = new Font(lblStep1.Font.FontFamily, 9, FontStyle.Regular);
            this.lblStep2.Font = new Font(lblStep1.Font.FontFamily, 9, FontStyle.Regular);

            this.mImClcDataOrganizer.Images.Add(ImagesShopMgr.BlankNodeIcon);
            this.mImClcDataOrganizer.Images.Add(ImagesShopMgr.DepartmentNodeIcon);
            this.mImClcDataOrganizer.Images.Add(ImagesShopMgr.ProductNodeBitmap);
            this.mImClcDataOrganizer.Images.Add(ImagesShopMgr.BrandTypeNodeIcon);
            this.mImClcDataOrganizer.Images.Add(ImagesShopMgr.ShoppingItemNodeIcon);

            this.brBtnItmAddNewBrandTypeCtx.Glyph = ImagesShopMgr.BrandTypeNodeIcon;
            this.brBtnItmAddNewProductCtx.Glyph = ImagesShopMgr.ProductNodeBitmap;
            this.brBtnItmAddNewDepartmentCtx.Glyph = ImagesShopMgr.DepartmentNodeIcon;

            this.bndsDepartmentTable.DataSource = GlobalDBaccess.gDepartmentTable;
            this.bndsProductViewTable.DataSource = GlobalDBaccess.gProductViewTable;
            this.bndsBrandTypeTable.DataSource = GlobalDBaccess.gBrandTypeTable;

            bndsProductViewTable.Filter =
               "NOT(" + Strings.DBProductTablePrimaryIDfield + " = " + 0 + " OR " +
               Strings.DBProductTablePrimaryIDfield + " = " + 1 + ") AND " +
               "Deleted = 'false'";
            bndsProductViewTable.Sort = "ProductName ASC";

            bndsDepartmentTable.Filter =
               "NOT(" + Strings.DBDepartmentTablePrimaryIDfield + " = " + 0 + " OR " +
               Strings.DBDepartmentTablePrimaryIDfield + " = " + 1 + ") AND " +
               "Deleted = 'false'";
            bndsDepartmentTable.Sort = "DepartmentName ASC,ParentDepartmentID ASC";
            bndsBrandTypeTable.Filter =
               "NOT(" + Strings.DBBrandTypeTablePrimaryIDfield + " = " + 0 + ") AND " +
               "Deleted = 'false'";

            bndsBrandTypeTable.Sort = "BrandTypeName ASC";

            ComputeColumnWidths();

            TreeListView.ColumnChanged += new ColumnChangedEventHandler(TreeListView_ColumnChanged);
            TreeListView.AfterFocusNode += new NodeEventHandler(mTLVorganizer_AfterFocusNode);
            TreeListView.MouseMove += new MouseEventHandler(mTLVorganizer_MouseMove);
            TreeListView.MouseUp += new MouseEventHandler(mTLVorganizer_MouseUp);
            TreeListView.DragOver += new DragEventHandler(mTLVorganizer_DragOver);
            TreeListView.DragDrop += new DragEventHandler(mTLVorganizer_DragDrop);
            TreeListView.MouseDown += new MouseEventHandler(mTLVorganizer_MouseDown);
            TreeListView.KeyUp += new KeyEventHandler(mTLVorganizer_KeyUp);
            TreeListView.MouseDoubleClick += new MouseEventHandler(mTLVorganizer_MouseDoubleClick);
            TreeListView.KeyDown += new KeyEventHandler(mTLVorganizer_KeyDown);


            // All 'Context Menu' things must be set AFTER the 'TreeListView.InitializeComponent()' method.
            this.PpMnuIndicatorColumnContextMenu = this.ppMnuDataOrganizerTreeList;
            this.PpMnuNodeContextMenu = this.ppMnuDataOrganizerTreeList;

            lblShowMe.Click += lblShowMe_Click;

            this.mNoRepositoryItem.AllowFocused = false;
         }
      }

      private void CustomTreeListOrganizer_Load(object sender, EventArgs e)
      {
         try {
            mUtilities = new TreeListViewUtilities(TreeListView);
         } catch (Exception exc) { Log.LogException(exc); }
      }
      #endregion


      #region " Tree Node Loading Methods "

      public void Load_Product_Data()
      {
         // Access and load the data using the DAL class.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Load_Product_Data'");
         try {
            bndsProductViewTable.MoveFirst();
            for (int count = 0; count < bndsProductViewTable.Count; ++count) {
               DataRow tmpDataRow = ((DataRowView)bndsProductViewTable.Current).Row;

               TreeListNode pnode = Find_DepartmentTreeNode((int)tmpDataRow[GlobalDBaccess.gProductViewTable.DepartmentIDColumn.Ordinal]);
               if (pnode != null) {
                  string nodeText = (string)tmpDataRow[GlobalDBaccess.gProductViewTable.ProductNameColumn.Ordinal];
                  this.CreateNew_TreeNode_Add(pnode, (int)tmpDataRow[GlobalDBaccess.gProductTable.ProductIDColumn.Ordinal], nodeText, Global.TableType.PRODUCT);

               } else {
                  Log.LogError("Parent department node (ID = " +
                     tmpDataRow.ItemArray[GlobalDBaccess.gProductViewTable.DepartmentIDColumn.Ordinal].ToString() +
                     ") not found for Product DB record.");
               }

               bndsProductViewTable.MoveNext();
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public void Load_BrandType_Data()
      {
         // Access and load the data using the DAL class.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Load_BrandType_Data'");
         try {
            bndsBrandTypeTable.MoveFirst();
            for (int count = 0; count < bndsBrandTypeTable.Count; ++count) {
               DataRow tmpDataRow = ((DataRowView)bndsBrandTypeTable.Current).Row;
               if ((int)tmpDataRow.ItemArray[GlobalDBaccess.gBrandTypeTable.ProductIDColumn.Ordinal] != 1 &&
                  (string)tmpDataRow.ItemArray[GlobalDBaccess.gBrandTypeTable.BrandTypeNameColumn.Ordinal] != string.Empty)
               {
                  int productID = (int)tmpDataRow.ItemArray[GlobalDBaccess.gBrandTypeTable.ProductIDColumn.Ordinal];

                  TreeListNode pnode = Find_ProductTreeNode(productID);
                  if (pnode != null) {
                     string nodeText = (string)tmpDataRow[GlobalDBaccess.gBrandTypeTable.BrandTypeNameColumn.Ordinal];
                     this.CreateNew_TreeNode_Add(pnode, (int)tmpDataRow[GlobalDBaccess.gBrandTypeTable.BrandTypeIDColumn.Ordinal], nodeText, Global.TableType.BRANDTYPE);
                  } else {
                     Log.LogWarning("Parent product node (ID = " + productID.ToString() + ") not found for Brand Type DB record.");
                  }
               }
               bndsBrandTypeTable.MoveNext();
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public void Load_Department_Data()
      {
         // Access and load the data using the DAL class.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Load_Department_Data'");
         try {
            bool[] rowsChecked = new bool[bndsDepartmentTable.Count];
            rowsChecked.Initialize();

            int currentIndex = 0;
            bool allRowsChecked = false;
            bool checkInfinateLoopIntegrityPassed = false;
            while (!allRowsChecked) {
               allRowsChecked = true;
               currentIndex = 0;
               checkInfinateLoopIntegrityPassed = false;

               bndsDepartmentTable.MoveFirst();
               Load_Department_Data_Loop(rowsChecked, ref currentIndex, ref allRowsChecked, ref checkInfinateLoopIntegrityPassed);

               if (!checkInfinateLoopIntegrityPassed) {
                  Log.LogError("DataBase integrity error in table Departments!  Record(s) missing.");
                  break;
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void Load_Department_Data_Loop(bool[] rowsChecked, ref int index, ref bool allRowsChecked, ref bool checkInfinateLoopIntegrityPassed)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Load_Department_Data_Loop'");
         try {
            for (int count = 0; count < bndsDepartmentTable.Count; ++count) {
               if (rowsChecked[index] == false) {
                  DataRow tmpDataRow = ((DataRowView)bndsDepartmentTable.Current).Row;
                  string nodeText = tmpDataRow[GlobalDBaccess.gDepartmentTable.DepartmentNameColumn.Ordinal].ToString();

                  if ((int)tmpDataRow[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal] == 1) {
                     this.CreateNew_TreeNode_Add(null, (int)tmpDataRow[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal], nodeText, Global.TableType.DEPARTMENT);
                     rowsChecked[index] = true;
                     checkInfinateLoopIntegrityPassed = true;
                     continue;
                  } else if ((int)tmpDataRow[GlobalDBaccess.gDepartmentTable.ParentDepartmentIDColumn.Ordinal] == 1) {
                     this.CreateNew_TreeNode_Add(this.TreeListView.Nodes[0], (int)tmpDataRow[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal], nodeText, Global.TableType.DEPARTMENT);
                     rowsChecked[index] = true;
                     checkInfinateLoopIntegrityPassed = true;
                  } else {
                     TreeListNode pnode = this.Find_DepartmentTreeNode((int)tmpDataRow[GlobalDBaccess.gDepartmentTable.ParentDepartmentIDColumn.Ordinal]);
                     if (pnode == null) {
                        allRowsChecked = false;
                     } else {
                        this.CreateNew_TreeNode_Add(pnode, (int)tmpDataRow[GlobalDBaccess.gDepartmentTable.DeptIDColumn.Ordinal], nodeText, Global.TableType.DEPARTMENT);
                        rowsChecked[index] = true;
                        checkInfinateLoopIntegrityPassed = true;
                     }
                  }
               }

               ++index;
               bndsDepartmentTable.MoveNext();
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public TreeListNode CreateNew_TreeNode_Add(TreeListNode pParentNode, int nodeID, string pNodeText, Global.TableType pNodeType)
      {
         try {
            TreeListOrg_NodeTag tag = new TreeListOrg_NodeTag();
            object[] tnTokens = new object[TreeListView.Columns.Count];

            tnTokens[0] = pNodeText;
            tnTokens[1] = false;
            tag.ID = nodeID;
            tag.TableType = pNodeType;

            TreeListNode tnNode = TreeListView.AppendNode(tnTokens, pParentNode, tag);
            tnNode.ImageIndex = (int)pNodeType;
            tnNode.SelectImageIndex = (int)pNodeType;
            if (pParentNode != null) {
               ((TreeListOrg_NodeTag)pParentNode.Tag).Sorted = false;
            }

            return tnNode;
         } catch (Exception exc) {
            Log.LogException(exc);
            return this.TreeListView.Nodes[0];
         }
      }
      #endregion


      #region "Reload Methods"

      public void Reload_TreeListNodes()
      {
         Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
         TLV_FocusedNodeManager.BeginSuspend();
         TreeListView.BeginSort();
         TreeListView.BeginUpdate();
         TreeListView.OptionsBehavior.AutoFocusNewNode = false;

         TreeListView.ClearNodes();

         // Create the <No Department> Tree Node as the Root Node
         TreeListOrg_NodeTag tag = new TreeListOrg_NodeTag();
         tag.ID = 1;      // 1st department entry is Node ID '1'.
         tag.TableType = Global.TableType.NO_TYPE;

         object[] primaryNodeTokens = new object[TreeListView.Columns.Count];
         primaryNodeTokens[0] = "<No Department>";
         primaryNodeTokens[1] = false;

         TreeListView.AppendNode(primaryNodeTokens, null, tag);

         TreeListView.Nodes[0].StateImageIndex = 1;
         Load_Department_Data();
         Load_Product_Data();
         Load_BrandType_Data();

         TreeListView.Nodes[0].Expanded = true;
         TreeListView.FocusedNode = TreeListView.Nodes[0];
         TreeListView.OptionsBehavior.AutoFocusNewNode = true;

         TreeListView.EndUpdate();

         mTlcNameColumn.SortOrder = SortOrder.Ascending;
         TreeListView.EndSort();

         TLV_FocusedNodeManager.EndSuspend();
         Cursor.Current = System.Windows.Forms.Cursors.Default;
      }


      public void BeginUpdate()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'BeginUpdate'");
         if (mPauseControlUpdating == 0) {
            // Close the edit box if it's open
            if (TreeListView.ActiveEditor != null) {
               TreeListView.CloseEditor();
            }

            TreeListView.BeginUnboundLoad();
            TreeListView.BeginSort();
         }
         mPauseControlUpdating++;
         TLV_FocusedNodeManager.BeginSuspend();
      }

      public void EndUpdate()
      {
         EndUpdate(true);
      }

      public void EndUpdate(bool pSort)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'EndUpdate'");
         mPauseControlUpdating--;
         TLV_FocusedNodeManager.EndSuspend();
         if (mPauseControlUpdating <= 0) {
            mPauseControlUpdating = 0;
            if (pSort) {
               SortAllVisible_TreeNodes();
            }
            TreeListView.EndUnboundLoad();

            mTlcNameColumn.SortOrder = SortOrder.Ascending;
            TreeListView.EndSort();

            TreeListView.Selection.Clear();

            if (this.AfterUpdate != null) {
               this.AfterUpdate(this, EventArgs.Empty);
            }
         }
      }


      #endregion


      #region "Node/Column Events"
      private void TreeListView_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
      {
         if ((Global.TableType)((TreeListOrg_NodeTag)e.Node.Tag).TableType == Global.TableType.NO_TYPE) {
            e.RepositoryItem = mNoRepositoryItem;
            return;
         }

         if (e.Column == mTlcNameColumn) {
            e.RepositoryItem = mRpiTxteName;

         } else if (e.Column == mTlcNewListItemsColumn) {
            if (((TreeListOrg_NodeTag)e.Node.Tag).TableType == Global.TableType.BRANDTYPE ||
                ((TreeListOrg_NodeTag)e.Node.Tag).TableType == Global.TableType.PRODUCT) {
               e.RepositoryItem = mRpiChkeAddedItems;
            } else {
               e.RepositoryItem = mNoRepositoryItem;
            }


         }
      }

      private void TreeListView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
      {
      }

      public void Focus_TreeView()
      {
         TreeListView.Focus();
      }

      public TreeListNode GetRootNode()
      {
         return TreeListView.Nodes[0];
      }

      public void Scroll_TreeListView(object sender, MouseEventArgs e)
      {
         TreeListView.Scroll_TreeListView(sender, e);
      }

      public bool MoveNode(TreeListNode pSourceNode, TreeListNode pDestinationNode)
      {
         return TreeListView.MoveNode(pSourceNode, pDestinationNode);
      }

      private void mRpiChkeAddedItems_CheckedChanged(object sender, EventArgs e)
      {
         TreeListView.CloseEditor();
      }

      private void TreeListView_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
      {
         try {
            if (e.Column == mTlcNameColumn) {
               string nodeText;
               int nodeHorizontalStart;
               Rectangle nameDisplay;
               Font nodeFont = e.Appearance.Font;
               Brush font;
               Font fontLine = nodeFont;

               font = Brushes.Black;
               Rectangle selectItemRect = e.Bounds;

               // Find the correct display text to print out
               nodeText = e.Node.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex);

               // Compute the Node-Display text
               nodeHorizontalStart = e.Bounds.Left;
               nameDisplay = Get_TextRectangle(e.Bounds, nodeText, nodeHorizontalStart, nodeFont, selectItemRect.Width);
               nameDisplay.Height = nameDisplay.Height + 2;

               if (e.Node == this.TreeListView.Nodes[0]) {
                  TextRenderer.DrawText(e.Graphics, e.Node.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex), nodeFont, nameDisplay, Color.Black, Color.White, TextFormatFlags.WordEllipsis);
               }


               if (e.Node == TreeListView.FocusedNode && e.Node != this.TreeListView.Nodes[0] && e.Node.ParentNode != this.TreeListView.Nodes[0]) {
                  solidBrushBackGroundItem.Color = Color.LightYellow;
                  string lineageText = "In: " + Construct_NodeLineage(e.Node);
                  int lineageHorizontalStart = nameDisplay.Right + 5;
                  Rectangle lineageFocusRect = Get_TextRectangle(e.Bounds, lineageText, lineageHorizontalStart, nodeFont, (e.Bounds.Width - nameDisplay.Width - 5));
                  lineageFocusRect.Height = lineageFocusRect.Height + 2;
                  lineageFocusRect.Y = lineageFocusRect.Y + 4;
                  e.Graphics.FillRectangle(solidBrushBackGroundItem, lineageFocusRect);

                  font = Brushes.Black;
                  TextRenderer.DrawText(e.Graphics, lineageText, fontLine, lineageFocusRect, Color.Black, Color.White, TextFormatFlags.WordEllipsis);
               }
               e.RALTALOR_DrawCustomGradient = true;
               e.FillBackground = false;
               mUtilities.Print_FocusedNode_Outline(e);

            } else {
               e.RALTALOR_DrawCustomGradient = true;
               e.FillBackground = false;
               if (e.Node == this.TreeListView.FocusedNode) {
                  mUtilities.Print_FocusedNode_Outline(e);
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private string Construct_NodeLineage(TreeListNode pNode)
      {
         string lineageText = string.Empty;
         while (pNode.ParentNode != null) {
            pNode = pNode.ParentNode;
            if (((TreeListOrg_NodeTag)pNode.Tag).TableType != Global.TableType.NO_TYPE) {
               lineageText = pNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "/" + lineageText;
            }
         }
         lineageText = lineageText.Trim(new char[] { '/' });
         return lineageText;
      }

      private Rectangle Get_TextRectangle(Rectangle selectItemRect, string nodeText, int horizontalStart, Font nodeFont, int pTotalWidth)
      {
         Graphics graphics = Graphics.FromHwnd(this.Handle);
         SizeF sizeF = graphics.MeasureString(nodeText, nodeFont);
         int horizonalPading = 8;
         int verticalPading = 2;

         int textWidth = sizeF.ToSize().Width + horizonalPading;
         if (textWidth > pTotalWidth) {
            textWidth = pTotalWidth;
         }

         Rectangle textRectangle = new Rectangle(horizontalStart, selectItemRect.Top + verticalPading, textWidth, sizeF.ToSize().Height);

         return textRectangle;
      }


      private void TreeListView_SizeChanged(object sender, EventArgs e)
      {
         ComputeColumnWidths();
      }

      private void TreeListView_ColumnChanged(object sender, ColumnChangedEventArgs e)
      {
         if (!mChangingColumnWidths) {
            ComputeColumnWidths();
         }
      }

      private bool mChangingColumnWidths = false;
      private void ComputeColumnWidths()
      {
         mChangingColumnWidths = true;
         if (mTlcNewListItemsColumn.Visible) {
            this.mTlcNameColumn.Width = this.mTlcNameColumn.MinWidth;
            mTlcNewListItemsColumn.Width = TreeListView.Width - TreeListView.IndicatorWidth * 2 - mTlcNameColumn.Width;

         } else {
            mTlcNameColumn.Width = TreeListView.Width - TreeListView.IndicatorWidth * 2;
         }
         mChangingColumnWidths = false;
      }


      TreeListNode[] FindParentsOf_VisibleTreeNodes_Recursive(TreeListNode pCurrentNode)
      {
         List<TreeListNode> nodeList = new List<TreeListNode>();

         try {
            bool foundOne = false;
            while (true) {
               if (!foundOne && pCurrentNode.Visible && pCurrentNode.ParentNode != null) {
                  foundOne = true;
                  nodeList.Add(pCurrentNode.ParentNode);         // Prevent from including this node.
               }
               if (pCurrentNode.HasChildren) {
                  TreeListNode childNode = pCurrentNode.Nodes[0];
                  TreeListNode[] childList = FindParentsOf_VisibleTreeNodes_Recursive(childNode);
                  if (childList.Length > 0) {
                     nodeList.AddRange(childList);
                  }
               }
               if (pCurrentNode.NextNode == null) {
                  break;
               }
               pCurrentNode = pCurrentNode.NextNode;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
         return nodeList.ToArray();
      }

      #endregion

      #region "Find Tree Nodes"

      public TreeListNode Find_BrandTypeTreeNode(int nodeID)
      {
         try {
            TreeListNode returnNode = null;
            TreeListNode[] foundNodes = TreeListView.FindTreeNodes(TreeListView.Nodes[0], nodeID, (int)Global.TableType.BRANDTYPE);
            if (foundNodes.Length > 0) {
               returnNode = foundNodes[0];
            }

            return returnNode;
         } catch (Exception exc) {
            Log.LogException(exc);
            return null;
         }
      }

      public TreeListNode Find_DepartmentTreeNode(int nodeID)
      {
         try {
            TreeListNode returnNode = null;
            TreeListNode[] foundNodes = TreeListView.FindTreeNodesIncludeParent(TreeListView.Nodes[0], nodeID, -1);
            for (int i = 0; i < foundNodes.Length; ++i) {
               if (((TreeListOrg_NodeTag)foundNodes[i].Tag).TableType == Global.TableType.DEPARTMENT ||
                  ((TreeListOrg_NodeTag)foundNodes[i].Tag).TableType == Global.TableType.NO_TYPE) {
                  returnNode = foundNodes[i];
                  break;
               }
            }
            return returnNode;
         } catch (Exception exc) {
            Log.LogException(exc);
            return null;
         }
      }

      public TreeListNode Find_ProductTreeNode(int productID)
      {
         try {
            TreeListNode returnNode = null;
            TreeListNode[] foundNodes = TreeListView.FindTreeNodes(TreeListView.Nodes[0], productID, (int)Global.TableType.PRODUCT);
            if (foundNodes.Length > 0) {
               returnNode = foundNodes[0];
            }

            return returnNode;
         } catch (Exception exc) {
            Log.LogException(exc);
            return null;
         }
      }


      public TreeListNode[] Find_TreeNodes_IncludeRef(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
      {
         return TreeListView.FindTreeNodesIncludeParent(pReferenceNode, pChkNodeDBID, pChkNodeType);
      }
      public TreeListNode[] Find_TreeNodes(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
      {
         return TreeListView.FindTreeNodes(pReferenceNode, pChkNodeDBID, pChkNodeType);
      }

      public TreeListNode[] Find_TreeNodes_Checked(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
      {
         return TreeListView.FindTreeNodesChecked(pReferenceNode, pChkNodeDBID, pChkNodeType);
      }




      #endregion

      #region "Sorting"

      public void SortAllVisible_TreeNodes()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'SortAllVisible_TreeNodes'");
         try {
            TreeListNode[] foundNodes = FindParentsOf_VisibleTreeNodes_Recursive(TreeListView.Nodes[0]);
            foreach (TreeListNode tmpNode in foundNodes) {
               ((TreeListOrg_NodeTag)tmpNode.Tag).Sorted = false;
            }

            for (int i = 0; i < foundNodes.Length; ++i) {
               SortChild_TreeNodes(foundNodes[i]);
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void SortChild_TreeNodes(TreeListNode pParentNode)
      {
      }




      private void mTLV_DeptProductOrganizer_CompareNodeValues(object sender, CompareNodeValuesEventArgs e)
      {
         if (e.Column == this.mTlcNameColumn) {
            ((TreeListOrg_NodeTag)e.Node1.Tag).Tag = e.NodeValue1;
            ((TreeListOrg_NodeTag)e.Node2.Tag).Tag = e.NodeValue2;
            e.Result = SortTreeNodes_Compare(e.Node1, e.Node2);
         }
      }

      private int SortTreeNodes_Compare(TreeListNode x, TreeListNode y)
      {
         Global.TableType xTableType = ((TreeListOrg_NodeTag)x.Tag).TableType;
         Global.TableType yTableType = ((TreeListOrg_NodeTag)y.Tag).TableType;
         if (xTableType == Global.TableType.DEPARTMENT && yTableType != Global.TableType.DEPARTMENT) {
            return -1;
         } else if (yTableType == Global.TableType.DEPARTMENT && xTableType != Global.TableType.DEPARTMENT) {
            return 1;
         } else if (xTableType == Global.TableType.PRODUCT && yTableType != Global.TableType.PRODUCT) {
            return -1;
         } else if (yTableType == Global.TableType.PRODUCT && xTableType != Global.TableType.PRODUCT) {
            return 1;
         } else {
            string xVal = (string)((TreeListOrg_NodeTag)x.Tag).Tag;
            string yVal = (string)((TreeListOrg_NodeTag)y.Tag).Tag;
            return StringLogicalComparer.Compare(xVal, yVal);
         }
      }

      #endregion

      private void TreeListView_HiddenEditor(object sender, System.EventArgs e)
      {
      }
      private void TreeListView_GetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
      {
         if (e.Column == this.mTlcNameColumn && e.Value.ToString() == string.Empty) {
            e.Value = "[Default]";
         }
      }

      private void lblShowMe_Click(object sender, EventArgs e)
      {
         Videos.ShowVideo(Videos.TutorialVideos.ProductsAndBrandTypes);
      }


      #region "Shopping Item Process Methods"

      private void sBtnDoneAddShopItem_Click(object sender, EventArgs e)
      {
         if (mEnable_ShoppingItemProcess_Controls) {
            if (this.ParentForm != null) {
               this.ParentForm.Close();
            }
         }
      }

      private bool mEnable_ShoppingItemProcess_Controls = false;
      public bool Enable_ShoppingItemProcess_Controls
      {
         get {
            return mEnable_ShoppingItemProcess_Controls;
         }
         set {
            if (mEnable_ShoppingItemProcess_Controls != value) {
               mEnable_ShoppingItemProcess_Controls = value;
               if (mEnable_ShoppingItemProcess_Controls) {
                  grpShoppingItemsProcess.Visible = true;
                  grpShoppingItemsProcess.BringToFront();

                  TreeListView.SuspendLayout();
                  TreeListView.Dock = System.Windows.Forms.DockStyle.None;
                  TreeListView.Top = grpShoppingItemsProcess.Bottom + 5;
                  TreeListView.Left = 0;
                  TreeListView.Height = this.Height - TreeListView.Top;
                  TreeListView.Width = this.Width;
                  TreeListView.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                  TreeListView.ResumeLayout(true);


               } else {
                  grpShoppingItemsProcess.Visible = false;
                  grpShoppingItemsProcess.SendToBack();

                  TreeListView.Dock = DockStyle.Fill;
               }
               ComputeColumnWidths();
            }
         }
      }

      public void Set_ShoppingItemProcess_HelpSteps(FmOrganizer.SHOPPINGITEM_PROCESSES pShoppingItemProcess)
      {
         switch (pShoppingItemProcess) {
            case FmOrganizer.SHOPPINGITEM_PROCESSES.INACTIVE:
               ShpItmProcess_ShowHide_Nodes(false, false);
               break;
            case FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_PRODUCT_HELP:
               ShpItmProcess_ShowHide_Nodes(false, true);
               break;
            case FmOrganizer.SHOPPINGITEM_PROCESSES.AUTO_CREATE_PRODUCT_SHOW_HELP:
            case FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_DEPARTMENT_HELP:
            case FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_PRODUCT_AND_DEPARTMENT_HELP:
               break;
         }
      }

      public int Get_TotalShopItemProcessNodesToMove()
      {
         return cstmTreeListDragDeptItems.Nodes.Count;
      }

      private const int DEPARTMENT_NODE_INDEX_VALUE = 1;
      private const int ITEM_NODE_INDEX_VALUE = 2;

      private void ShpItmProcess_ShowHide_Nodes(bool pShowDeptNode, bool pShowItemNode)
      {
         mDepartmentNodeToMove = null;
         mItemNodeToMove = null;
         cstmTreeListDragDeptItems.ClearNodes();

         if (!pShowDeptNode && !pShowItemNode) {
            cstmTreeListDragDeptItems.Visible = false;
         } else {
            cstmTreeListDragDeptItems.Visible = true;
            if (pShowDeptNode) {
               mDepartmentNodeToMove = cstmTreeListDragDeptItems.AppendNode(new object[0], null, null, DEPARTMENT_NODE_INDEX_VALUE, DEPARTMENT_NODE_INDEX_VALUE, -1, true);
            }

            if (pShowItemNode) {
               mItemNodeToMove = cstmTreeListDragDeptItems.AppendNode(new object[0], null, null, ITEM_NODE_INDEX_VALUE, ITEM_NODE_INDEX_VALUE, -1, true);
            }
         }
      }

      public void Set_ShoppingItemProcess_DepartmentData(string pDepartmentName)
      {
         if (mDepartmentNodeToMove != null) {
            mDepartmentNodeToMove.SetValue(tlcGenericColumn.AbsoluteIndex, pDepartmentName);
         }
      }

      public void Set_ShoppingItemProcess_ProductData(string pProductName)
      {
         if (mItemNodeToMove != null) {
            lblNewItem.Text = "New " + Strings.ProductUIName + ":";
            mItemNodeToMove.SetValue(tlcGenericColumn.AbsoluteIndex, pProductName);
         }
      }


      public void Disable_ShoppingItemProcess_DepartmentData()
      {
         cstmTreeListDragDeptItems.Nodes.Remove(mDepartmentNodeToMove);
      }


      public void Disable_ShoppingItemProcess_ProductData()
      {
         cstmTreeListDragDeptItems.Nodes.Remove(mItemNodeToMove);
      }

      #endregion


      #region "DragDrop from Controls above tree list control"
      private bool mDraggingNodeFrom_cstmTreeListDragDeptItems = false;
      private TreeListNode mDepartmentNodeToMove = null;
      private TreeListNode mItemNodeToMove = null;

      private void cstmTreeListDragDeptItems_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'cstmTreeListDragDeptItems_MouseDown'");
         if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None) {
            TreeListHitInfo hitInfo = cstmTreeListDragDeptItems.CalcHitInfo(e.Location);
            if (hitInfo == null) {
               tvNodeDrag = null;
            } else if (hitInfo.Node == null) {
               tvNodeDrag = null;
            } else {
               tvNodeDrag = hitInfo.Node;
            }
         }
         if (tvNodeDrag == null) {
            mDraggingNodeFrom_cstmTreeListDragDeptItems = false;
         } else {
            mDraggingNodeFrom_cstmTreeListDragDeptItems = true;
         }
      }

      private void cstmTreeListDragDeptItems_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
      {
         e.Effect = DragDropEffects.None;
      }

      private void Complete_DragDrop_FromCstmTreeListDragDeptItems()
      {
         try {
            if (tvNodeDrag == mDepartmentNodeToMove) {
               if (UserDragDropCreateNew != null) {
                  UserDragDropCreateNew(this, new DragDropNew(DragDropNodes.DEPARTMENT, tvNodeDrag.GetDisplayText(this.tlcGenericColumn.AbsoluteIndex), tvNodeDrop));
               }
            } else if (tvNodeDrag == mItemNodeToMove && UserDragDropCreateNew != null) {
               UserDragDropCreateNew(this, new DragDropNew(DragDropNodes.ITEM, tvNodeDrag.GetDisplayText(this.tlcGenericColumn.AbsoluteIndex), tvNodeDrop));
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public enum DragDropNodes
      {
         DEPARTMENT = 0,
         ITEM = 1,
      }

      public class DragDropNew : EventArgs
      {
         public DragDropNodes DragNodeType;
         public string DragNodeName = string.Empty;
         public TreeListNode DropNode;

         public DragDropNew(DragDropNodes pDragNodeType, string pDragNodeName, TreeListNode pDropNode)
         {
            this.DragNodeType = pDragNodeType;
            this.DragNodeName = pDragNodeName;
            this.DropNode = pDropNode;
         }
      }

      public delegate void UserDragDropCreateNewEventHandler(object sender, DragDropNew e);
      public event UserDragDropCreateNewEventHandler UserDragDropCreateNew;
      #endregion DragDrop from ShopItemAdd


      #region "Drag Drops, Context Menu's, & Stack Stuff"


      #region "Context Menu/Disk Toolbar Methods"


      private void brBtnItmConvertToBrandType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmConvertToBrandType_ItemClick'");
         TLV_FocusedNodeManager.BeginSuspend();
         try {
 

         } finally {
            TLV_FocusedNodeManager.EndSuspend();
         }
      }

      private void brBtnItmConvertToProduct_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'brBtnItmConvertToProduct_ItemClick'");
         TLV_FocusedNodeManager.BeginSuspend();
         try {
      
         } finally {
            TLV_FocusedNodeManager.EndSuspend();
         }
      }



      #endregion

      #region " Stack Methods "

      private void RaiseTreeNodeStackChanged(bool pBeginningOfStack, bool pEndOfStack)
      {
         if (this.TreeNodeStackChanged != null) {
            TreeNodeStackChanged(this, new TreeNodeStackArgs(pBeginningOfStack, pEndOfStack));
         }
      }

      public void Initialize_TreeNode_Stack()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Initialize_TreeNode_Stack'");
         try {
            tvSelectedNodeStack.Clear();

            tvSlctNdStackStartIndex = 0;
            tvSlctNdStackEndIndex = 0;
            tvSlctNdStackCurrentIndex = 0;


            for (int i = 0; i < TREENODE_STACK_SIZE; ++i) {
               TreeListNode tNode = null;
               tvSelectedNodeStack.Add(tNode);
            }
            TreeListNode nodeStartA = TreeListView.Nodes[0];
            TreeListNode nodeStartB = TreeListView.Nodes[0];

            tvSelectedNodeStack[0] = nodeStartA;
            tvSelectedNodeStack[1] = nodeStartB;
            tvSlctNdStackEndIndex = 1;
            tvSlctNdStackCurrentIndex = 1;

            this.BeginningOfStack = true;
            this.EndOfStack = true;


         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public void Process_TreeNode_StackDelete(TreeListNode tvNode)
      {
         // Delete all objs that relate to the node (only when there are the same nodes with the right border condition) 
         //	in the stack while bubbling other nodes until it meets end of the stack.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_TreeNode_StackDelete'");
         try {
            while (true) {
               int pos = tvSelectedNodeStack.LastIndexOf(tvNode);
               if (pos == -1) {
                  break;
               } else {
                  tvSelectedNodeStack[pos] = null;
                  int temp = pos;
                  int pos_next = temp;
                  pos_next = GetValue_Inc_Dec(pos_next, 1, true);
                  while (pos_next != tvSlctNdStackStartIndex) {
                     tvSelectedNodeStack[temp] = tvSelectedNodeStack[pos_next];
                     temp = GetValue_Inc_Dec(temp, 1, true);
                     pos_next = GetValue_Inc_Dec(pos_next, 1, true);
                  }
                  tvSlctNdStackEndIndex = GetValue_Inc_Dec(tvSlctNdStackEndIndex, 1, false);
               }
               if (tvSelectedNodeStack[tvSlctNdStackCurrentIndex] == null) {
                  if (TNStack_Check_OtherUseablePos()) {
                     tvSlctNdStackCurrentIndex = GetValue_Inc_Dec(tvSlctNdStackCurrentIndex, 1, false);
                     FocusedNode = tvSelectedNodeStack[tvSlctNdStackCurrentIndex];
                     EndOfStack = true;
                  } else {
                     Initialize_TreeNode_Stack();
                  }
               } else {
                  FocusedNode = tvSelectedNodeStack[tvSlctNdStackCurrentIndex];
                  if (tvSlctNdStackCurrentIndex == tvSlctNdStackEndIndex) {
                     this.EndOfStack = true;
                  }
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private static int GetValue_Inc_Dec(int indexVariable, int chngCount, bool increment)
      {
         // increment TRUE to increment, FALSE to decrement.
         if (increment) {
            for (int i = 0; i < chngCount; ++i) {
               indexVariable = indexVariable + 1;
               if (indexVariable > TREENODE_STACK_END) {
                  indexVariable = 0;
               }
            }
         } else {
            for (int i = 0; i < chngCount; ++i) {
               indexVariable = indexVariable - 1;
               if (indexVariable < 0) {
                  indexVariable = TREENODE_STACK_END;
               }
            }
         }

         return indexVariable;
      }

      private int TNStack_Calc_FirstUseablePos()
      {
         int tempIndex = tvSlctNdStackStartIndex;
         tempIndex = GetValue_Inc_Dec(tempIndex, 2, true);
         return tempIndex;
      }

      private bool TNStack_Check_OtherUseablePos()
      {
         try {
            int tempIndex = this.tvSlctNdStackCurrentIndex;

            tempIndex = GetValue_Inc_Dec(tempIndex, 1, false);

            int tempIndex2 = GetValue_Inc_Dec(tvSlctNdStackStartIndex, 1, true);

            if ((tempIndex != tempIndex2) && (tempIndex != tvSlctNdStackStartIndex)) {
               return true;
            } else {
               return false;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
            return false;
         }
      }

      public void Process_GoBack_OnStack()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_GoBack_OnStack'");
         try {
            TreeListView.Focus();
            if (tvSlctNdStackCurrentIndex == TNStack_Calc_FirstUseablePos()) {
               BeginningOfStack = true;
            } else {
               tvSlctNdStackCurrentIndex = GetValue_Inc_Dec(tvSlctNdStackCurrentIndex, 1, false);
               EndOfStack = false;
               FocusedNode = tvSelectedNodeStack[tvSlctNdStackCurrentIndex];

               if (tvSlctNdStackCurrentIndex == TNStack_Calc_FirstUseablePos()) {
                  BeginningOfStack = true;
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public void Process_GoForward_OnStack()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_GoForward_OnStack'");
         try {
            TreeListView.Focus();
            if (tvSlctNdStackCurrentIndex == tvSlctNdStackEndIndex) {
               EndOfStack = true;
            } else {
               tvSlctNdStackCurrentIndex = GetValue_Inc_Dec(tvSlctNdStackCurrentIndex, 1, true);
               BeginningOfStack = false;
               FocusedNode = tvSelectedNodeStack[tvSlctNdStackCurrentIndex];
               if (tvSlctNdStackCurrentIndex == tvSlctNdStackEndIndex) {
                  EndOfStack = true;
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      public void Process_TreeNode_StackAdd(TreeListNode tvNode)
      {
         // Compare the node with the current/selected node in the stack.
         //  	Add a node if both nodes are not same.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_TreeNode_StackAdd'");
         try {
            if (tvNode != tvSelectedNodeStack[tvSlctNdStackCurrentIndex]) {
               BeginningOfStack = false;
               tvSlctNdStackCurrentIndex = GetValue_Inc_Dec(tvSlctNdStackCurrentIndex, 1, true);

               Process_TreeNode_Stack_MoveEndIndex();
               if (tvSlctNdStackEndIndex == tvSlctNdStackStartIndex) {
                  tvSlctNdStackStartIndex = GetValue_Inc_Dec(tvSlctNdStackStartIndex, 1, true);
               }

               tvSelectedNodeStack[tvSlctNdStackCurrentIndex] = tvNode;

               EndOfStack = true;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void Process_TreeNode_Stack_MoveEndIndex()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_TreeNode_Stack_MoveEndIndex'");
         try {
            int temp = tvSlctNdStackCurrentIndex;
            if (tvSelectedNodeStack[temp] == null || temp == tvSlctNdStackStartIndex) {
               tvSlctNdStackEndIndex = GetValue_Inc_Dec(tvSlctNdStackEndIndex, 1, true);
            } else if (temp != tvSlctNdStackEndIndex) {
               while (true) {
                  temp = GetValue_Inc_Dec(temp, 1, true);
                  if (tvSelectedNodeStack[temp] != null) {
                     tvSelectedNodeStack[temp] = null;
                     if (temp == tvSlctNdStackEndIndex) {
                        break;
                     }
                  }
               }
               tvSlctNdStackEndIndex = tvSlctNdStackCurrentIndex;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void GoBackTV(KeyEventArgs e)
      {
         // move back or forth when the key pressed is ctrl-< or ctrl->. So TreeView doesn't take it.
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'GoBackTV'");
         if ((e.KeyValue == 37) && e.Control) {
            Process_GoBack_OnStack();
         } else if ((e.KeyValue == 39) && e.Control) {
            Process_GoForward_OnStack();
         }
      }

      #endregion

      #region " MouseDown/MouseMove/MouseUp/DragOver/DragDrop Methods"

      private void mTLVorganizer_KeyUp(object sender, KeyEventArgs e)
      {
         GoBackTV(e);
      }

      private void lstFindResults_KeyUp(object sender, KeyEventArgs e)
      {
         GoBackTV(e);
      }


      private void mTLVorganizer_MouseDown(object sender, MouseEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'mTLVorganizer_MouseDown'");
         if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None) {
            TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(e.Location);

            if (hitInfo == null) {
               tvNodeDrag = null;
            } else if (hitInfo.Node == null) {
               tvNodeDrag = null;

            } else if (((TreeListOrg_NodeTag)hitInfo.Node.Tag).TableType == Global.TableType.NO_TYPE) {
               // Find the primary node
               tvNodeDrag = null;
            } else {
               tvNodeDrag = hitInfo.Node;
            }
         }
         mDraggingNodeFrom_cstmTreeListDragDeptItems = false;
         mUtilities.RightClick_FocusNodeColumn(e);
      }

      private void mTLVorganizer_DragOver(object sender, DragEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'mTLVorganizer_DragOver'");

         TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(TreeListView.PointToClient(new Point(e.X, e.Y)));

         if (hitInfo != null) {
            tvNodeDrop = hitInfo.Node;
         }
         if (hitInfo == null || tvNodeDrag == null || tvNodeDrop == null) {
            e.Effect = DragDropEffects.None;

         } else {
            TreeListOrg_NodeTag tvNDragTag = (TreeListOrg_NodeTag)tvNodeDrag.Tag;
            TreeListOrg_NodeTag tvNDropTag = (TreeListOrg_NodeTag)tvNodeDrop.Tag;
            
            if (mDraggingNodeFrom_cstmTreeListDragDeptItems == true) {
               e.Effect = DragDropEffects.All;

            } else if (tvNodeDrop == tvNodeDrag.ParentNode) {
               e.Effect = DragDropEffects.None;

            } else if (tvNDragTag.TableType == Global.TableType.PRODUCT && tvNDragTag.ID == 1) {
               // Don't allow a PRODUCT type to move to any of the NO_PRODUCT's subtypes
               e.Effect = DragDropEffects.None;

            } // Don't allow a parent case to drag to child case.
            else if (tvNDragTag.TableType == Global.TableType.DEPARTMENT) {
               if (tvNDropTag.TableType == Global.TableType.PRODUCT || tvNDropTag.TableType == Global.TableType.BRANDTYPE ||
                   IsSameOrDescendant_TreeNode(tvNodeDrop, tvNodeDrag)) {
                  e.Effect = DragDropEffects.None;
               }
            } else if (tvNDragTag.TableType == Global.TableType.PRODUCT) {
               if (tvNDropTag.TableType == Global.TableType.PRODUCT || tvNDropTag.TableType == Global.TableType.BRANDTYPE) {
                  e.Effect = DragDropEffects.None;
               }
            } else if (tvNDragTag.TableType == Global.TableType.BRANDTYPE) {
               if (tvNDropTag.TableType == Global.TableType.NO_TYPE ||
                   tvNDropTag.TableType == Global.TableType.DEPARTMENT ||
                   tvNDropTag.TableType == Global.TableType.BRANDTYPE) {
                  e.Effect = DragDropEffects.None;
               }
            }
         }

         if (e.Effect != DragDropEffects.None) {
            tvNodeMouseDrag = true;
         }
      }

      private static bool IsSameOrDescendant_TreeNode(TreeListNode pNode, TreeListNode pAncestorNode)
      {
         while (pNode != null) {
            if (pNode == pAncestorNode) {
               return true;
            }
            pNode = pNode.ParentNode;
         }
         return false;
      }

      private void mTLVorganizer_DragDrop(object sender, DragEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'mTLVorganizer_DragDrop'");
         try {
            // Check if there are copied or cut tree nodes and then uncopy them.
            Check_Abort_CutCopy_Operation();

            if (tvNodeMouseDrag) {
               TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(TreeListView.PointToClient(new Point(e.X, e.Y)));
               tvNodeDrop = hitInfo.Node;
               
               if (mDraggingNodeFrom_cstmTreeListDragDeptItems == true) {
                  if (e.Data.GetDataPresent(typeof(TreeListNode))) {
                     tvNodeDrag = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
                     Complete_DragDrop_FromCstmTreeListDragDeptItems();
                  }
                  tvNodeMouseDrag = false;
                  e.Effect = DragDropEffects.None;

               } else {
                  switch (((TreeListOrg_NodeTag)tvNodeDrag.Tag).TableType) {
                     case Global.TableType.DEPARTMENT:
                        if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType == Global.TableType.PRODUCT) {
                           tvNodeDrop = tvNodeDrop.ParentNode;
                        } else if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType == Global.TableType.BRANDTYPE) {
                           tvNodeDrop = tvNodeDrop.ParentNode.ParentNode;
                        }
                        this.Process_TreeNode_Move();
                        break;
                     case Global.TableType.PRODUCT:
                        if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType == Global.TableType.PRODUCT) {
                           tvNodeDrop = tvNodeDrop.ParentNode;
                        } else if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType == Global.TableType.BRANDTYPE) {
                           tvNodeDrop = tvNodeDrop.ParentNode.ParentNode;
                        }
                        if (SiblingNodeSameDBID_Exists(tvNodeDrop, tvNodeDrag) == false) {
                           this.Process_TreeNode_Move();
                        }
                        break;
                     case Global.TableType.BRANDTYPE:
                        if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType == Global.TableType.BRANDTYPE) {
                           tvNodeDrop = tvNodeDrop.ParentNode;
                        }
                        this.Process_TreeNode_Move();
                        break;
                     case Global.TableType.NO_TYPE:
                        break;
                  }

                  tvNodeMouseDrag = false;
                  e.Effect = DragDropEffects.None;
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void Process_TreeNode_Move()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_TreeNode_Move'");
         this.TLV_NodeActionManager.BeginAction();

         this.TLV_FocusedNodeManager.BeginSuspend();
         try {
            RaiseMoveNodeBegin();

            int oldTreeParentID = 1;
            if (((TreeListOrg_NodeTag)tvNodeDrag.ParentNode.Tag).TableType != Global.TableType.NO_TYPE) {
               oldTreeParentID = ((TreeListOrg_NodeTag)tvNodeDrag.ParentNode.Tag).ID;
            }
            int movingIDfk = ((TreeListOrg_NodeTag)tvNodeDrag.Tag).ID;

            int newTreeParentID = 1;
            if (((TreeListOrg_NodeTag)tvNodeDrop.Tag).TableType != Global.TableType.NO_TYPE) {
               newTreeParentID = ((TreeListOrg_NodeTag)tvNodeDrop.Tag).ID;
            }
            bool rowUpdated = false;

            if (((TreeListOrg_NodeTag)tvNodeDrag.Tag).TableType == Global.TableType.DEPARTMENT) {
               LifeMgrDataSet.DepartmentRow tmpDepartmentRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(movingIDfk);
               tmpDepartmentRow.BeginEdit();
               tmpDepartmentRow.ParentDepartmentID = newTreeParentID;
               if (tmpDepartmentRow.EndEdit_UpdateDB()) {
                  GlobalDBaccess.gDepartmentTableAdapter.Fill(GlobalDBaccess.gDepartmentTable);
                  GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                  GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);

               } else {
                  rowUpdated = true;
               }
            } else if (((TreeListOrg_NodeTag)tvNodeDrag.Tag).TableType == Global.TableType.PRODUCT) {
               LifeMgrDataSet.ProductRow tmpProductRow = GlobalDBaccess.gProductTable.FindByProductID(movingIDfk);
               tmpProductRow.BeginEdit();
               if (oldTreeParentID == tmpProductRow.DepartmentID) {
                  tmpProductRow.DepartmentID = newTreeParentID;

               } else {
                  Log.LogError("Error, can't find the Product node's DepartmentID in the DB record!");
               }
               if (tmpProductRow.EndEdit_UpdateDB()) {
                  GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
                  GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
               } else {
                  rowUpdated = true;
               }

            } else if (((TreeListOrg_NodeTag)tvNodeDrag.Tag).TableType == Global.TableType.BRANDTYPE) {
               LifeMgrDataSet.BrandTypeRow tmpBrandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(movingIDfk);
               tmpBrandTypeRow.BeginEdit();
               if (oldTreeParentID == tmpBrandTypeRow.ProductID) {
                  tmpBrandTypeRow.ProductID = newTreeParentID;
               } else {
                  Log.LogError("Error, can't find the Brand Type node's ProductID in the DB record!");
               }
               if (tmpBrandTypeRow.EndEdit_UpdateDB()) {
                  GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(GlobalDBaccess.gShoppingItemViewTable);
               } else {
                  rowUpdated = true;
               }
            }

            if (rowUpdated == false) {
               TreeListView.MoveNode(tvNodeDrag, tvNodeDrop);
               this.Refresh();
            }

            RaiseMoveNodeEnd();
         } catch (Exception exc) {
            Log.LogException(exc);
         } finally {
            this.TLV_FocusedNodeManager.EndSuspend();
            this.TLV_NodeActionManager.EndAction();
         }
      }

      private DialogResult Prompt_User_Message()
      {
         try {
            string dragString = string.Empty;
            string dropString = string.Empty;

            TreeListOrg_NodeTag tv1Tag = (TreeListOrg_NodeTag)tvNodeDrag.Tag;
            switch (tv1Tag.TableType) {
               case Global.TableType.DEPARTMENT:
                  dragString = "Department";
                  break;
               case Global.TableType.PRODUCT:
                  dragString = "Product";
                  break;
               case Global.TableType.BRANDTYPE:
                  dragString = "Brand/Type";
                  break;
               case Global.TableType.NO_TYPE:
                  break;
            }

            TreeListOrg_NodeTag tv2Tag = (TreeListOrg_NodeTag)tvNodeDrop.Tag;
            switch (tv2Tag.TableType) {
               case Global.TableType.DEPARTMENT:
                  dropString = "Department";
                  break;
               case Global.TableType.PRODUCT:
                  dropString = "Product";
                  break;
               case Global.TableType.BRANDTYPE:
                  dropString = "Brand/Type";
                  break;
               case Global.TableType.NO_TYPE:
                  break;
            }

            DialogResult diagExec = DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to Move the " + dragString + " '"
               + tvNodeDrag.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "' to " + dropString + " '"
               + tvNodeDrop.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "'?",
               "Move Node?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            return diagExec;

         } catch (Exception exc) {
            Log.LogException(exc);
            return DialogResult.None;
         }
      }


      /// <summary>
      /// Uncut the node if it was cut.
      /// </summary>
      public void Check_Abort_CutCopy_Operation()
      {
         try {
            if (cmsNodeCopied == true) {
               Set_Node_Cut_Uncut(tvNodeCopied, false);
               cmsNodeCopied = false;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void Set_Node_Cut_Uncut(TreeListNode pNode, bool pCutNode)
      {
         if (pCutNode) {
            ((TreeListOrg_NodeTag)pNode.Tag).CutStatus = true;
            pNode.ImageIndex = (int)Global.TableType.CUT_NODE;
            pNode.SelectImageIndex = (int)Global.TableType.CUT_NODE;
         } else {
            pNode.ImageIndex = (int)((TreeListOrg_NodeTag)pNode.Tag).TableType;
            pNode.SelectImageIndex = (int)((TreeListOrg_NodeTag)pNode.Tag).TableType;
            ((TreeListOrg_NodeTag)pNode.Tag).CutStatus = false;
         }
      }


      public static bool SiblingNodeSameDBID_Exists(TreeListNode checkNode, TreeListNode referenceNode)
      {
         try {
            bool returnBool = false;
            for (int i = 0; i < checkNode.Nodes.Count; ++i) {
               if ((((TreeListOrg_NodeTag)checkNode.Nodes[i].Tag).ID == ((TreeListOrg_NodeTag)referenceNode.Tag).ID) &&
                   (((TreeListOrg_NodeTag)checkNode.Nodes[i].Tag).TableType == Global.TableType.PRODUCT)) {
                  DevExpress.XtraEditors.XtraMessageBox.Show("Cannot Copy/Move " + Strings.ProductUIName + " to the selected location because it already exists.");
                  returnBool = true;
               }
            }

            return returnBool;
         } catch (Exception exc) {
            Log.LogException(exc);
            return false;
         }
      }

      private void mTLVorganizer_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         try {
            if (e.Button == MouseButtons.Left) {
               TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(e.Location);

               if (hitInfo == null) {
                  Log.HistoryBufferForErrorLog("Hitinfo for mouse is null (in method 'TreeListView_MouseDoubleClick').");
                  return;
               }
               if (hitInfo.Node != null) {
                  TreeListView.ToggleExpandCollapse_Children(hitInfo.Node);
               }
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void mTLVorganizer_MouseUp(object sender, MouseEventArgs e)
      {

      }

      private void mTLVorganizer_MouseMove(object sender, MouseEventArgs e)
      {
         try {
            TreeListHitInfo hitInfo = TreeListView.CalcHitInfo(e.Location);

            if (hitInfo != null) {
               tvNodeMouseOver = hitInfo.Node;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }


      private void mTLVorganizer_AfterFocusNode(object sender, NodeEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'mTLVorganizer_AfterFocusNode'");
         try {
            if (TLV_FocusedNodeManager.CanTargetRun()) {
               this.Process_TreeNode_StackAdd(e.Node);
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private void mTLVorganizer_KeyDown(object sender, KeyEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'mTLVorganizer_KeyDown'");
         try {
            if (e.KeyValue == 46) {
               Check_Abort_CutCopy_Operation();
               Delete_TV_Node();

            } else if (e.KeyValue == 27) {
               Check_Abort_CutCopy_Operation();
               return;

            } else if (e.KeyValue == 67 && e.Control == true) {// Copy

            } else if (e.KeyValue == 88 && e.Control == true) {// Cut

            } else if (e.KeyValue == 86 && e.Control == true) {// Paste
            } else if (e.KeyValue == 13 && this.ActiveEditor == null) {
               if (((TreeListOrg_NodeTag)FocusedNode.Tag).TableType == Global.TableType.DEPARTMENT ||
                  ((TreeListOrg_NodeTag)FocusedNode.Tag).TableType == Global.TableType.PRODUCT) {
                  this.TLV_FocusedNodeManager.BeginSuspend();
                  try {
                     Check_Abort_CutCopy_Operation();
                     TreeListNode parentNode = FocusedNode.ParentNode;
                     string newNodeText = Get_Unique_Node_Text(parentNode);
                     TreeListNode primaryNode = CreateNew_TreeNode_Add(parentNode, -5, newNodeText, ((TreeListOrg_NodeTag)FocusedNode.Tag).TableType);
                     Finish_Processing_New_TVnode(primaryNode);
                     FocusedNode = primaryNode;
                     Process_TreeNode_StackAdd(FocusedNode);
                  } catch (Exception exc) {
                     Log.LogException(exc);
                  } finally {
                     this.TLV_FocusedNodeManager.EndSuspend();
                  }
               }             
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      #endregion

      #region " Delete Methods "

      public void Delete_TV_Node()
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Delete_TV_Node'");
         try {
            string YesNoMessage = string.Empty;
            string bodyMessage = string.Empty;
            string tvNodeType = string.Empty;


            if (((TreeListOrg_NodeTag)FocusedNode.Tag).TableType == Global.TableType.DEPARTMENT) {
               tvNodeType = Strings.DepartmentName + " '";
               bodyMessage = "' and Products/Brand-Types in it?";

            } else if (((TreeListOrg_NodeTag)FocusedNode.Tag).TableType == Global.TableType.PRODUCT) {
               tvNodeType = Strings.ProductUIName + " '";
               bodyMessage = "' and Brand/Types in it?";

            } else if (((TreeListOrg_NodeTag)FocusedNode.Tag).TableType == Global.TableType.BRANDTYPE) {
               tvNodeType = Strings.BrandTypeUIName + " '";
               bodyMessage = "'?";

            } else {
               return;
            }

            if (FocusedNode.HasChildren) {
               YesNoMessage = "Delete " + tvNodeType + FocusedNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + bodyMessage;
            } else {
               YesNoMessage = "Delete " + tvNodeType + FocusedNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "'?";
            }

            DialogResult diagExec = DevExpress.XtraEditors.XtraMessageBox.Show(YesNoMessage,
               "Delete Node?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (diagExec == DialogResult.Yes) {
               Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

               this.BeginUpdate();
               RaiseDeletingNodeBegin();
               TreeListNode currentNode = FocusedNode;
               FocusedNode = FocusedNode.PrevVisibleNode;

               TreeListNode prevNode = FocusedNode;
               bool updateRowState = true;

               if (currentNode.HasChildren) {
                  updateRowState = Delete_CurrentNode_AndChildren(currentNode.Nodes[0]);
               }
               if (updateRowState) {
                  if (this.ModifyOrDelete_AssociatedDBRecord(currentNode)) {
                     this.Process_TreeNode_StackDelete(currentNode);
                     currentNode.ParentNode.Nodes.Remove(currentNode);
                     this.FocusedNode = prevNode;
                  } else {
                     this.FocusedNode = currentNode;
                  }
               } else {
                  this.FocusedNode = currentNode;
               }

               this.EndUpdate();

               GlobalDBaccess.gProductViewTableAdapter.Fill(GlobalDBaccess.gProductViewTable);
               RaiseDeletingNodeEnd();
               Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private bool Delete_CurrentNode_AndChildren(TreeListNode currentNode)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Delete_CurrentNode_AndChildren'");
         TLV_FocusedNodeManager.BeginSuspend();
         try {
            bool goAgain = true;
            while (goAgain) {
               if (currentNode.HasChildren) {
                  TreeListNode firstChild = currentNode.Nodes[0];
                  if (!Delete_CurrentNode_AndChildren(firstChild)) {
                     return false;
                  }
               }

               if (!this.ModifyOrDelete_AssociatedDBRecord(currentNode)) {
                  return false;
               }

               TreeListNode currNode = currentNode;

               try {
                  if (currentNode.NextNode == null) {
                     this.Process_TreeNode_StackDelete(currentNode);
                     goAgain = false;
                  } else {
                     currentNode = currentNode.NextNode;
                     this.Process_TreeNode_StackDelete(currNode);
                  }
               } catch (Exception) {
                  this.Process_TreeNode_StackDelete(currentNode);
                  goAgain = false;
               }

               currNode.ParentNode.Nodes.Remove(currNode);
            }

            return true;
         } catch (Exception exc) {
            Log.LogException(exc);
            return false;
         } finally {
            TLV_FocusedNodeManager.EndSuspend();
         }
      }

      private bool ModifyOrDelete_AssociatedDBRecord(TreeListNode currentNode)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ModifyOrDelete_AssociatedDBRecord'");
         try {
            bool returnBool = true;
            int movingIDfk = ((TreeListOrg_NodeTag)currentNode.Tag).ID;

            if (((TreeListOrg_NodeTag)currentNode.Tag).TableType == Global.TableType.DEPARTMENT) {
               LifeMgrDataSet.DepartmentRow tmpDepartmentRow = GlobalDBaccess.gDepartmentTable.FindByDeptID(movingIDfk);

               returnBool = GlobalDBaccess.gDepartmentTable.Delete_Record_UpdateDB(tmpDepartmentRow);

            } else if (((TreeListOrg_NodeTag)currentNode.Tag).TableType == Global.TableType.PRODUCT) {
               LifeMgrDataSet.ProductRow tmpProductRow = GlobalDBaccess.gProductTable.FindByProductID(movingIDfk);

               returnBool = GlobalDBaccess.gProductTable.Delete_Record_UpdateDB(tmpProductRow);

            } else if (((TreeListOrg_NodeTag)currentNode.Tag).TableType == Global.TableType.BRANDTYPE) {
               LifeMgrDataSet.BrandTypeRow tmpBrandTypeRow = ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(movingIDfk);

               returnBool = ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.Delete_Record_UpdateDB(tmpBrandTypeRow);
            }

            return returnBool;
         } catch (Exception exc) {
            Log.LogException(exc);
            return false;
         }
      }

      #endregion


      #region " Cut/Copy/Paste "

      private void brBtnItmDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         this.Check_Abort_CutCopy_Operation();
         Delete_TV_Node();
      }

      private void brBtnItmCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
         Cut_TreeNode(MouseOverNode);
      }


      private void Cut_TreeNode(TreeListNode tvNode)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Cut_TreeNode'");
         Check_Abort_CutCopy_Operation();
         if (((TreeListOrg_NodeTag)tvNode.Tag).TableType == Global.TableType.PRODUCT) {
            tvNodeCopied = tvNode;
            cmsNodeCopied = true;

            Set_Node_Cut_Uncut(tvNodeCopied, true);
         }
      }

      private void Copy_TreeNode(TreeListNode tvNode)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Copy_TreeNode'");
         Check_Abort_CutCopy_Operation();
         if (((TreeListOrg_NodeTag)tvNode.Tag).TableType == Global.TableType.PRODUCT) {
            tvNodeCopied = tvNode;
            cmsNodeCopied = true;
         }
      }

      private void brBtnItmPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
      {
      }


      private void Paste_TreeNode(TreeListNode tvNode)
      {
      }
      #endregion



      #endregion

      public void Focus_TreeNode_PutTopInControl(DevExpress.XtraTreeList.Nodes.TreeListNode pNode)
      {
         this.TreeListView.Focus_TreeNode_PutTopInControl(pNode);
      }

      public void Focus_TreeNode_CenterInControl(TreeListNode pNode)
      {
         this.TreeListView.Focus_TreeNode_CenterInControl(pNode);
      }

      #region " 'ppMnuDataOrganizerTreeList' Pop Menu "

      private void ppMnuDataOrganizerTreeList_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'ppMnuDataOrganizerTreeList_BeforePopup'");
         try {
            this.brBtnItmCut.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.brBtnItmPaste.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
         } catch (Exception exc) {
            Log.LogException(exc);
         }
      }

      private string Get_Unique_Node_Text(TreeListNode parentNode)
      {
         Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Get_Unique_Node_Text'");
         try {
            string tryNewText = parentNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "(1)";
            int tryIndex = 1;
            while (true) {
               bool foundOne = false;
               foreach (TreeListNode tmpNode in parentNode.Nodes) {
                  if (tmpNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) == tryNewText) {
                     foundOne = true;
                     break;
                  }
               }
               if (!foundOne) {
                  break;
               }
               tryNewText = parentNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "(" + tryIndex.ToString() + ")";
               ++tryIndex;
            }
            return tryNewText;
         } catch (Exception exc) {
            Log.LogException(exc);
            return parentNode.GetDisplayText(this.mTlcNameColumn.AbsoluteIndex) + "(1)";
         }
      }

      private void Finish_Processing_New_TVnode(TreeListNode newNode)
      {
      }

      #region " Event Handlers "
      public event EventHandler MoveNodeBegin;
      public event EventHandler MoveNodeEnd;
      #endregion

      private void RaiseMoveNodeBegin()
      {
         if (MoveNodeBegin != null) {
            MoveNodeBegin(this, EventArgs.Empty);
         }
      }

      private void RaiseMoveNodeEnd()
      {
         if (MoveNodeEnd != null) {
            MoveNodeEnd(this, EventArgs.Empty);
         }
      }
      #region " Event Handlers "
      public event EventHandler AddingNewNodeBegin;
      public event EventHandler AddingNewNodeEnd;
      #endregion
      private void RaiseAddingNewNodeBegin()
      {
         if (AddingNewNodeBegin != null) {
            AddingNewNodeBegin(this, EventArgs.Empty);
         }
      }

      private void RaiseAddingNewNodeEnd()
      {
         if (AddingNewNodeEnd != null) {
            AddingNewNodeEnd(this, EventArgs.Empty);
         }
      }
      #region " Event Handlers "
      public event EventHandler DeletingNodeBegin;
      public event EventHandler DeletingNodeEnd;
      #endregion
      private void RaiseDeletingNodeBegin()
      {
         if (DeletingNodeBegin != null) {
            DeletingNodeBegin(this, EventArgs.Empty);
         }
      }

      private void RaiseDeletingNodeEnd()
      {
         if (DeletingNodeEnd != null) {
            DeletingNodeEnd(this, EventArgs.Empty);
         }
      }
      #endregion

      #region " WindowsFillForm code "
      protected override void Dispose(bool disposing)
      {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTreeListOrganizer));
         this.TreeListView = new ShopMgr.CustomTreeList();
         this.mTlcNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.mRpiTxteName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
         this.mTlcNewListItemsColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.mRpiChkeAddedItems = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
         this.mImClcDataOrganizer = new System.Windows.Forms.ImageList(this.components);
         this.grpShoppingItemsProcess = new DevExpress.XtraEditors.GroupControl();
         this.lblShowMe = new DevExpress.XtraEditors.LabelControl();
         this.lblNewItem = new DevExpress.XtraEditors.LabelControl();
         this.cstmTreeListDragDeptItems = new ShopMgr.CustomTreeList();
         this.tlcGenericColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
         this.lblStep2 = new DevExpress.XtraEditors.LabelControl();
         this.lblStep1 = new DevExpress.XtraEditors.LabelControl();
         this.bndsProductViewTable = new System.Windows.Forms.BindingSource(this.components);
         this.bndsDepartmentTable = new System.Windows.Forms.BindingSource(this.components);
         this.bndsBrandTypeTable = new System.Windows.Forms.BindingSource(this.components);
         this.brBtnItmCut = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmDelete = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmMove = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmPaste = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmAddNewDepartmentCtx = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmAddNewProductCtx = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmAddNewBrandTypeCtx = new DevExpress.XtraBars.BarButtonItem();
         this.ppMnuDataOrganizerTreeList = new DevExpress.XtraBars.PopupMenu(this.components);
         this.brBtnItmConvertToBrandType = new DevExpress.XtraBars.BarButtonItem();
         this.brBtnItmConvertToProduct = new DevExpress.XtraBars.BarButtonItem();
         ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRpiTxteName)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRpiChkeAddedItems)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpShoppingItemsProcess)).BeginInit();
         this.grpShoppingItemsProcess.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cstmTreeListDragDeptItems)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsProductViewTable)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsDepartmentTable)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsBrandTypeTable)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.ppMnuDataOrganizerTreeList)).BeginInit();
         this.SuspendLayout();
         // 
         // TreeListView
         // 
         this.TreeListView.AllowDrop = true;
         this.TreeListView.AllowMouseWheelScroll = false;
         this.TreeListView.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Window;
         this.TreeListView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
         this.TreeListView.Appearance.FocusedRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
         this.TreeListView.Appearance.FocusedRow.Options.UseBackColor = true;
         this.TreeListView.Appearance.FocusedRow.Options.UseForeColor = true;
         this.TreeListView.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Window;
         this.TreeListView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
         this.TreeListView.Appearance.HideSelectionRow.Options.UseBackColor = true;
         this.TreeListView.Appearance.HideSelectionRow.Options.UseForeColor = true;
         this.TreeListView.Appearance.Row.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.TreeListView.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Window;
         this.TreeListView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
         this.TreeListView.Appearance.SelectedRow.Options.UseBackColor = true;
         this.TreeListView.Appearance.SelectedRow.Options.UseForeColor = true;
         this.TreeListView.BestFitVisibleOnly = true;
         this.TreeListView.ColumnPanelRowHeight = 22;
         this.TreeListView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.mTlcNameColumn,
            this.mTlcNewListItemsColumn});
         this.TreeListView.ColumnsImageList = this.mImClcDataOrganizer;
         this.TreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.TreeListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.TreeListView.HotTrackingNode = null;
         this.TreeListView.IndicatorWidth = 20;
         this.TreeListView.Location = new System.Drawing.Point(0, 0);
         this.TreeListView.Name = "TreeListView";
         this.TreeListView.NodeHotTracking = false;
         this.TreeListView.OptionsBehavior.AllowExpandOnDblClick = false;
         this.TreeListView.OptionsBehavior.AllowIncrementalSearch = true;
         this.TreeListView.OptionsBehavior.AutoChangeParent = false;
         this.TreeListView.OptionsBehavior.AutoFocusNewNode = true;
         this.TreeListView.OptionsBehavior.AutoPopulateColumns = false;
         this.TreeListView.OptionsBehavior.DragNodes = true;
         this.TreeListView.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
         this.TreeListView.OptionsBehavior.PopulateServiceColumns = true;
         this.TreeListView.OptionsBehavior.UseTabKey = true;
         this.TreeListView.OptionsPrint.PrintAllNodes = true;
         this.TreeListView.OptionsPrint.PrintFilledTreeIndent = true;
         this.TreeListView.OptionsPrint.PrintPreview = true;
         this.TreeListView.OptionsPrint.PrintReportFooter = false;
         this.TreeListView.OptionsPrint.PrintTreeButtons = false;
         this.TreeListView.OptionsPrint.UsePrintStyles = true;
         this.TreeListView.OptionsSelection.MultiSelect = true;
         this.TreeListView.OptionsView.AutoCalcPreviewLineCount = true;
         this.TreeListView.OptionsView.AutoWidth = false;
         this.TreeListView.OptionsView.EnableAppearanceEvenRow = true;
         this.TreeListView.OptionsView.EnableAppearanceOddRow = true;
         this.TreeListView.OptionsView.ShowHorzLines = false;
         this.TreeListView.OptionsView.ShowIndentAsRowStyle = true;
         this.TreeListView.OptionsView.ShowRoot = false;
         this.TreeListView.OptionsView.ShowVertLines = false;
         this.TreeListView.PpMnuIndicatorColumnContextMenu = null;
         this.TreeListView.PpMnuNodeContextMenu = null;
         this.TreeListView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mRpiTxteName,
            this.mRpiChkeAddedItems});
         this.TreeListView.RowHeight = 25;
         this.TreeListView.SelectImageList = this.mImClcDataOrganizer;
         this.TreeListView.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
         this.TreeListView.Size = new System.Drawing.Size(821, 528);
         this.TreeListView.TabIndex = 50;
         this.TreeListView.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.mTLV_DeptProductOrganizer_CompareNodeValues);
         this.TreeListView.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.TreeListView_CustomNodeCellEdit);
         this.TreeListView.SizeChanged += new System.EventHandler(this.TreeListView_SizeChanged);
         this.TreeListView.HiddenEditor += new System.EventHandler(this.TreeListView_HiddenEditor);
         this.TreeListView.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.TreeListView_GetNodeDisplayValue);
         this.TreeListView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.TreeListView_ShowingEditor);
         this.TreeListView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.TreeListView_CustomDrawNodeCell);
         // 
         // mTlcNameColumn
         // 
         this.mTlcNameColumn.Caption = "Departments/Products/Brand-Types";
         this.mTlcNameColumn.ColumnEdit = this.mRpiTxteName;
         this.mTlcNameColumn.FieldName = "Departments/Products/Brand-Types";
         this.mTlcNameColumn.MinWidth = 400;
         this.mTlcNameColumn.Name = "mTlcNameColumn";
         this.mTlcNameColumn.OptionsColumn.AllowEdit = false;
         this.mTlcNameColumn.OptionsColumn.AllowMove = false;
         this.mTlcNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.mTlcNameColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.mTlcNameColumn.Visible = true;
         this.mTlcNameColumn.VisibleIndex = 0;
         this.mTlcNameColumn.Width = 400;
         // 
         // mRpiTxteName
         // 
         this.mRpiTxteName.AutoHeight = false;
         this.mRpiTxteName.Name = "mRpiTxteName";
         // 
         // mTlcNewListItemsColumn
         // 
         this.mTlcNewListItemsColumn.Caption = "Add to List";
         this.mTlcNewListItemsColumn.ColumnEdit = this.mRpiChkeAddedItems;
         this.mTlcNewListItemsColumn.FieldName = "Add to List";
         this.mTlcNewListItemsColumn.ImageIndex = 4;
         this.mTlcNewListItemsColumn.MinWidth = 100;
         this.mTlcNewListItemsColumn.Name = "mTlcNewListItemsColumn";
         this.mTlcNewListItemsColumn.OptionsColumn.AllowMove = false;
         this.mTlcNewListItemsColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.mTlcNewListItemsColumn.OptionsColumn.FixedWidth = true;
         this.mTlcNewListItemsColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.mTlcNewListItemsColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
         this.mTlcNewListItemsColumn.Width = 100;
         // 
         // mRpiChkeAddedItems
         // 
         this.mRpiChkeAddedItems.AutoHeight = false;
         this.mRpiChkeAddedItems.Caption = "";
         this.mRpiChkeAddedItems.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
         this.mRpiChkeAddedItems.FullFocusRect = true;
         this.mRpiChkeAddedItems.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
         this.mRpiChkeAddedItems.Name = "mRpiChkeAddedItems";
         this.mRpiChkeAddedItems.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
         this.mRpiChkeAddedItems.PictureChecked = ((System.Drawing.Image)(resources.GetObject("mRpiChkeAddedItems.PictureChecked")));
         this.mRpiChkeAddedItems.CheckedChanged += new System.EventHandler(this.mRpiChkeAddedItems_CheckedChanged);
         // 
         // mImClcDataOrganizer
         // 
         this.mImClcDataOrganizer.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
         this.mImClcDataOrganizer.ImageSize = new System.Drawing.Size(20, 20);
         this.mImClcDataOrganizer.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // grpShoppingItemsProcess
         // 
         this.grpShoppingItemsProcess.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.grpShoppingItemsProcess.AppearanceCaption.Options.UseFont = true;
         this.grpShoppingItemsProcess.Controls.Add(this.lblShowMe);
         this.grpShoppingItemsProcess.Controls.Add(this.lblNewItem);
         this.grpShoppingItemsProcess.Controls.Add(this.cstmTreeListDragDeptItems);
         this.grpShoppingItemsProcess.Controls.Add(this.lblStep2);
         this.grpShoppingItemsProcess.Controls.Add(this.lblStep1);
         this.grpShoppingItemsProcess.Location = new System.Drawing.Point(3, 3);
         this.grpShoppingItemsProcess.Name = "grpShoppingItemsProcess";
         this.grpShoppingItemsProcess.Size = new System.Drawing.Size(604, 97);
         this.grpShoppingItemsProcess.TabIndex = 51;
         this.grpShoppingItemsProcess.Text = "Add Shopping Item Steps:";
         // 
         // lblShowMe
         // 
         this.lblShowMe.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblShowMe.Appearance.ForeColor = System.Drawing.Color.Blue;
         this.lblShowMe.Appearance.Options.UseFont = true;
         this.lblShowMe.Appearance.Options.UseForeColor = true;
         this.lblShowMe.Cursor = System.Windows.Forms.Cursors.Hand;
         this.lblShowMe.Location = new System.Drawing.Point(5, 69);
         this.lblShowMe.Name = "lblShowMe";
         this.lblShowMe.Size = new System.Drawing.Size(70, 16);
         this.lblShowMe.TabIndex = 64;
         this.lblShowMe.Text = "Show me...";
         // 
         // lblNewItem
         // 
         this.lblNewItem.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblNewItem.Appearance.Options.UseFont = true;
         this.lblNewItem.Location = new System.Drawing.Point(294, 25);
         this.lblNewItem.Name = "lblNewItem";
         this.lblNewItem.Size = new System.Drawing.Size(66, 16);
         this.lblNewItem.TabIndex = 63;
         this.lblNewItem.Text = "New Item:";
         // 
         // cstmTreeListDragDeptItems
         // 
         this.cstmTreeListDragDeptItems.AllowMouseWheelScroll = false;
         this.cstmTreeListDragDeptItems.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
         this.cstmTreeListDragDeptItems.Appearance.Empty.Options.UseBackColor = true;
         this.cstmTreeListDragDeptItems.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.cstmTreeListDragDeptItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGenericColumn});
         this.cstmTreeListDragDeptItems.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
         this.cstmTreeListDragDeptItems.HotTrackingNode = null;
         this.cstmTreeListDragDeptItems.Location = new System.Drawing.Point(294, 45);
         this.cstmTreeListDragDeptItems.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
         this.cstmTreeListDragDeptItems.LookAndFeel.UseDefaultLookAndFeel = false;
         this.cstmTreeListDragDeptItems.Name = "cstmTreeListDragDeptItems";
         this.cstmTreeListDragDeptItems.NodeHotTracking = false;
         this.cstmTreeListDragDeptItems.BeginUnboundLoad();
         this.cstmTreeListDragDeptItems.AppendNode(new object[] {
                null}, -1);
         this.cstmTreeListDragDeptItems.AppendNode(new object[] {
                null}, -1);
         this.cstmTreeListDragDeptItems.EndUnboundLoad();
         this.cstmTreeListDragDeptItems.OptionsBehavior.AllowExpandOnDblClick = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.AutoChangeParent = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.AutoPopulateColumns = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.DragNodes = true;
         this.cstmTreeListDragDeptItems.OptionsBehavior.ExpandNodeOnDrag = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.KeepSelectedOnClick = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.MoveOnEdit = false;
         this.cstmTreeListDragDeptItems.OptionsBehavior.ResizeNodes = false;
         this.cstmTreeListDragDeptItems.OptionsMenu.EnableColumnMenu = false;
         this.cstmTreeListDragDeptItems.OptionsMenu.EnableFooterMenu = false;
         this.cstmTreeListDragDeptItems.OptionsSelection.EnableAppearanceFocusedRow = false;
         this.cstmTreeListDragDeptItems.OptionsView.AutoWidth = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowButtons = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowColumns = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowFocusedFrame = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowIndicator = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowRoot = false;
         this.cstmTreeListDragDeptItems.OptionsView.ShowVertLines = false;
         this.cstmTreeListDragDeptItems.PpMnuIndicatorColumnContextMenu = null;
         this.cstmTreeListDragDeptItems.PpMnuNodeContextMenu = null;
         this.cstmTreeListDragDeptItems.SelectImageList = this.mImClcDataOrganizer;
         this.cstmTreeListDragDeptItems.Size = new System.Drawing.Size(305, 47);
         this.cstmTreeListDragDeptItems.TabIndex = 62;
         this.cstmTreeListDragDeptItems.VertScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Never;
         this.cstmTreeListDragDeptItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cstmTreeListDragDeptItems_MouseDown);
         this.cstmTreeListDragDeptItems.DragOver += new System.Windows.Forms.DragEventHandler(this.cstmTreeListDragDeptItems_DragOver);
         // 
         // tlcGenericColumn
         // 
         this.tlcGenericColumn.MinWidth = 23;
         this.tlcGenericColumn.Name = "tlcGenericColumn";
         this.tlcGenericColumn.OptionsColumn.AllowEdit = false;
         this.tlcGenericColumn.OptionsColumn.AllowFocus = false;
         this.tlcGenericColumn.OptionsColumn.AllowMove = false;
         this.tlcGenericColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
         this.tlcGenericColumn.OptionsColumn.AllowSize = false;
         this.tlcGenericColumn.OptionsColumn.AllowSort = false;
         this.tlcGenericColumn.OptionsColumn.FixedWidth = true;
         this.tlcGenericColumn.OptionsColumn.ReadOnly = true;
         this.tlcGenericColumn.OptionsColumn.ShowInCustomizationForm = false;
         this.tlcGenericColumn.Visible = true;
         this.tlcGenericColumn.VisibleIndex = 0;
         this.tlcGenericColumn.Width = 425;
         // 
         // lblStep2
         // 
         this.lblStep2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStep2.Appearance.ForeColor = System.Drawing.Color.Black;
         this.lblStep2.Appearance.Options.UseFont = true;
         this.lblStep2.Appearance.Options.UseForeColor = true;
         this.lblStep2.Location = new System.Drawing.Point(5, 47);
         this.lblStep2.Name = "lblStep2";
         this.lblStep2.Size = new System.Drawing.Size(239, 16);
         this.lblStep2.TabIndex = 1;
         this.lblStep2.Text = "2. Drag the new item to the location.";
         // 
         // lblStep1
         // 
         this.lblStep1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblStep1.Appearance.ForeColor = System.Drawing.Color.Black;
         this.lblStep1.Appearance.Options.UseFont = true;
         this.lblStep1.Appearance.Options.UseForeColor = true;
         this.lblStep1.Location = new System.Drawing.Point(5, 25);
         this.lblStep1.Name = "lblStep1";
         this.lblStep1.Size = new System.Drawing.Size(268, 16);
         this.lblStep1.TabIndex = 0;
         this.lblStep1.Text = "1. Find (or create) the location you want.";
         // 
         // brBtnItmCut
         // 
         this.brBtnItmCut.Caption = "Cut";
         this.brBtnItmCut.Id = 8;
         this.brBtnItmCut.Name = "brBtnItmCut";
         this.brBtnItmCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmCut_ItemClick);
         // 
         // brBtnItmDelete
         // 
         this.brBtnItmDelete.Caption = "Delete";
         this.brBtnItmDelete.Id = 9;
         this.brBtnItmDelete.Name = "brBtnItmDelete";
         this.brBtnItmDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmDelete_ItemClick);
         // 
         // brBtnItmMove
         // 
         this.brBtnItmMove.Caption = "Move";
         this.brBtnItmMove.Id = 16;
         this.brBtnItmMove.Name = "brBtnItmMove";
         // 
         // brBtnItmPaste
         // 
         this.brBtnItmPaste.Caption = "Paste";
         this.brBtnItmPaste.Id = 10;
         this.brBtnItmPaste.Name = "brBtnItmPaste";
         this.brBtnItmPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmPaste_ItemClick);
         // 
         // brBtnItmAddNewDepartmentCtx
         // 
         this.brBtnItmAddNewDepartmentCtx.Caption = "Add New Department";
         this.brBtnItmAddNewDepartmentCtx.Id = 12;
         this.brBtnItmAddNewDepartmentCtx.Name = "brBtnItmAddNewDepartmentCtx";
         // 
         // brBtnItmAddNewProductCtx
         // 
         this.brBtnItmAddNewProductCtx.Caption = "Add New Product";
         this.brBtnItmAddNewProductCtx.Id = 13;
         this.brBtnItmAddNewProductCtx.Name = "brBtnItmAddNewProductCtx";
         // 
         // brBtnItmAddNewBrandTypeCtx
         // 
         this.brBtnItmAddNewBrandTypeCtx.Caption = "Add New Brand/Type";
         this.brBtnItmAddNewBrandTypeCtx.Id = 15;
         this.brBtnItmAddNewBrandTypeCtx.Name = "brBtnItmAddNewBrandTypeCtx";
         // 
         // ppMnuDataOrganizerTreeList
         // 
         this.ppMnuDataOrganizerTreeList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmMove),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmConvertToBrandType, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmConvertToProduct),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmAddNewDepartmentCtx, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmAddNewProductCtx),
            new DevExpress.XtraBars.LinkPersistInfo(this.brBtnItmAddNewBrandTypeCtx)});
         this.ppMnuDataOrganizerTreeList.Name = "ppMnuDataOrganizerTreeList";
         this.ppMnuDataOrganizerTreeList.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppMnuDataOrganizerTreeList_BeforePopup);
         // 
         // brBtnItmConvertToBrandType
         // 
         this.brBtnItmConvertToBrandType.Caption = "Convert To BrandType";
         this.brBtnItmConvertToBrandType.Id = 0;
         this.brBtnItmConvertToBrandType.Name = "brBtnItmConvertToBrandType";
         this.brBtnItmConvertToBrandType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmConvertToBrandType_ItemClick);
         // 
         // brBtnItmConvertToProduct
         // 
         this.brBtnItmConvertToProduct.Caption = "Convert To Product";
         this.brBtnItmConvertToProduct.Id = 2;
         this.brBtnItmConvertToProduct.Name = "brBtnItmConvertToProduct";
         this.brBtnItmConvertToProduct.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.brBtnItmConvertToProduct_ItemClick);
         // 
         // UcTreeListOrganizer
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.TreeListView);
         this.Controls.Add(this.grpShoppingItemsProcess);
         this.Name = "UcTreeListOrganizer";
         this.Size = new System.Drawing.Size(821, 528);
         this.Load += new System.EventHandler(this.CustomTreeListOrganizer_Load);
         ((System.ComponentModel.ISupportInitialize)(this.TreeListView)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRpiTxteName)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mRpiChkeAddedItems)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.grpShoppingItemsProcess)).EndInit();
         this.grpShoppingItemsProcess.ResumeLayout(false);
         this.grpShoppingItemsProcess.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.cstmTreeListDragDeptItems)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsProductViewTable)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsDepartmentTable)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.bndsBrandTypeTable)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.ppMnuDataOrganizerTreeList)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
      #region " Private Data (Declarations) "


      public FocusedNodeManager TLV_FocusedNodeManager
      {
         get {
            return this.TreeListView.mFocusedNode_Manager;
         }
      }
      public NodeActionManager TLV_NodeActionManager = new NodeActionManager();
      public DevExpress.XtraTreeList.Columns.TreeListColumn mTlcNameColumn;
      private ShopMgr.CustomTreeList TreeListView;
      private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mRpiTxteName;
      private DevExpress.XtraEditors.GroupControl grpShoppingItemsProcess;
      private DevExpress.XtraEditors.LabelControl lblStep2;
      private DevExpress.XtraEditors.LabelControl lblStep1;
      private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit mRpiChkeAddedItems;
      public DevExpress.XtraTreeList.Columns.TreeListColumn mTlcNewListItemsColumn;
      private System.Windows.Forms.BindingSource bndsProductViewTable;
      private System.Windows.Forms.BindingSource bndsDepartmentTable;
      private System.Windows.Forms.BindingSource bndsBrandTypeTable;
      public DevExpress.XtraBars.BarButtonItem brBtnItmCut;
      public DevExpress.XtraBars.BarButtonItem brBtnItmDelete;
      public DevExpress.XtraBars.BarButtonItem brBtnItmPaste;
      public DevExpress.XtraBars.BarButtonItem brBtnItmMove;
      public DevExpress.XtraBars.PopupMenu ppMnuDataOrganizerTreeList;
      public DevExpress.XtraBars.BarButtonItem brBtnItmAddNewDepartmentCtx;
      public DevExpress.XtraBars.BarButtonItem brBtnItmAddNewProductCtx;
      public DevExpress.XtraBars.BarButtonItem brBtnItmAddNewBrandTypeCtx;
      private ShopMgr.CustomTreeList cstmTreeListDragDeptItems;
      private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenericColumn;
      private DevExpress.XtraEditors.LabelControl lblNewItem;
      private DevExpress.XtraEditors.LabelControl lblShowMe;
      public DevExpress.XtraBars.BarButtonItem brBtnItmConvertToBrandType;
      public DevExpress.XtraBars.BarButtonItem brBtnItmConvertToProduct;
      private System.Windows.Forms.ImageList mImClcDataOrganizer;
      private SolidBrush solidBrushBackGroundItem = new SolidBrush(SystemColors.Window);


      #endregion

      #region "TreeView Methods"
      public event NodeChangedEventHandler NodeChanged
      {
         add {
            this.TreeListView.NodeChanged += value;
         }
         remove {
            this.TreeListView.NodeChanged -= value;
         }
      }


      public TreeListNode[] FindTreeNodesChecked(TreeListNode pReferenceNode, int pChkNodeDBID, int pChkNodeType)
      {
         return this.TreeListView.FindTreeNodesChecked(pReferenceNode, pChkNodeDBID, pChkNodeType);
      }

      public FocusedNodeManager FocusedNode_Manager
      {
         get {
            return this.TreeListView.FocusedNode_Manager;
         }
      }

      public TreeListNode FocusedNode
      {
         get {
            return TreeListView.FocusedNode;
         }
         set {
            TreeListView.FocusedNode = value;
         }
      }

      public void CloseEditor()
      {
         TreeListView.CloseEditor();
      }

      public void CollapseAll()
      {
         TreeListView.CollapseAll();
      }

      public void ExpandAll()
      {
         TreeListView.ExpandAll();
      }

      public void ShowEditor()
      {
         TreeListView.ShowEditor();
      }

      public int MakeNodeVisible(TreeListNode node)
      {
         return TreeListView.MakeNodeVisible(node);
      }
      public bool AllowMouseWheelScroll
      {
         get {
            return TreeListView.AllowMouseWheelScroll;
         }
         set {
            TreeListView.AllowMouseWheelScroll = value;
         }
      }
      public DevExpress.XtraTreeList.Columns.TreeListColumn FocusedColumn
      {
         get {
            return TreeListView.FocusedColumn;
         }
         set {
            TreeListView.FocusedColumn = value;
         }
      }
      public TreeListColumnCollection Columns
      {
         get {
            return TreeListView.Columns;
         }
      }
      public TreeListNodes RootNodes
      {
         get {
            return TreeListView.Nodes;
         }
      }
      public int FixedLineWidth
      {
         get {
            return TreeListView.FixedLineWidth;
         }
         set {
            TreeListView.FixedLineWidth = value;
         }
      }

      public RepositoryItemCollection RepositoryItems
      {
         get {
            return this.TreeListView.RepositoryItems;
         }
      }

      public BaseEdit ActiveEditor
      {
         get {
            return TreeListView.ActiveEditor;
         }
      }
      public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor
      {
         add {
            this.TreeListView.ValidatingEditor += value;
         }
         remove {
            this.TreeListView.ValidatingEditor -= value;
         }
      }
      public event System.EventHandler HiddenEditor
      {
         add {
            this.TreeListView.HiddenEditor += value;
         }
         remove {
            this.TreeListView.HiddenEditor -= value;
         }
      }

      public event ColumnChangedEventHandler ColumnChanged
      {
         add {
            this.TreeListView.ColumnChanged += value;
         }
         remove {
            this.TreeListView.ColumnChanged -= value;
         }
      }
      public event DevExpress.XtraTreeList.ColumnWidthChangedEventHandler ColumnWidthChanged
      {
         add {
            this.TreeListView.ColumnWidthChanged += value;
         }
         remove {
            this.TreeListView.ColumnWidthChanged -= value;
         }
      }

      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      [System.ComponentModel.Browsable(false)]
      public DevExpress.XtraBars.PopupMenu PpMnuIndicatorColumnContextMenu
      {
         get {
            return this.TreeListView.PpMnuIndicatorColumnContextMenu;
         }
         set {
            this.TreeListView.PpMnuIndicatorColumnContextMenu = value;
         }
      }

      [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      [System.ComponentModel.Browsable(false)]
      public DevExpress.XtraBars.PopupMenu PpMnuNodeContextMenu
      {
         get {
            return this.TreeListView.PpMnuNodeContextMenu;
         }
         set {
            this.TreeListView.PpMnuNodeContextMenu = value;
         }
      }
      public int Get_TotalVisibleColumn_Width(List<TreeListColumn> pExcludeColumns)
      {
         return TreeListView.Get_TotalVisibleColumn_Width(pExcludeColumns);
      }
      public TreeListColumn RightClickedColumn
      {
         get {
            return TreeListView.RightClickedColumn;
         }
      }

      public bool IsPrintingAvailable
      {
         get {
            return this.TreeListView.IsPrintingAvailable;
         }
      }

      #endregion


   }
}
