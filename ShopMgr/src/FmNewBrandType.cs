/*
 * Dialog that collects a brand type name and the product it belongs to: callers preset
 * BrandTypeName, ProductID and BrandTypeID before showing it and read BrandTypeName and ProductID
 * back after it closes with OK. Load copies the preset values into the editors, closing the
 * product popup updates ProductID, and each selection validation rebuilds the text and width of
 * the "make it a brand type" hyperlink. Closing with OK is blocked while the typed name is not
 * unique for that brand type and product.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.AccessControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ShopMgr.DB;
using DevExpress.XtraCharts.Wizard;
using System.Drawing;

namespace ShopMgr
{
    public partial class FmNewBrandType : ShopMgrBaseClassXtraForm
    {
        public string BrandTypeName
        {
            get { return mBrandTypeName; }
            set { mBrandTypeName = value; }
        }
        /// <summary>
        /// Empty by default; Load copies it into the name box, and Done writes the edited text
        /// back.
        /// </summary>
        private string mBrandTypeName = string.Empty;

        public int ProductID
        {
            get { return mProductID; }
            set { mProductID = value; }
        }
        /// <summary>
        /// -1 means no product; Load then leaves the product editor's text as it is. The value also
        /// goes to the uniqueness check on closing.
        /// </summary>
        private int mProductID = -1;

        public int BrandTypeID
        {
            get { return mBrandTypeID; }
            set { mBrandTypeID = value; }
        }
        /// <summary>
        /// Only read as an argument to the uniqueness check on closing.
        /// </summary>
        private int mBrandTypeID = -1;

        //Constructor
        public FmNewBrandType()
        {
            InitializeComponent();
            if (!Global.DesignTime)
            {       //Using IFS so can't get UI resources when in Design Time
                lblProduct.Text = Strings.ProductUIName;

                Text = "New " + Strings.BrandTypeUIName;

                mCstmPupeProduct.Properties.Closed += new ClosedEventHandler(Properties_Closed);
                mCstmPupeProduct.Properties.MultiClickPrevRef = mMultiClickPrevErrors;
                mCstmPupeProduct.Properties.ValidatingSelection += new CustomXtraEditor.ValidatingSelectionEventHandler(Properties_ValidatingSelection);
            }
        } //FmNewBrandtype -> constr

        void Properties_Closed(object sender, ClosedEventArgs e)
        {
            // Only closing the popup updates ProductID; typing in the editor alone leaves the
            // earlier value in place.
            mProductID = mCstmPupeProduct.Properties.BindingSource.SelectedObjectID;
        }

        private void FmNewBrandType_Load(object sender, EventArgs e)
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewBrandType_Load'");
            try
            {
                txteBrandTypeName.Text = BrandTypeName;

                if (ProductID != -1)
                {
                    // If no product row matches, this throws; the catch logs it and the hyperlink
                    // setup and relocation below are skipped.
                    mCstmPupeProduct.Text = GlobalDBaccess.gProductTable.FindByProductID(ProductID).ProductName;
                }

                Process_ConvertToBrandType_HyperLink();

                // Shifts the dialog 200 pixels right of where it starts, keeping its top; a Left
                // of 300 becomes 500.
                Location = new System.Drawing.Point(Bounds.Left + 200, Bounds.Top);
            }
            catch (Exception ex) { Log.LogException(ex); }
        }

        void Properties_ValidatingSelection(object sender, CustomXtraEditor.ValidatingSelectionArgs e)
        {
            Process_ConvertToBrandType_HyperLink();
        }

        private void Process_ConvertToBrandType_HyperLink()
        {
            Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Process_ConvertToBrandType_HyperLink'");

            //Initial state is for text to read Change Product To Brand Type if it isn't 'null'
            hprLnkeConvertToBrandType.Hide();
            // Built from the product editor's current text, so product "Soap" gives Change
            // "Soap", make it a ... with two spaces after Change.
            hprLnkeConvertToBrandType.Text = "Change  \"" + mCstmPupeProduct.Text + "\", make it a " + Strings.BrandTypeUIName + "...";
            hprLnkeConvertToBrandType.ToolTip = hprLnkeConvertToBrandType.Text;

            //Visually size the HyperLink text. Have to create a graphics object tied to the dialog window form.
            Graphics g = Graphics.FromHwnd(Handle);
            // Measured in pixels with the link's own font so the width matches what is drawn.
            int W = (int)g.MeasureString(hprLnkeConvertToBrandType.Text, hprLnkeConvertToBrandType.Font).Width;
            // Clamps the link to the form's width: with Width 366, X 83 and a measured 320, 403
            // exceeds 366, so W becomes 283.
            if (W + hprLnkeConvertToBrandType.Bounds.X > Width)
            {   //If too long for window adjust so the link will fit within the window
                W = Width - hprLnkeConvertToBrandType.Bounds.X;
            }
            hprLnkeConvertToBrandType.Width = W; //set the final max length of the hyperlink window
        }

        public bool ProductReadOnly
        {
            get { return mCstmPupeProduct.Properties.ReadOnly; }
            set
            {
                // Acts only on a real change; assigning the current state does nothing.
                // AllowFocused follows ReadOnly so a read-only product editor can't take focus.
                if (mCstmPupeProduct.Properties.ReadOnly && !value) //Go from readonly to not readonly
                {
                    mCstmPupeProduct.Properties.ReadOnly = false;
                    mCstmPupeProduct.Properties.AllowFocused = true;
                }
                else if (!mCstmPupeProduct.Properties.ReadOnly) //Go from readwrite to readonly
                    if (value)
                    {
                       mCstmPupeProduct.Properties.ReadOnly = true;
                       mCstmPupeProduct.Properties.AllowFocused = false;
                    }
            }
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            // Only the name is copied here; ProductID is already set by the popup's Closed
            // handler.
            BrandTypeName = txteBrandTypeName.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FmNewBrandType_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Check if OK hit and then if the name is not already in use for the same product
            if ((DialogResult == DialogResult.OK) &&
                (!Utilities.Check_BrandTypeName_IsUnique(txteBrandTypeName.Text, mBrandTypeID, mProductID)))
            {
                // On a duplicate the close is cancelled, leaving the dialog open with the name
                // selected for editing; Cancel skips this check because DialogResult is not OK.
                Utilities.ShowDuplicateFieldName(Strings.BrandTypeUIName);
                txteBrandTypeName.Focus();
                txteBrandTypeName.SelectAll();
                e.Cancel = true;
            }
        }
    }
}
