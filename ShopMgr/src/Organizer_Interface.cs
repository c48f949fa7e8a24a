/*
 * Opens the organizer form as a modal dialog and, once it first appears, focuses a requested
 * department or product node and starts an optional shopping-item help process. All state is
 * static: the public entry points store the target node and process in fields, then call
 * Organize_DeptsProducts, which creates the form and hooks its Activated event. The Activated
 * handler reads those fields, acts on the form, detaches itself and resets the process to
 * INACTIVE. Exceptions that reach the public methods are logged and not rethrown.
 */
using System;
using ShopMgr.Organizer;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace ShopMgr
{
    public static class Organizer_Interface
    {
        private static bool mEditNode = false;
        /// <summary>
        /// Chosen help process; applied on the first activation and then reset to INACTIVE, so it
        /// runs for one organizer opening only.
        /// </summary>
        private static FmOrganizer.SHOPPINGITEM_PROCESSES mShoppingItemProcess = FmOrganizer.SHOPPINGITEM_PROCESSES.INACTIVE;
        /// <summary>
        /// Type and ID of the node to focus; both must be set (not NO_TYPE and not -1) for the
        /// Activated handler to search for a node.
        /// </summary>
        private static Global.TableType mNodeToFocus_InOrganizer_Type = Global.TableType.NO_TYPE;
        private static int mNodeToFocus_InOrganizer_ID = -1;
        /// <summary>
        /// Department ID used by the help processes, and by the shopping-item branch of
        /// ShowOrganizer, as the parent of the product.
        /// </summary>
        private static int mNodeToFocus_InOrganizer_ParentID = -1;
        private static string mNodeToFocus_InOrganizer_Name = string.Empty;
        private static string mDepartmentName = string.Empty;
        private static FmOrganizer mOrganizer = null;


        #region Properties

        /// <summary>
        /// Set to the same form as mOrganizer; both fields keep referring to it after ShowDialog
        /// returns and the form is disposed.
        /// </summary>
        public static FmOrganizer refFmDataOrganizer = null;


        public static FmOrganizer OrganizeDepts_Products_BrandTypes
        {
            get { return mOrganizer; }
        }

        #endregion

        #region Public Functions


        /// <summary>
        /// Takes the focus target from a tree node's tag; a null node clears the target, so the
        /// organizer opens with no node focused, and mEditNode is left as it was.
        /// </summary>
        public static void ShowOrganizer(TreeListNode pNodeToFocus, bool pEditNode)
        {
            try
            {
                if (pNodeToFocus != null)
                {
                    // The tag must be a TreeList_NodeTag, or the cast throws and the exception is
                    // logged without the organizer being shown.
                    TreeList_NodeTag tag = (TreeList_NodeTag)pNodeToFocus.Tag;

                    // A shopping item has no node of its own in the organizer, so its product is
                    // focused instead, with the first department in its parent list as the parent.
                    if (tag.TableType == Global.TableType.SHOPPINGITEM)
                    {
                        mNodeToFocus_InOrganizer_ID = tag.ProductID;
                        // An empty parentDeptIDs throws here, which is logged and leaves the
                        // organizer unopened.
                        mNodeToFocus_InOrganizer_ParentID = tag.parentDeptIDs[0];
                        mNodeToFocus_InOrganizer_Type = Global.TableType.PRODUCT;
                    }
                    else
                    {
                        mNodeToFocus_InOrganizer_ID = tag.ID;
                        mNodeToFocus_InOrganizer_Type = tag.TableType;
                    }
                    mEditNode = pEditNode;
                }
                else
                {
                    mNodeToFocus_InOrganizer_ID = -1;
                    mNodeToFocus_InOrganizer_Type = Global.TableType.NO_TYPE;
                }

                Organize_DeptsProducts();
            }
             catch (Exception ex)
            {
                Log.LogException(ex);
            }
 
        }

        /// <summary>
        /// Same as the node overload but with the ID and type given directly, so no tag lookup or
        /// shopping-item mapping happens.
        /// </summary>
        public static void ShowOrganizer(int pNodeToFocus_ID, Global.TableType pNodeToFocus_Type, bool pEditNode)
        {
            try
            {
                mNodeToFocus_InOrganizer_ID = pNodeToFocus_ID;
                mNodeToFocus_InOrganizer_Type = pNodeToFocus_Type;
                mEditNode = pEditNode;

                Organize_DeptsProducts();
            }
             catch (Exception ex)
            {
                Log.LogException(ex);
            }
 
        }

        /// <summary>
        /// keep track of the action that the user is trying to do in the shoppinglist
        /// to go through help steps.
        /// </summary>
        /// <param name="pShoppingItemProcess">manage information steps</param>
        /// <param name="pNewDepartmentID"></param>
        /// <param name="pNewDepartmentName">name that was enetered</param>
        /// <param name="pNewProductName"></param>
        public static void ShowOrganizer_SelectShoppingItemsProcess(FmOrganizer.SHOPPINGITEM_PROCESSES pShoppingItemProcess,
                                                                    int pNewDepartmentID,
                                                                    string pNewDepartmentName, 
                                                                    string pNewProductName)
        {
            try
            {
                // Only the process, parent department and names are set here; the focus type and
                // ID keep their current values.
                mShoppingItemProcess = pShoppingItemProcess;
                mNodeToFocus_InOrganizer_ParentID = pNewDepartmentID;
                mNodeToFocus_InOrganizer_Name = pNewProductName;
                mDepartmentName = pNewDepartmentName;
                Organize_DeptsProducts();
            }
            catch (Exception ex)
              {
                  Log.LogException(ex);

              }
 

        }

        #endregion

        #region Private Function Methods

        private static void Organize_DeptsProducts()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
          
            // A new form is made on every call and disposed after it closes, so the Activated hook
            // and focus logic run against a fresh instance each time.
            mOrganizer = new FmOrganizer();

            mOrganizer.StartPosition = FormStartPosition.Manual;
            // Copying the main form's size and position with a manual start position makes the
            // organizer open exactly over the main window.
            mOrganizer.Size = Global.MainForm.Size;
            mOrganizer.DesktopLocation = Global.MainForm.DesktopLocation;

            refFmDataOrganizer = mOrganizer;
            // Focus and help steps wait for Activated, since the form's tree is only ready to
            // search and focus once the dialog is shown.
            mOrganizer.Activated += new EventHandler(organizer_Activated);


            // ShowDialog blocks until the user closes the organizer; Dispose runs only after that.
            mOrganizer.ShowDialog();
            mOrganizer.Dispose();

        }

        static void organizer_Activated(object sender, EventArgs e)
        {
            // after activating once, you no longer need the event.
            // continuous activation events can't keep
            // node selection.
            mOrganizer.Activated -= new EventHandler(organizer_Activated);

            // Only DEPARTMENT and PRODUCT types look up a node; any other valid type just focuses
            // the tree view.
            if (mNodeToFocus_InOrganizer_Type != Global.TableType.NO_TYPE && mNodeToFocus_InOrganizer_ID != -1)
            {
                TreeListNode targetNode = null;

                if (mNodeToFocus_InOrganizer_Type == Global.TableType.DEPARTMENT)
                {
                    targetNode = mOrganizer.Find_DepartmentTreeNode(mNodeToFocus_InOrganizer_ID);
                    mOrganizer.Focus_TreeNode_CenterInControl(targetNode);
                }
                else if (mNodeToFocus_InOrganizer_Type == Global.TableType.PRODUCT)
                {
                    targetNode = mOrganizer.Find_ProductTreeNode(mNodeToFocus_InOrganizer_ID);
                    mOrganizer.Focus_TreeNode_CenterInControl(targetNode);

                }
                mOrganizer.Focus_TreeView();
                // The type is reset so a later activation cannot refocus the node; the ID is kept
                // but is not used without a type.
                mNodeToFocus_InOrganizer_Type = Global.TableType.NO_TYPE;
            }
  



            // The form receives the process before the switch so its own handlers can see which
            // help flow is running.
            mOrganizer.ShoppingItemProcess = mShoppingItemProcess;
            switch (mShoppingItemProcess)
            {
                case ShopMgr.Organizer.FmOrganizer.SHOPPINGITEM_PROCESSES.AUTO_CREATE_PRODUCT_SHOW_HELP:
                    // Creates a product with the stored name under the stored parent department.
                    mOrganizer.Auto_AddNewProduct(mNodeToFocus_InOrganizer_ParentID, mNodeToFocus_InOrganizer_Name);
                    break;

                case ShopMgr.Organizer.FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_PRODUCT_HELP:
                     mOrganizer.Set_ShoppingItemProcess_ProductData(mNodeToFocus_InOrganizer_Name);

                    // select the parent department   
                    TreeListNode parentTreeNode = mOrganizer.Find_DepartmentTreeNode(mNodeToFocus_InOrganizer_ParentID);
                    // The parent department is put at the top of the tree before the step dialog
                    // opens over the organizer.
                    mOrganizer.Focus_TreeNode_PutTopInControl(parentTreeNode);

                    // This nested modal dialog blocks the Activated handler until the user closes
                    // it.
                    using (FmAddShoppingItemSteps fmAddItem = new FmAddShoppingItemSteps())
                    {
                        fmAddItem.ShowDialog();
                    }
                    break;

                case ShopMgr.Organizer.FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_DEPARTMENT_HELP:
                     mOrganizer.Set_ShoppingItemProcess_DepartmentData(mDepartmentName);
                     break;

                case ShopMgr.Organizer.FmOrganizer.SHOPPINGITEM_PROCESSES.SHOW_PRODUCT_AND_DEPARTMENT_HELP:
                     mOrganizer.Set_ShoppingItemProcess_DepartmentData(mDepartmentName);
                     mOrganizer.Set_ShoppingItemProcess_ProductData(mNodeToFocus_InOrganizer_Name);
                     break;

                case ShopMgr.Organizer.FmOrganizer.SHOPPINGITEM_PROCESSES.INACTIVE:
                     break;

             }

            mEditNode = false;
            // Resetting here makes the help flow one-shot; the next ShowOrganizer call opens with
            // no process unless one is set again.
            mShoppingItemProcess = FmOrganizer.SHOPPINGITEM_PROCESSES.INACTIVE;


        }

        #endregion




    }
}
