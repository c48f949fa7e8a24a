/*
 * Defines the pickers for departments, products, brand types, sellers, shopping lists, units, tags
 * and aisles, each a RepositoryItemCustomPopUpEdit tied to one Global.TableType. Each picker
 * overrides Bind_DBinterface, which hands the popup's UcCustomBaseEditor either a Cbs_DBinterface
 * object sharing its BindingSource or a shared editor helper that takes over the controls. The
 * department and brand type pickers create rows themselves. They turn off DB synchronization, add
 * the row to the database, turn it back on, resynchronize the list, clear the filter and select
 * the new row's ID. If automatic handling is off, the add fails or an exception is thrown, they
 * set CancelLargerProcess on the event args.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CustomXtraEditor;
using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;
using ShopMgr.Custom_Editors;
using ShopMgr.DB;

namespace ShopMgr
{
    /// <summary>
    /// Department picker. New creates a department under the root department, named by the
    /// filter text (or a unique default name when the filter is empty).
    /// </summary>
    public class RepositoryItemCustomDepartmentPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomDepartmentPopUpEdit";
        private bool mShowOrganizerSpecialItem;

        /// <summary>
        /// The table type passed to the base decides which records the popup lists.
        /// </summary>
        public RepositoryItemCustomDepartmentPopUpEdit() : base(Global.TableType.DEPARTMENT) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        /// <summary>
        /// Lists the "Create New ..." entry, which does what New does when chosen.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowOrganizerSpecialItem
        {
            get { return mShowOrganizerSpecialItem; }
            set
            {
                // The value is stored even while BindingSource is null, so OnPopupOpened can still
                // apply it once the controls exist.
                mShowOrganizerSpecialItem = value;
                if (BindingSource != null)
                    BindingSource.ShowCreateNew = value;
            }
        }

        /// <summary>
        /// A reload drops the entry, so it is put back at each opening.
        /// </summary>
        protected override void OnPopupOpened()
        {
            // Only sets the entry; turning it off is left to the property setter.
            if (mShowOrganizerSpecialItem)
                BindingSource.ShowCreateNew = true;
        }

        /// <summary>
        /// Runs the same handler as the New button. The result is false when that handler
        /// cancelled, meaning handling was disabled, the add failed or an exception was caught.
        /// </summary>
        protected override bool OnCreateNewEntryChosen()
        {
            Custom_Controls.CreateNewEventArgs args = new Custom_Controls.CreateNewEventArgs();
            Controls_CreateNewItem(this, args);
            return !args.CancelLargerProcess;
        }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            Cbs_DBinterface_Department dbInterface = new Cbs_DBinterface_Department();
            dbInterface.BindingSource = pControls.BindingSource;
            pControls.DBinterface = dbInterface;
            // Each call to Bind_DBinterface adds one more subscription to the controls'
            // CreateNewItem event.
            pControls.CreateNewItem += new CreateNewEventHandler(Controls_CreateNewItem);
        }

        private void Controls_CreateNewItem(object sender, Custom_Controls.CreateNewEventArgs e)
        {
            // With automatic handling off, no row is created and the caller is told to stop
            // whatever larger step chose New.
            if (!Enable_AutomaticActionHandling)
            {
                e.CancelLargerProcess = true;
                return;
            }

            Cbs_DBinterfaceBase dbInterface = EditorControls.DBinterface;
            try
            {
                // The filter text becomes the name, so "  Dairy " gives "Dairy". Only an empty or
                // all-blank filter falls back to a generated unique name.
                string name = EditorControls.txteFilter.Text.Trim();
                if (name.Length == 0)
                    name = GlobalDBaccess.gDepartmentTable.Get_Unique_NewName();

                // Suspended so the add does not only flag a reload; the list is rebuilt below.
                dbInterface.SuspendDBsyncronization = true;
                LifeMgrDataSet.DepartmentRow row = GlobalDBaccess.gDepartmentTable.NewDepartmentRowInitialize();
                row.DepartmentName = name;
                bool added = GlobalDBaccess.gDepartmentTable.AddDepartmentRow_UpdateDB(row);
                // Synchronization is turned back on before the result is checked, so a failed add
                // does not leave it suspended.
                dbInterface.SuspendDBsyncronization = false;
                if (!added)
                {
                    e.CancelLargerProcess = true;
                    return;
                }

                // The list is resynchronized before the selection is set, so the new DeptID is in
                // the list when it is selected.
                dbInterface.Perform_DBsynchronization();
                EditorControls.txteFilter.Text = string.Empty;
                BindingSource.SelectedObjectID = row.DeptID;
            }
            catch (Exception ex)
            {
                // Resets the suspension that may have been set before the throw. The exception is
                // logged and not rethrown.
                dbInterface.SuspendDBsyncronization = false;
                e.CancelLargerProcess = true;
                Log.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Product picker; New, Edit and Delete go through the product dialog
    /// (Custom_ProductEditor_Common).
    /// </summary>
    public class RepositoryItemCustomProductPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomProductPopUpEdit";
        private Custom_ProductEditor_Common mProductEditor;

        public RepositoryItemCustomProductPopUpEdit() : base(Global.TableType.PRODUCT) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        public override bool Enable_AutomaticActionHandling
        {
            get { return base.Enable_AutomaticActionHandling; }
            // Forwards the value to the product editor when it already exists. Bind_DBinterface
            // copies it when the editor is made later, so either order of calls ends with both in
            // step.
            set
            {
                base.Enable_AutomaticActionHandling = value;
                if (mProductEditor != null)
                    mProductEditor.Enable_AutomaticActionHandling = value;
            }
        }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            mProductEditor = new Custom_ProductEditor_Common(pControls);
            mProductEditor.Enable_AutomaticActionHandling = Enable_AutomaticActionHandling;
        }
    }

    /// <summary>
    /// Brand/type picker. The owner narrows the list to one product with a parent-ID filter and
    /// sets ProductID; New creates a brand type of that product named by the filter text.
    /// </summary>
    public class RepositoryItemCustomBrandTypePopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomBrandTypePopUpEdit";

        public RepositoryItemCustomBrandTypePopUpEdit() : base(Global.TableType.BRANDTYPE)
        {
            // Product 1 is used until the owner sets ProductID for the edited row.
            ProductID = 1;
            InitialBrandTypeName = string.Empty;
        }

        public override string EditorTypeName { get { return CustomEditName; } }

        /// <summary>
        /// The product whose brand types are offered; New adds to it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ProductID { get; set; }

        /// <summary>
        /// The brand type the edited value held when editing began.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InitialBrandTypeName { get; set; }

        /// <summary>
        /// Writes "Product BrandType" to the editor instead of the brand type alone.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ConcatonateProductAndBrandType { get; set; }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            Cbs_DBinterface_BrandType dbInterface = new Cbs_DBinterface_BrandType();
            dbInterface.BindingSource = pControls.BindingSource;
            pControls.DBinterface = dbInterface;
            pControls.CreateNewItem += new CreateNewEventHandler(Controls_CreateNewItem);
        }

        protected override object Get_SelectionValue(DBLstObject pSelectedObject)
        {
            // With concatenation off, only the brand type's own text is written.
            if (!ConcatonateProductAndBrandType)
                return pSelectedObject.RawDisplayText;

            // The selected object's parentDBID is looked up as a product ID. If it is found,
            // product "Milk" and brand type "Organic" give "Milk Organic"; if not, the brand type
            // text alone is returned.
            LifeMgrDataSet.ProductRow productRow = GlobalDBaccess.gProductTable.FindByProductID(pSelectedObject.parentDBID);
            return productRow == null ? pSelectedObject.RawDisplayText : productRow.ProductName + " " + pSelectedObject.RawDisplayText;
        }

        private void Controls_CreateNewItem(object sender, Custom_Controls.CreateNewEventArgs e)
        {
            if (!Enable_AutomaticActionHandling)
            {
                e.CancelLargerProcess = true;
                return;
            }

            Cbs_DBinterfaceBase dbInterface = EditorControls.DBinterface;
            try
            {
                // Same path as the department picker, but the new row is tied to ProductID.
                string name = EditorControls.txteFilter.Text.Trim();
                if (name.Length == 0)
                    name = GlobalDBaccess.gBrandTypeTable.Get_Unique_NewName(true, ProductID);

                dbInterface.SuspendDBsyncronization = true;
                LifeMgrDataSet.BrandTypeRow row = GlobalDBaccess.gBrandTypeTable.NewBrandTypeRowInitialize();
                row.BrandTypeName = name;
                // The new brand type belongs to the product the list is narrowed to, so it passes
                // that product's parent-ID filter.
                row.ProductID = ProductID;
                bool added = GlobalDBaccess.gBrandTypeTable.AddBrandTypeRow_UpdateDB(row);
                // Resumed before the result check. The catch below also resumes it.
                dbInterface.SuspendDBsyncronization = false;
                if (!added)
                {
                    e.CancelLargerProcess = true;
                    return;
                }

                // Resynchronized first so the new BrandTypeID can be selected.
                dbInterface.Perform_DBsynchronization();
                EditorControls.txteFilter.Text = string.Empty;
                BindingSource.SelectedObjectID = row.BrandTypeID;
            }
            catch (Exception ex)
            {
                dbInterface.SuspendDBsyncronization = false;
                e.CancelLargerProcess = true;
                Log.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Seller picker (SelectSellerCommon: New, Edit and Delete through the seller dialogs).
    /// </summary>
    public class RepositoryItemSelectSellerPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "SelectSellerPopUpEdit";

        public RepositoryItemSelectSellerPopUpEdit() : base(Global.TableType.SELLER) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            // The helper is not kept in a field. It receives the controls when it is constructed.
            new SelectSellerCommon(pControls);
        }
    }

    /// <summary>
    /// Shopping list picker (list names only; lists are created and deleted elsewhere).
    /// </summary>
    public class RepositoryItemCustomListPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomListPopUpEdit";
        /// <summary>
        /// DeletedLists returns this same instance, so callers read and change one shared list.
        /// </summary>
        private readonly List<int> mDeletedLists = new List<int>();

        public RepositoryItemCustomListPopUpEdit() : base(Global.TableType.SHOPPINGLIST) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        /// <summary>
        /// IDs of the lists deleted through the popup.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> DeletedLists
        {
            get { return mDeletedLists; }
        }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            // Unlike the department and brand type pickers, no CreateNewItem handler is attached
            // here.
            Cbs_DBinterface_List dbInterface = new Cbs_DBinterface_List();
            dbInterface.BindingSource = pControls.BindingSource;
            pControls.DBinterface = dbInterface;
        }
    }

    /// <summary>
    /// Unit picker (Custom_UnitEditor_Common). StartupUnitDBID, when not -1, is selected at
    /// each opening.
    /// </summary>
    public class RepositoryItemCustomUnitPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomUnitPopUpEdit";

        public RepositoryItemCustomUnitPopUpEdit() : base(Global.TableType.UNITS)
        {
            // -1 means no forced unit, so the value being edited keeps its selection.
            StartupUnitDBID = -1;
        }

        public override string EditorTypeName { get { return CustomEditName; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StartupUnitDBID { get; set; }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            new Custom_UnitEditor_Common(pControls);
        }

        protected override int Get_StartupSelectionID(int pSelectedObjectID)
        {
            // With StartupUnitDBID 5, unit 5 is selected whatever the edited value holds. With -1,
            // pSelectedObjectID is returned unchanged.
            return StartupUnitDBID != -1 ? StartupUnitDBID : pSelectedObjectID;
        }
    }

    /// <summary>
    /// Tag picker (Custom_TagEditor_Common).
    /// </summary>
    public class RepositoryItemCustomTagPopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomTagPopUpEdit";

        public RepositoryItemCustomTagPopUpEdit() : base(Global.TableType.TAG) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            new Custom_TagEditor_Common(pControls);
        }
    }

    /// <summary>
    /// Aisle picker of one seller (Custom_AisleEditor_Common); the seller's name is shown above
    /// the list.
    /// </summary>
    public class RepositoryItemCustomAislePopUpEdit : RepositoryItemCustomPopUpEdit
    {
        public const string CustomEditName = "CustomAislePopUpEdit";
        private Custom_AisleEditor_Common mAisleEditor;

        public RepositoryItemCustomAislePopUpEdit() : base(Global.TableType.AISLE) { }

        public override string EditorTypeName { get { return CustomEditName; } }

        /// <summary>
        /// The seller whose aisles are listed.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SellerID
        {
            // Before the editor controls exist, the getter returns 1 and the setter drops the
            // value. The seller must therefore be set after the popup controls are built.
            get { return EditorControls == null ? 1 : mAisleEditor.SellerID; }
            set
            {
                if (EditorControls != null)
                    mAisleEditor.SellerID = value;
            }
        }

        protected override void Bind_DBinterface(UcCustomBaseEditor pControls)
        {
            // The aisle helper is kept in a field because SellerID reads and writes through it.
            mAisleEditor = new Custom_AisleEditor_Common(pControls);
            mAisleEditor.lblSellerName = new LabelControl();
            mAisleEditor.lblSellerName.Dock = DockStyle.Top;
            PopupControl.Controls.Add(mAisleEditor.lblSellerName);
            // The popup grows by the label's height, so the label docked at the top takes no room
            // from the list below it.
            PopupControl.Height += mAisleEditor.lblSellerName.Height;
        }
    }
}
