using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Helpers;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ShopMgr
{
    /// <summary>
    /// The attribute names RegisterCustomEdit as the static method DevExpress calls to add this
    /// editor to its registered editor list.
    /// </summary>
    [DevExpress.XtraEditors.Registrator.UserRepositoryItem("RegisterCustomButtonEdit")]
    public class RepositoryItemCustomButtonEdit : RepositoryItemButtonEdit
    {
        #region Variable declaration
        /// <summary>
        /// This name links the repository item and CustomButtonEdit. Both EditorTypeName overrides
        /// return it and RegisterCustomEdit registers under it, so all three must stay equal.
        /// </summary>
        public const string CustomEditName = "CustomButtonEdit";
        private System.ComponentModel.IContainer components;

        //If the repositoryitemcustombuttonedit is part of an tree list cell
        CustomTreeList mInCellTreeListControl = null;
        //The editor type for this repository item
        EDITOR_TYPE mRepositoryEditorType;

        /// <summary>
        /// Default caption. CustomButtonEdit's constructor puts the same text on its label.
        /// </summary>
        private string mProductTypeName = Strings.ProductUIName + " Name";

        #endregion

        /// <summary>
        /// IN_CELL needs the tree list passed to the constructor. The label is then positioned from
        /// tree list coordinates and added to the editor's parent. STAND_ALONE adds it to the
        /// top-level form instead.
        /// </summary>
        public enum EDITOR_TYPE
        {
            STAND_ALONE = 0,
            IN_CELL = 1         //Requires Tree View
        }

        public string ProductTypeName
        {
            get { return mProductTypeName; }
            // The new caption reaches a live label only if GetOwnerEditor finds one. Otherwise it
            // appears the next time the label is shown, because
            // EnableDisable_ActiveEditor_ProductLbl reassigns the text.
            set
            {
                mProductTypeName = value;

                //We need to find the associated buttonedit

                //Since we cannot reliably assign the editor to one specific editor
                //in the repository item. Upto the point of writting this, this repository is 
                // designed to be used with only one cell in one editor.
                CustomButtonEdit btnEditor = GetOwnerEditor();
                if (btnEditor != null)
                {
                    btnEditor.LblProductTypeName.Text = mProductTypeName;
                }
            }
        }

        #region Constructor routines
        /// <summary>
        /// Runs once, before the first instance. CustomButtonEdit's static constructor calls the
        /// same method, so whichever type is touched first triggers registration.
        /// </summary>
        static RepositoryItemCustomButtonEdit()
        {
            RegisterCustomEdit();
        }

        public RepositoryItemCustomButtonEdit()
        {
            UseInitializeComponent(EDITOR_TYPE.STAND_ALONE, null);
        }

        public RepositoryItemCustomButtonEdit(RepositoryItemCustomButtonEdit.EDITOR_TYPE pEditor_Type, CustomTreeList pTreeList)
        {
            //If the Repository item is part of an editable tree list cell
            UseInitializeComponent(pEditor_Type, pTreeList);
        }


        /// <summary>
        /// The handler and settings are skipped at design time, so the designer never runs the
        /// label placement. Exceptions are logged and not rethrown, which leaves the item with its
        /// defaults.
        /// </summary>
        private void UseInitializeComponent(RepositoryItemCustomButtonEdit.EDITOR_TYPE pEditor_Type, CustomTreeList pTreeList)
        {
            try
            {
                components = new System.ComponentModel.Container();
                ComponentResourceManager resources = new ComponentResourceManager(typeof(RepositoryItemCustomButtonEdit));
                if (!Global.DesignTime)
                {
                    AllowNullInput = DefaultBoolean.False;
                    AutoHeight = true;
                    EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
                    this.EditValueChanged += new System.EventHandler(this.RepositoryItemCustomButtonEdit_EditValueChanged);               

                    //Setup charactersitics required by the repository edit
                    RepositoryEditorType = pEditor_Type;

                    if (pEditor_Type == EDITOR_TYPE.IN_CELL)
                    {
                        InCellTreeListControl = pTreeList;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion
        public override string EditorTypeName
        {
            get { return CustomEditName; }
        }
        /// <summary>
        /// The bitmap is only the editor's icon. If the resource is missing or unreadable, img
        /// stays null and registration still goes ahead.
        /// </summary>
        public static void RegisterCustomEdit()
        {
            Image img = null;
            try
            {
                img = (Bitmap)Image.FromStream(typeof
                    (RepositoryItemCustomButtonEdit).Assembly.GetManifestResourceStream("DevExpress.CustomEditors.CustomButtonEdit.bmp"));
            }
            catch
            {
            }

            DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.Default.Editors.Add(
                new DevExpress.XtraEditors.Registrator.EditorClassInfo(CustomEditName, typeof(
                CustomButtonEdit),
                typeof(RepositoryItemCustomButtonEdit),
                typeof(DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo),
                new DevExpress.XtraEditors.Drawing.ButtonEditPainter(), true, img));
        }

        /// <summary>
        /// Assigns the properties and event handlers from the specified RepositoryItem.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            // EndUpdate is in finally, so the update count is balanced even if base.Assign throws.
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemCustomButtonEdit source = item as RepositoryItemCustomButtonEdit;
                if (source == null) return;
            }
            finally
            {
                EndUpdate();
            }
        }

        #region CheckBoxList_Internal_Functions
        public CustomTreeList InCellTreeListControl
        {
            get { return mInCellTreeListControl; }
            set
            {
                if (mInCellTreeListControl != value)
                {
                    mInCellTreeListControl = value;                   
                }
            }
        }
        public EDITOR_TYPE RepositoryEditorType
        {
            get { return mRepositoryEditorType; }
            set { mRepositoryEditorType = value; }
        }

        /// <summary>
        /// Locate the buttonedit object associated with this repository item
        /// </summary>
        CustomButtonEdit GetOwnerEditor()
        {
            try
            {
                CustomButtonEdit btnEditor = null;

                //Since we cannot reliably assign the editor to one specific editor
                //in the repository item. Upto the point of writting this, this repository is 
                // designed to be used with only one cell in one editor.
                if (InCellTreeListControl == null)
                {
                    btnEditor = OwnerEdit as CustomButtonEdit;
                }
                else
                {
                    btnEditor = InCellTreeListControl.ActiveEditor as CustomButtonEdit;
                }
                return btnEditor;
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
                return null;
            }
        }

        #endregion

        #region Edit Label Handling
        /// <summary>
        /// The caption's x position depends on the text width, so every value change repositions
        /// it.
        /// </summary>
        private void RepositoryItemCustomButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            //Update the label to reflect the proper position
            EnableDisable_ActiveEditor_ProductLbl(true);
        }
        /// <summary>
        /// True places the caption just right of the typed text and shows it. False hides it.
        /// Placement only happens in the Standard text edit style. Example: text measuring 80px in
        /// a 200px editor whose first button is 20px gives 80 + 10 = 90. That is under the limit of
        /// 200 - 20 - 1 = 179, so the caption starts 90px right of the editor's left edge.
        /// </summary>
        public void EnableDisable_ActiveEditor_ProductLbl(bool pEnableLable)
        {
            try
            {
                // The label is given the right parent before Location is set, because Location is
                // read in the parent's coordinates.
                CustomButtonEdit btnEditor = GetOwnerEditor();

                //Ensure the label has the correct parent control.  Destination = button editor parent control.
                Check_Assign_LabelParentControl(btnEditor);

                if (pEnableLable)
                {
                    //Only modify the lable if we are in the default text editor style
                    if (TextEditStyle != TextEditStyles.Standard)
                    {
                        return;
                    }

                    //Force the label to take the position of the text edit in the tree list cell
                    Graphics g = Graphics.FromHwnd(btnEditor.Handle);
                    string text = string.Empty;
                    if (btnEditor.EditValue != null)
                    {
                        text = btnEditor.EditValue.ToString();
                    }
                    // A null EditValue is measured as an empty string, so the caption then sits
                    // near the left edge.
                    SizeF textSize = g.MeasureString(text, btnEditor.Font);
                    textSize.Width += 10;
                    // Clamp so the caption never starts over the first button. Buttons must hold
                    // at least one button.
                    if (textSize.Width >= btnEditor.Bounds.Width - Buttons[0].Width - 1)
                    {
                        textSize.Width = btnEditor.Bounds.Width - Buttons[0].Width - 1;         //Set the highest possible limit
                    }
                    Point newLocation;
                    if (RepositoryEditorType == EDITOR_TYPE.IN_CELL)
                    {
                        // In a cell the editor's Location is relative to the tree list. It is
                        // mapped through screen coordinates into the client area of the editor's
                        // parent, where the label lives.
                        Point cellPos = btnEditor.Parent.PointToClient(
                            InCellTreeListControl.PointToScreen(btnEditor.Location));
                        newLocation = new Point(cellPos.X + (int)textSize.Width,
                                                cellPos.Y + (btnEditor.LblProductTypeName.Height / 2) - 5);
                    }
                    else
                    {
                        // The label lives on the top-level form, so the editor's Location is
                        // mapped through screen coordinates into the label parent's client area.
                        Point editorPos = btnEditor.Location;
                        if (btnEditor.Parent != null && btnEditor.LblProductTypeName.Parent != null)
                        {
                            editorPos = btnEditor.LblProductTypeName.Parent.PointToClient(
                                btnEditor.Parent.PointToScreen(btnEditor.Location));
                        }
                        newLocation = new Point(editorPos.X + (int)textSize.Width,
                            editorPos.Y + btnEditor.LblProductTypeName.Height / 2 - 3);
                    }
                    btnEditor.LblProductTypeName.Location = newLocation;

                    //Ensure the visibility change overrides other calls
                    btnEditor.LblProductTypeName.BringToFront();

                    //Make sure the user can see it
                    btnEditor.LblProductTypeName.Visible = true;
                    // Enabled doubles as the "shown" flag that CustomButtonEdit's focus handlers
                    // test.
                    btnEditor.LblProductTypeName.Enabled = true;
                    btnEditor.LblProductTypeName.Text = mProductTypeName;
                }
                else
                {
                    //Masquerade the button editor
                    btnEditor.LblProductTypeName.Visible = false;
                    // Clearing Enabled lets the next OnGotFocus show the label again.
                    btnEditor.LblProductTypeName.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Log.LogException(ex);
            }            
        }
        /// <summary>
        /// Adds the label to the editor's parent (in a cell) or to the top-level form (stand
        /// alone), only if it is not already among that container's descendants. With no parent or
        /// top-level form nothing is added.
        /// </summary>
        private void Check_Assign_LabelParentControl(DevExpress.XtraEditors.ButtonEdit pBtnEditor)
        {
            if (RepositoryEditorType == EDITOR_TYPE.IN_CELL)
            {
                if (pBtnEditor.Parent != null)
                {
                    if (!pBtnEditor.Parent.Contains((pBtnEditor as CustomButtonEdit).LblProductTypeName))
                    {
                        pBtnEditor.Parent.Controls.Add((pBtnEditor as CustomButtonEdit).LblProductTypeName);
                    }
                }
            }
            else
            {
                if (pBtnEditor.TopLevelControl != null)
                {
                    //If we are not part of an editable cell
                    if (!pBtnEditor.TopLevelControl.Contains((pBtnEditor as CustomButtonEdit).LblProductTypeName))
                    {
                        pBtnEditor.TopLevelControl.Controls.Add((pBtnEditor as CustomButtonEdit).LblProductTypeName);
                    }
                }
            }
        }
        #endregion
    }
}
