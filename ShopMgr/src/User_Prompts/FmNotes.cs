/*
 * Edits the notes of one purchase, one product and one brand in three stacked memo sections of a
 * dialog. The caller sets the record IDs and then shows the form. Load reads each note whose ID is
 * not -1 into its editor and decides whether the brand section is visible, and SizeChanged divides
 * the form height among the visible sections. On an OK close, FormClosing compares each editor
 * with its stored row, writes the notes that differ, refills the affected view tables and builds
 * the combined notes string. The Modified flags and ConcatonatedShoppingItemNotes are set during
 * that close and can be read after the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Kjs.AppLife;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// Dialog that edits purchase, product and brand notes in one window. On OK it writes the
    /// changed notes to their rows and reloads the shopping views.
    /// </summary>
    public class FmNotes: ShopMgrBaseClassXtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel lblShoppingItemHelp;
        /// <summary>
        /// Each section is a tab control with one page, and that page holds a docked memo editor;
        /// the editors hold the live note text that the notes properties read and write.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtTbCntrlShoppingItem;
        private DevExpress.XtraTab.XtraTabPage xtTbPgShoppingItem;
        private DevExpress.XtraEditors.MemoEdit shoppingItemMenuEditor;
        private DevExpress.XtraTab.XtraTabControl xtTbCntrlBrandType;
        private DevExpress.XtraTab.XtraTabPage xtTbPgBrandType;
        private DevExpress.XtraEditors.MemoEdit brandTypeNotesMenuEditor;
        private DevExpress.XtraTab.XtraTabControl xtTbCntrlProduct;
        private DevExpress.XtraTab.XtraTabPage xtTbPgProduct;
        private DevExpress.XtraEditors.MemoEdit productMenuEditor;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private DevExpress.XtraEditors.SimpleButton sBtnOK;

        /// <summary>
        /// Set to true by the Cancel button and reset to false at the end of an OK close in
        /// FormClosing.
        /// </summary>
        private bool mClosingAbortChanges = false;
        /// <summary>
        /// These flags start false and Load resets them; FormClosing sets the purchase, product and
        /// brand flags when it writes that note.
        /// </summary>
        private bool mShoppingItemNotesModified = false;
        private bool mProductNotesModified = false;
        private bool mBrandTypeNotesModified = false;
        private bool mDepartmentNotesModified = false;
        /// <summary>
        /// A value of -1 means no record, so that section is neither loaded nor saved.
        /// </summary>
        private int mShoppingItemID = -1;
        /// <summary>
        /// Uses the same -1 convention as mShoppingItemID.
        /// </summary>
        private int mProductID = -1;
        private int mDepartmentID = -1;
        private int mBrandTypeID = -1;
        private int mInternalTabSpacing;
        /// <summary>
        /// Filled in FormClosing from the three editor texts and exposed through
        /// ConcatonatedShoppingItemNotes.
        /// </summary>
        private string mConcatonatedShoppingItemNotes = string.Empty;

        public FmNotes()
        {
            // This must run first, because the runtime setup below touches controls that
            // InitializeComponent creates.
            InitializeComponent();
            // This setup runs only at runtime. In the designer, mInternalTabSpacing stays 0, so
            // layout uses no gaps there.
            if (Global.DesignTime == false)
            {
                try
                {
                    // A failure anywhere in this block is only logged, and the later steps,
                    // including the spacing and the help link handler, are then skipped.
                    xtTbPgShoppingItem.Image = ImagesShopMgr.ShoppingItemNodeIcon;
                    xtTbPgBrandType.Image = ImagesShopMgr.BrandTypeNodeIcon;
                    xtTbPgProduct.Image = ImagesShopMgr.ProductNodeBitmap;

                    // Only the purchase page header is set here; Load sets the product and brand
                    // headers from their rows.
                    xtTbPgShoppingItem.Text = "Purchase Notes: ";

                    // These replace the designer's location and text for the help link.
                    lblShoppingItemHelp.Location = new System.Drawing.Point(150, 15);
                    lblShoppingItemHelp.Text = " ( applies only to this purchase. Tell me more ...)";

                    // This is both the margin above the first section and the gap between sections
                    // in FmNotes_SizeChanged.
                    mInternalTabSpacing = 12;
                    // The handler is attached here and not in InitializeComponent, so clicking the
                    // link in the designer shows nothing.
                    this.lblShoppingItemHelp.Click += new EventHandler(lblShoppingItemHelp_Click);
                }
                catch(Exception ex)
                {
                    Log.LogException(ex);
                }
            }
        }

        /// <summary>
        /// This stays empty until an OK close reaches the end of FormClosing.
        /// </summary>
        public string ConcatonatedShoppingItemNotes// ( readonly, calculated value)
        { get { return mConcatonatedShoppingItemNotes; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ShoppingItemNotes
        {
            // The value is whatever the editor holds now, including the designer sample text when
            // ShoppingItemID stays -1 and Load never replaces it.
            get { return this.shoppingItemMenuEditor.Text; }
            set { this.shoppingItemMenuEditor.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ProductNotes
        {
            // Reads and writes the product editor text directly, like ShoppingItemNotes.
            get { return this.productMenuEditor.Text; }
            set { this.productMenuEditor.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BrandTypeNotes
        {
            // Reads and writes the brand editor text directly, like ShoppingItemNotes.
            get { return this.brandTypeNotesMenuEditor.Text; }
            set { this.brandTypeNotesMenuEditor.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DepartmentNotesModified
        {
            get { return mDepartmentNotesModified; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BrandTypeNotesModified
        {
            get { return mBrandTypeNotesModified; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShoppingItemNotesModified
        {
            // True after an OK close has started writing the purchase note; the flag is set before
            // the write, so it can be true even when that write failed.
            get { return mShoppingItemNotesModified; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ProductNotesModified
        {
            get { return mProductNotesModified; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DepartmentID
        {
            get { return mDepartmentID; }
            set { mDepartmentID = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ProductID
        {
            // Set this before the form is shown, because both Load and FormClosing read it, and -1
            // skips the product section in both.
            get { return mProductID; }
            set { mProductID = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BrandTypeID
        {
            // When this stays -1, Load never changes the brand section's visibility or recomputes
            // the layout.
            get { return mBrandTypeID; }
            set { mBrandTypeID = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ShoppingItemID
        {
            get { return mShoppingItemID; }
            set { mShoppingItemID = value; }
        }

        #region Event Handlers
        /// <summary>
        /// Sections share the form's outer height. Example at the minimum height of 403 with brand
        /// shown: (403 - 12*4 - 23 - 40) / 3 = 97, with tops at 12, 121 and 230. With brand hidden:
        /// (403 - 36 - 23 - 40) / 2 = 152, with tops at 12 and 176. Integer division drops any
        /// remainder.
        /// </summary>
        private void FmNotes_SizeChanged(object sender, EventArgs e)
        {
            // Suspending layout stops the controls from relaying out after each Top or Height
            // change; ResumeLayout(true) at the end applies all the changes together.
            this.SuspendLayout();
            int TabHeight;
            // When the brand section is hidden, its share of the height goes to the other two
            // sections.
            if (xtTbCntrlBrandType.Visible)
            {
                // MinimumSize (512 by 403) keeps this positive with the 23-pixel buttons, so the
                // smallest result is 97 here and 152 in the two-section case.
                TabHeight = (this.Height -
                             //startTop
                             mInternalTabSpacing * 4 -
                             // Height of scrolling bar with ok/cancel buttons
                             sBtnOK.Size.Height - 40)
                            / 3;

                // Each top is the spacing plus the heights and gaps of the sections above it, so
                // the product top is TabHeight + 2 * spacing and the brand top is 2 * TabHeight +
                // 3 * spacing.
                xtTbCntrlShoppingItem.Top = mInternalTabSpacing;
                xtTbCntrlShoppingItem.Height = TabHeight;

                xtTbCntrlProduct.Top = TabHeight + mInternalTabSpacing * 2;
                xtTbCntrlProduct.Height = TabHeight;

                xtTbCntrlBrandType.Top = TabHeight * 2 + mInternalTabSpacing * 3;
                xtTbCntrlBrandType.Height = TabHeight;
            }
            else
            {
                // The hidden brand control keeps its last Top and Height, and only the two visible
                // sections are placed.
                TabHeight = (this.Height -
                            //startTop
                            mInternalTabSpacing * 3 -
                            // Height of scrolling bar with ok/cancel buttons
                            sBtnOK.Size.Height - 40)
                            / 2;

                // These are the same positions as the first two sections in the three-way case,
                // only with a larger TabHeight.
                xtTbCntrlShoppingItem.Top = mInternalTabSpacing;
                xtTbCntrlShoppingItem.Height = TabHeight;

                xtTbCntrlProduct.Top = TabHeight + mInternalTabSpacing * 2;
                xtTbCntrlProduct.Height = TabHeight;
            }
            this.ResumeLayout(true);
        }

        private void xtTbCntrlShoppingItem_Enter(object sender, EventArgs e)
        {
            // Runs when focus enters the tab control, so the caret lands in the editor instead of
            // on the tab header.
            this.shoppingItemMenuEditor.Focus();
            // The caret goes to the end with nothing selected, so typing appends to the note
            // instead of replacing it.
            shoppingItemMenuEditor.SelectionStart = shoppingItemMenuEditor.Text.Length;
            shoppingItemMenuEditor.SelectionLength = 0;
        }

        private void xtTbCntrlProduct_Enter(object sender, EventArgs e)
        {
            this.productMenuEditor.Focus();
            // Uses the same end-of-text caret placement as the purchase section.
            productMenuEditor.SelectionStart = productMenuEditor.Text.Length;
            productMenuEditor.SelectionLength = 0;
        }

        private void xtTbCntrlBrandType_Enter(object sender, EventArgs e)
        {
            this.brandTypeNotesMenuEditor.Focus();
            brandTypeNotesMenuEditor.SelectionStart = brandTypeNotesMenuEditor.Text.Length;
            brandTypeNotesMenuEditor.SelectionLength = 0;
        }

        private void lblShoppingItemHelp_Click(object sender, EventArgs e)
        {
            string headerText = "Help: Purchase Notes";
            // The brand label comes from Strings.BrandTypeUIName, so this help text uses the same
            // label that Load puts in the brand page header.
            XtraMessageBox.Show("A Purchase Note applies only to the current purchase.\n" +
                                " The example below illustrates " + 
                                "Purchase Notes that are different even though the " + Strings.BrandTypeUIName + " " +
                                "is the same:\n" +
                                "1. Milk 2%   Purchase Note:Get for family.\n" +
                                "2. Milk 2%   Purchase Note:Get for church picnic.\n" +
                                "3. Milk 2%   Purchase Note:Get for Mom and Dad.", headerText);
        }

        /// <summary>
        /// This clears only the editors. An OK close afterwards writes the empty text over any
        /// stored notes that differ.
        /// </summary>
        public void Clear_Notes()
        {
            ShoppingItemNotes = string.Empty;
            ProductNotes = string.Empty;
            BrandTypeNotes = string.Empty;
        }
        #endregion Event Handlers

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to Cancel makes FormClosing return before any database access.
            mClosingAbortChanges = true;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// DialogResult must be OK before Close, because FormClosing saves only in that case.
        /// </summary>
        private void sBtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Close raises FormClosing. If a save fails there, e.Cancel keeps the form open with
            // DialogResult still OK, so pressing OK again compares and saves every section from
            // the start.
            this.Close();
        }

        /// <summary>
        /// IDs must be set before the form is shown, and -1 means that section has no record to
        /// load. If a Find returns null, the following member access throws. The rest of Load is
        /// then skipped and only logged.
        /// </summary>
        private void FmNotes_Load(object sender, EventArgs e)
        {
            try
            {
                // Each section is loaded only when its ID is set, and a section left at -1 keeps
                // its designer sample text in the editor.
                if (mShoppingItemID != -1)
                {
                    ShopMgr.LifeMgrDataSet.ShoppingItemRow si1
                        = ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(mShoppingItemID);
                    ShoppingItemNotes = si1.ShoppingItemNotes;
                }

                if (mBrandTypeID != -1)
                {
                    // Brand is loaded before product, so a missing brand row also leaves the
                    // product note and header unloaded.
                    ShopMgr.LifeMgrDataSet.BrandTypeRow br1
                        = ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(mBrandTypeID);
                    BrandTypeNotes = br1.BrandTypeNotes;

                    xtTbPgBrandType.Text = Strings.BrandTypeUIName + ":  " + br1.BrandTypeName;
                    // The brand section is shown only when the brand has a non-empty name, even if
                    // its row exists.
                    if (br1.BrandTypeName != string.Empty)
                    {
                        xtTbCntrlBrandType.Visible = true;
                    }
                    else
                    {
                        xtTbCntrlBrandType.Visible = false;
                    }
                    // SizeChanged fires only on resize, so the split is recomputed here to match
                    // the brand visibility just set. Without a brand ID, visibility and layout
                    // keep their designer state until the first resize.
                    FmNotes_SizeChanged(this, EventArgs.Empty);
                }

                if (mProductID != -1)
                {
                    ShopMgr.LifeMgrDataSet.ProductRow pr1
                        = ShopMgr.DB.GlobalDBaccess.gProductTable.FindByProductID(mProductID);
                    ProductNotes = pr1.ProductNotes;

                    // With a product ID the header shows the product label and name; without one
                    // it falls back to a generic notes title.
                    xtTbPgProduct.Text = Strings.ProductUIName + ":  " + pr1.ProductName;
                }
                else
                {
                    this.xtTbPgProduct.Text = Strings.ProductUIName + " Notes";
                }
                // Loading the text is not an edit. The flags report only saves made in
                // FormClosing.
                mShoppingItemNotesModified = false;
                mProductNotesModified = false;
                mBrandTypeNotesModified = false;
                mDepartmentNotesModified = false;
            }
            catch (Exception ex)
            {
                // Load errors are logged and the dialog still opens, showing only what was loaded
                // before the failure.
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Runs only when DialogResult is OK, so Cancel, Escape or the close box leave every stored
        /// note as it was. Sections are saved in order: purchase, product, brand. If a later save
        /// fails, the earlier ones stay written.
        /// </summary>
        private void FmNotes_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (this.DialogResult != DialogResult.OK)
                    return;

                // scheduleViewChanged records that any note was written, and
                // groceryAndTripSchedule records a product write; together they decide which view
                // tables are refilled below.
                bool scheduleViewChanged = false;
                bool groceryAndTripSchedule = false;
                if (mShoppingItemID != -1)
                {
                    // A null row makes the next line throw, and the outer catch logs it. Because
                    // e.Cancel is still false, the dialog then closes without saving the later
                    // sections.
                    ShopMgr.LifeMgrDataSet.ShoppingItemRow si1
                        = ShopMgr.DB.GlobalDBaccess.gShoppingItemTable.FindByItemID(mShoppingItemID);
                    // Notes are written only when the editor text differs from the stored value.
                    // Unchanged notes cause no database update and no view reload.
                    if (si1.ShoppingItemNotes != ShoppingItemNotes)
                    {
                        if (mClosingAbortChanges)
                        {
                            ShoppingItemNotes = si1.ShoppingItemNotes;
                        }
                        else
                        {
                            // The flag is set before the write, so it stays true if the write
                            // fails and the dialog is kept open.
                            scheduleViewChanged = true;
                            mShoppingItemNotesModified = true;
                            // A false result from EndEdit_UpdateDB is treated as a failed write.
                            si1.BeginEdit();
                            si1.ShoppingItemNotes = ShoppingItemNotes;
                            if (si1.EndEdit_UpdateDB() == false)
                            {
                                // Keeping the dialog open after a failed update lets the user
                                // retry or cancel without losing the text in the editors.
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                }

                if (mProductID != -1)
                {

                    // This point is reached only when the purchase save succeeded or was not
                    // needed, because a failed purchase save returns early.
                    ShopMgr.LifeMgrDataSet.ProductRow prt1
                        = ShopMgr.DB.GlobalDBaccess.gProductTable.FindByProductID(mProductID);
                    // String inequality compares contents, so text that was typed and then
                    // restored to its stored value causes no write.
                    if (prt1.ProductNotes != ProductNotes)
                    {
                        if (mClosingAbortChanges)
                        {
                            ProductNotes = prt1.ProductNotes;
                        }
                        else
                        {
                            prt1.BeginEdit();
                            prt1.ProductNotes = ProductNotes;
                            // A unique key error is recognised only by its message text. After
                            // that message or a logged error, e.Cancel is set, so the dialog
                            // stays open with the product change still in the editor.
                            try
                            {
                                if (prt1.EndEdit_UpdateDB() == false)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Product flags are set only after the update succeeds. The
                                // purchase and brand flags are set before their update runs.
                                scheduleViewChanged = true;
                                mProductNotesModified = true;
                                groceryAndTripSchedule = true;
                            }
                            catch(Exception ex)
                            {
                                // Lowercasing the message lets the phrase match in any case, so
                                // any exception whose message contains it gets the duplicate-name
                                // message instead of a log entry.
                                if (ex.Message.ToLower().Contains("unique key constraint"))
                                {
                                    System.Windows.Forms.MessageBox.Show("Product Name already exists for the selected department. Change the product name, or select a different department.", "");
                                }
                                else
                                    Log.LogException(ex);
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                if (mBrandTypeID != -1)
                {
                    ShopMgr.LifeMgrDataSet.BrandTypeRow br1
                        = ShopMgr.DB.GlobalDBaccess.gBrandTypeTable.FindByBrandTypeID(mBrandTypeID);

                    if (br1.BrandTypeNotes != BrandTypeNotes)
                    {
                        if (mClosingAbortChanges)
                        {
                            BrandTypeNotes = br1.BrandTypeNotes;
                        }
                        else
                        {
                            scheduleViewChanged = true;
                            mBrandTypeNotesModified = true;
                            br1.BeginEdit();
                            br1.BrandTypeNotes = BrandTypeNotes;
                            if (br1.EndEdit_UpdateDB() == false)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }

                // The product view is reloaded only when product notes were written. The shopping
                // item view below is reloaded when any of the three notes were written.
                if (groceryAndTripSchedule)
                    ShopMgr.DB.GlobalDBaccess.gProductViewTableAdapter.Fill(ShopMgr.DB.GlobalDBaccess.gProductViewTable);

                if (scheduleViewChanged)
                    ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(ShopMgr.DB.GlobalDBaccess.gShoppingItemViewTable);

                // This is computed from the editor texts on every OK close that gets this far. It
                // is not computed on cancel or after an early return.
                mConcatonatedShoppingItemNotes =
                    Utilities.Get_ConcatonatedShopItemBrandTypeProduct_Notes(ShoppingItemNotes, BrandTypeNotes, ProductNotes);

                // Reset so that a later OK close of the same form instance starts with the flag
                // false.
                mClosingAbortChanges = false;
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged. e.Cancel is still false at any throw, so the
                // dialog closes, and the combined notes string keeps its previous value.
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing; the base form disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls with designer sample text and sizes, and Load replaces that text
        /// for each section whose ID is set. Wires Load, SizeChanged and FormClosing, makes OK and
        /// Cancel the accept and cancel buttons, and sets the 512 by 403 MinimumSize that bounds
        /// the layout math in FmNotes_SizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblShoppingItemHelp = new System.Windows.Forms.LinkLabel();
            this.xtTbCntrlShoppingItem = new DevExpress.XtraTab.XtraTabControl();
            this.xtTbPgShoppingItem = new DevExpress.XtraTab.XtraTabPage();
            this.shoppingItemMenuEditor = new DevExpress.XtraEditors.MemoEdit();
            this.xtTbCntrlBrandType = new DevExpress.XtraTab.XtraTabControl();
            this.xtTbPgBrandType = new DevExpress.XtraTab.XtraTabPage();
            this.brandTypeNotesMenuEditor = new DevExpress.XtraEditors.MemoEdit();
            this.xtTbCntrlProduct = new DevExpress.XtraTab.XtraTabControl();
            this.xtTbPgProduct = new DevExpress.XtraTab.XtraTabPage();
            this.productMenuEditor = new DevExpress.XtraEditors.MemoEdit();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlShoppingItem)).BeginInit();
            this.xtTbCntrlShoppingItem.SuspendLayout();
            this.xtTbPgShoppingItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shoppingItemMenuEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlBrandType)).BeginInit();
            this.xtTbCntrlBrandType.SuspendLayout();
            this.xtTbPgBrandType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.brandTypeNotesMenuEditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlProduct)).BeginInit();
            this.xtTbCntrlProduct.SuspendLayout();
            this.xtTbPgProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productMenuEditor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShoppingItemHelp
            // 
            this.lblShoppingItemHelp.AutoSize = true;
            this.lblShoppingItemHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.333333F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShoppingItemHelp.ForeColor = System.Drawing.Color.PaleTurquoise;
            this.lblShoppingItemHelp.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.lblShoppingItemHelp.Location = new System.Drawing.Point(281, 4);
            this.lblShoppingItemHelp.Name = "lblShoppingItemHelp";
            this.lblShoppingItemHelp.Size = new System.Drawing.Size(117, 17);
            this.lblShoppingItemHelp.TabIndex = 4;
            this.lblShoppingItemHelp.TabStop = true;
            this.lblShoppingItemHelp.Text = "Purchase Notes  ";
            // 
            // xtTbCntrlShoppingItem
            // 
            this.xtTbCntrlShoppingItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtTbCntrlShoppingItem.Location = new System.Drawing.Point(12, 12);
            this.xtTbCntrlShoppingItem.Name = "xtTbCntrlShoppingItem";
            this.xtTbCntrlShoppingItem.SelectedTabPage = this.xtTbPgShoppingItem;
            this.xtTbCntrlShoppingItem.Size = new System.Drawing.Size(472, 100);
            this.xtTbCntrlShoppingItem.TabIndex = 0;
            this.xtTbCntrlShoppingItem.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtTbPgShoppingItem});
            this.xtTbCntrlShoppingItem.Enter += new System.EventHandler(this.xtTbCntrlShoppingItem_Enter);
            // 
            // xtTbPgShoppingItem
            // 
            this.xtTbPgShoppingItem.Controls.Add(this.shoppingItemMenuEditor);
            this.xtTbPgShoppingItem.Name = "xtTbPgShoppingItem";
            this.xtTbPgShoppingItem.Size = new System.Drawing.Size(463, 80);
            // 
            // shoppingItemMenuEditor
            // 
            this.shoppingItemMenuEditor.AllowDrop = true;
            this.shoppingItemMenuEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shoppingItemMenuEditor.EditValue = "Get 1 pair for Tom, 1 for Ben. On sale for $89.99";
            this.shoppingItemMenuEditor.Location = new System.Drawing.Point(0, 0);
            this.shoppingItemMenuEditor.Name = "shoppingItemMenuEditor";
            this.shoppingItemMenuEditor.OldEditValue = "Get 1 pair for Tom, 1 for Ben. On sale for $89.99";
            this.shoppingItemMenuEditor.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 9.333333F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shoppingItemMenuEditor.Properties.Appearance.Options.UseFont = true;
            this.shoppingItemMenuEditor.Size = new System.Drawing.Size(463, 80);
            this.shoppingItemMenuEditor.TabIndex = 0;
            // 
            // xtTbCntrlBrandType
            // 
            this.xtTbCntrlBrandType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtTbCntrlBrandType.Location = new System.Drawing.Point(11, 227);
            this.xtTbCntrlBrandType.Name = "xtTbCntrlBrandType";
            this.xtTbCntrlBrandType.SelectedTabPage = this.xtTbPgBrandType;
            this.xtTbCntrlBrandType.Size = new System.Drawing.Size(472, 100);
            this.xtTbCntrlBrandType.TabIndex = 2;
            this.xtTbCntrlBrandType.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtTbPgBrandType});
            this.xtTbCntrlBrandType.Enter += new System.EventHandler(this.xtTbCntrlBrandType_Enter);
            // 
            // xtTbPgBrandType
            // 
            this.xtTbPgBrandType.Controls.Add(this.brandTypeNotesMenuEditor);
            this.xtTbPgBrandType.Name = "xtTbPgBrandType";
            this.xtTbPgBrandType.Size = new System.Drawing.Size(463, 70);
            this.xtTbPgBrandType.Text = "Big Bear Work Boots";
            // 
            // brandTypeNotesMenuEditor
            // 
            this.brandTypeNotesMenuEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brandTypeNotesMenuEditor.EditValue = "12/13/2008 were on sale for $89.99";
            this.brandTypeNotesMenuEditor.Location = new System.Drawing.Point(0, 0);
            this.brandTypeNotesMenuEditor.Name = "brandTypeNotesMenuEditor";
            this.brandTypeNotesMenuEditor.OldEditValue = "12/13/2008 were on sale for $89.99";
            this.brandTypeNotesMenuEditor.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 9.333333F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brandTypeNotesMenuEditor.Properties.Appearance.Options.UseFont = true;
            this.brandTypeNotesMenuEditor.Size = new System.Drawing.Size(463, 70);
            this.brandTypeNotesMenuEditor.TabIndex = 0;
            // 
            // xtTbCntrlProduct
            // 
            this.xtTbCntrlProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.xtTbCntrlProduct.Location = new System.Drawing.Point(11, 118);
            this.xtTbCntrlProduct.Name = "xtTbCntrlProduct";
            this.xtTbCntrlProduct.SelectedTabPage = this.xtTbPgProduct;
            this.xtTbCntrlProduct.Size = new System.Drawing.Size(472, 100);
            this.xtTbCntrlProduct.TabIndex = 1;
            this.xtTbCntrlProduct.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtTbPgProduct});
            this.xtTbCntrlProduct.Enter += new System.EventHandler(this.xtTbCntrlProduct_Enter);
            // 
            // xtTbPgProduct
            // 
            this.xtTbPgProduct.Controls.Add(this.productMenuEditor);
            this.xtTbPgProduct.Name = "xtTbPgProduct";
            this.xtTbPgProduct.Size = new System.Drawing.Size(463, 70);
            this.xtTbPgProduct.Text = "Work Boots";
            // 
            // productMenuEditor
            // 
            this.productMenuEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productMenuEditor.EditValue = "Get steel toe.";
            this.productMenuEditor.Location = new System.Drawing.Point(0, 0);
            this.productMenuEditor.Name = "productMenuEditor";
            this.productMenuEditor.OldEditValue = "Get steel toe.";
            this.productMenuEditor.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 9.333333F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.productMenuEditor.Properties.Appearance.Options.UseFont = true;
            this.productMenuEditor.Size = new System.Drawing.Size(463, 70);
            this.productMenuEditor.TabIndex = 0;
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point(409, 335);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // sBtnOK
            // 
            this.sBtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnOK.Location = new System.Drawing.Point(307, 335);
            this.sBtnOK.Name = "sBtnOK";
            this.sBtnOK.Size = new System.Drawing.Size(75, 23);
            this.sBtnOK.TabIndex = 2;
            this.sBtnOK.Text = "OK";
            this.sBtnOK.Click += new System.EventHandler(this.sBtnOK_Click);
            // 
            // FmNotes
            // 
            this.AcceptButton = this.sBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size(500, 370);
            this.Controls.Add(this.xtTbCntrlBrandType);
            this.Controls.Add(this.lblShoppingItemHelp);
            this.Controls.Add(this.xtTbCntrlProduct);
            this.Controls.Add(this.xtTbCntrlShoppingItem);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnOK);
            this.MinimumSize = new System.Drawing.Size(512, 403);
            this.Name = "FmNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shopping Item Notes";
            this.Load += new System.EventHandler(this.FmNotes_Load);
            this.SizeChanged += new System.EventHandler(this.FmNotes_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNotes_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlShoppingItem)).EndInit();
            this.xtTbCntrlShoppingItem.ResumeLayout(false);
            this.xtTbPgShoppingItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shoppingItemMenuEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlBrandType)).EndInit();
            this.xtTbCntrlBrandType.ResumeLayout(false);
            this.xtTbPgBrandType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.brandTypeNotesMenuEditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtTbCntrlProduct)).EndInit();
            this.xtTbCntrlProduct.ResumeLayout(false);
            this.xtTbPgProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productMenuEditor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
