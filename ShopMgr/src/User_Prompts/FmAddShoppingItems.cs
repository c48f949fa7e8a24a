using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.Custom_Editors.Custom_Form_Editors;
using ShopMgr.DB;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// Adds shopping items to a list: each product picked (Enter, double-click or Add) becomes a
    /// ShoppingItem row of ShoppingListID / ShoppingTripID at SellerID, and the dialog stays open for
    /// the next one. "Brand/Type..." picks the product's brand/type first. Done closes; the result is
    /// OK when at least one item was added, and NewShoppingItems holds the new item IDs in order.
    /// </summary>
    public class FmAddShoppingItems : FmCustomProductEditor
    {
        #region Properties
        private int mShoppingTripID = 1;
        public int ShoppingTripID { set { mShoppingTripID = value; } get { return mShoppingTripID; } }

        private int mShoppingListID = 1;
        public int ShoppingListID { set { mShoppingListID = value; } get { return mShoppingListID; } }

        private int mSellerID = 1;
        public int SellerID { set { mSellerID = value; } get { return mSellerID; } }

        /// <summary>
        /// True adds the items as items to return.
        /// </summary>
        private bool mReturnItems;
        public bool ReturnItems { set { mReturnItems = value; } get { return mReturnItems; } }

        /// <summary>
        /// Text put in the filter box when the dialog opens.
        /// </summary>
        public string InitialFilterText
        {
            set { UcCstmEdtControls.CustomInitialFilterText = (value == null) ? string.Empty : value; }
            get { return UcCstmEdtControls.CustomInitialFilterText; }
        }

        private readonly List<int> mNewShoppingItems = new List<int>();
        public List<int> NewShoppingItems { get { return mNewShoppingItems; } }

        /// <summary>
        /// True once an item's brand/type was chosen in the brand/type dialog.
        /// </summary>
        private bool mBrandTypeTableEditorUsed;
        public bool BrandTypeTableEditorUsed { get { return mBrandTypeTableEditorUsed; } }
        #endregion

        private readonly MultiClickErrorPrevention mMultiClickPrevRef;
        private SimpleButton mSbtnDone = new SimpleButton();
        private SimpleButton mSbtnBrandType = new SimpleButton();
        private LabelControl mLblAdded = new LabelControl();

        /// <summary>
        /// pMultiClickPrevRef is the caller's filter: it swallows the clicks that follow the closing
        /// double-click, so they don't reach the caller's window.
        /// </summary>
        public FmAddShoppingItems(MultiClickErrorPrevention pMultiClickPrevRef)
        {
            mMultiClickPrevRef = pMultiClickPrevRef;
            if (Global.DesignTime) return;

            Text = "Add Shopping Items";
            UcCstmEdtControls.pbHelp.Hide();
            UcCstmEdtControls.sBtnSelect.Text = "Add";
            UcCstmEdtControls.sBtnCancel.Visible = false;

            // Done takes the place of Cancel, Brand/Type the row below it.
            mSbtnDone.Text = "Done";
            mSbtnDone.Location = new System.Drawing.Point(UcCstmEdtControls.Left + UcCstmEdtControls.sBtnCancel.Left,
                UcCstmEdtControls.Top + UcCstmEdtControls.sBtnCancel.Top);
            mSbtnDone.Size = UcCstmEdtControls.sBtnCancel.Size;
            mSbtnDone.Anchor = UcCstmEdtControls.sBtnCancel.Anchor;
            mSbtnDone.Click += new EventHandler(mSbtnDone_Click);
            mSbtnBrandType.Text = Strings.BrandTypeUIName + "...";
            mSbtnBrandType.Location = new System.Drawing.Point(mSbtnDone.Left, mSbtnDone.Bottom + 6);
            mSbtnBrandType.Size = mSbtnDone.Size;
            mSbtnBrandType.Anchor = mSbtnDone.Anchor;
            mSbtnBrandType.Click += new EventHandler(mSbtnBrandType_Click);
            mLblAdded.Location = new System.Drawing.Point(mSbtnDone.Left, mSbtnBrandType.Bottom + 6);
            mLblAdded.Anchor = mSbtnDone.Anchor;
            mLblAdded.Text = "Added: 0";
            Controls.Add(mSbtnDone);
            Controls.Add(mSbtnBrandType);
            Controls.Add(mLblAdded);
            mSbtnDone.BringToFront();
            mSbtnBrandType.BringToFront();
            mLblAdded.BringToFront();

            UcCstmEdtControls.SelectionMade += new EventHandler(UcCstmEdtControls_SelectionMade);
            FormClosing += new FormClosingEventHandler(FmAddShoppingItems_FormClosing);
        }

        #region Event Handlers
        void UcCstmEdtControls_SelectionMade(object sender, EventArgs e)
        {
            int productID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            if (productID == -1) return;
            Add_ShoppingItem(Get_Product_BrandTypeID(productID));
        }

        void mSbtnBrandType_Click(object sender, EventArgs e)
        {
            int productID = UcCstmEdtControls.BindingSource.SelectedObjectID;
            LifeMgrDataSet.ProductRow productRow = GlobalDBaccess.gProductTable.FindByProductID(productID);
            if (productRow == null)
            {
                XtraMessageBox.Show("Select a " + Strings.ProductUIName + " first.", "Nothing selected", MessageBoxButtons.OK);
                return;
            }
            using (FmSelectBrandType fm = new FmSelectBrandType())
            {
                fm.ProductID = productID;
                fm.ProductName = productRow.ProductName;
                fm.UserBrandTypeID = Get_Product_BrandTypeID(productID);
                fm.Text = "Select " + Strings.BrandTypeUIName + " of '" + productRow.ProductName + "'";
                if (fm.ShowDialog() != DialogResult.OK) return;

                // Only a brand/type of this product is taken.
                LifeMgrDataSet.BrandTypeRow brandTypeRow = GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(fm.UserBrandTypeID);
                if (brandTypeRow == null || brandTypeRow.ProductID != productID) return;
                if (Add_ShoppingItem(brandTypeRow.BrandTypeID)) mBrandTypeTableEditorUsed = true;
            }
        }

        void mSbtnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

        void FmAddShoppingItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            // However it closes, the caller must show the items already saved.
            DialogResult = (mNewShoppingItems.Count > 0) ? DialogResult.OK : DialogResult.Cancel;
            if (mMultiClickPrevRef != null) mMultiClickPrevRef.RunMultiClickTimer = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The brand/type an item of the product gets when none is picked: the product's unnamed
        /// brand/type, else its first one; a product with none gets an unnamed one. -1 if that fails.
        /// </summary>
        private int Get_Product_BrandTypeID(int pProductID)
        {
            DataRow[] rows = GlobalDBaccess.gBrandTypeTable.Select_NonDeleted("ProductID = " + pProductID.ToString() + " AND BrandTypeName = ''");
            if (rows.Length == 0) rows = GlobalDBaccess.gBrandTypeTable.Select_NonDeleted("ProductID = " + pProductID.ToString());
            if (rows.Length > 0) return ((LifeMgrDataSet.BrandTypeRow)rows[0]).BrandTypeID;

            LifeMgrDataSet.BrandTypeRow newRow = GlobalDBaccess.gBrandTypeTable.NewBrandTypeRowInitialize();
            newRow.ProductID = pProductID;
            if (!GlobalDBaccess.gBrandTypeTable.AddBrandTypeRow_UpdateDB(newRow)) return -1;
            return newRow.BrandTypeID;
        }

        /// <summary>
        /// Saves one new item of the brand/type in the list; true when it was saved.
        /// </summary>
        private bool Add_ShoppingItem(int pBrandTypeID)
        {
            if (pBrandTypeID == -1) return false;
            LifeMgrDataSet.ShoppingItemRow itemRow = GlobalDBaccess.gShoppingItemTable.NewShoppingItemRowInitialize();
            itemRow.BrandTypeID = pBrandTypeID;
            itemRow.ShoppingListID = mShoppingListID;
            itemRow.ShoppingTripID = mShoppingTripID;
            itemRow.SellerID = mSellerID;
            itemRow.ReturnItem = mReturnItems;
            if (!GlobalDBaccess.gShoppingItemTable.AddShoppingItemRow_UpdateDB(itemRow)) return false;

            mNewShoppingItems.Add(itemRow.ItemID);
            mLblAdded.Text = "Added: " + mNewShoppingItems.Count.ToString();
            // Ready for the next product.
            UcCstmEdtControls.txteFilter.Text = string.Empty;
            UcCstmEdtControls.txteFilter.Focus();
            return true;
        }
        #endregion
    }
}
