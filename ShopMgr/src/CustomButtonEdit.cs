/*
 * Extends a DevExpress button editor with a bold red label that is not one of its own child
 * controls. The repository item places the label just after the typed text and shows it while the
 * editor has focus. Focus changes ask RepositoryItemCustomButtonEdit to show or hide the label.
 * Mouse events on the part of the label lying over the editor are forwarded to the editor, so the
 * label does not block clicks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Drawing;

namespace ShopMgr
{
    public class CustomButtonEdit : DevExpress.XtraEditors.ButtonEdit
    {
        #region Variables
        private DevExpress.XtraEditors.LabelControl lblProductTypeName;
        #endregion

        /// <summary>
        /// Registers the editor with the DevExpress registrator once per type, before any instance
        /// exists, so containers can resolve CustomEditName to this class.
        /// </summary>
        static CustomButtonEdit()
        {
            RepositoryItemCustomButtonEdit.RegisterCustomEdit();
        }
        public CustomButtonEdit()
        {
            // Replaces the placeholder text set in CreateControlsInstance, which relies on that
            // override having already created the label during base construction.
            lblProductTypeName.Text = Strings.ProductUIName + " Name";
        }
        /// <summary>
        /// The label is created here but not added to the returned collection. It starts hidden and
        /// disabled, and Check_Assign_LabelParentControl later adds it to the editor's parent or
        /// top-level form.
        /// </summary>
        protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance()
        {
            #region Label Initialize
            this.lblProductTypeName = new DevExpress.XtraEditors.LabelControl();
            this.lblProductTypeName.Appearance.BackColor = System.Drawing.Color.White;
            this.lblProductTypeName.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold)));
            this.lblProductTypeName.Appearance.Options.UseBackColor = true;
            this.lblProductTypeName.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblProductTypeName.Appearance.Options.UseForeColor = true;
            this.lblProductTypeName.Location = new System.Drawing.Point(10, 0);
            this.lblProductTypeName.Name = "lblProductTypeName";
            this.lblProductTypeName.Size = new System.Drawing.Size(167, 20);
            this.lblProductTypeName.TabIndex = 1;
            this.lblProductTypeName.Text = "ProductType Name";
            this.lblProductTypeName.Visible = false;
            this.lblProductTypeName.Enabled = false;
            this.lblProductTypeName.MouseMove += new MouseEventHandler(lblProductTypeName_MouseMove);
            this.lblProductTypeName.MouseDown += new MouseEventHandler(lblProductTypeName_MouseDown);
            this.lblProductTypeName.MouseUp += new MouseEventHandler(lblProductTypeName_MouseUp);
            #endregion
            return base.CreateControlsInstance();
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemCustomButtonEdit.CustomEditName; }
        }

        /// <summary>
        /// Content serialization makes the designer write the repository item's settings rather
        /// than a reference. The cast yields null if the base holds a different item type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCustomButtonEdit Properties
        {
            get { return base.Properties as RepositoryItemCustomButtonEdit; }
        }

        public LabelControl LblProductTypeName
        {
            get { return lblProductTypeName; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            //Allow the label to become visible when the cell editor receives focus
            if (!LblProductTypeName.Enabled)
            {
                // Enabled doubles as the shown flag, because EnableDisable_ActiveEditor_ProductLbl
                // sets Visible and Enabled together, so an already shown label is not measured and
                // moved again.
                Properties.EnableDisable_ActiveEditor_ProductLbl(true);
            }
            
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            //Diable the label when the cell editor loses focus
            if (LblProductTypeName.Enabled)
            {
                Properties.EnableDisable_ActiveEditor_ProductLbl(false);
            }
        }

        #region Label Mouse Handling
        /// <summary>
        /// The point under the label is mapped to screen and then into the editor parent's client
        /// coordinates, where Bounds is expressed. For example, a point mapping to (50,12) against
        /// Bounds (10,5,200,20) lies inside, so the I-beam shows.
        /// </summary>
        private void lblProductTypeName_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Bounds.Contains(this.Parent.PointToClient(LblProductTypeName.PointToScreen(e.Location))))
            {
                LblProductTypeName.Cursor = Cursors.IBeam;
            }
            else
            {
                LblProductTypeName.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The point is re-expressed in the editor's own client coordinates before SendMouse, so
        /// the editor handles the press as if clicked directly. Presses outside its bounds are
        /// dropped.
        /// </summary>
        private void lblProductTypeName_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Bounds.Contains(this.Parent.PointToClient(LblProductTypeName.PointToScreen(e.Location))))
            {
                //Send the mouse down to the cell editor
                Point pt = this.PointToClient(LblProductTypeName.PointToScreen(e.Location));
                this.SendMouse(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
            }
        }

        private void lblProductTypeName_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Bounds.Contains(this.Parent.PointToClient(LblProductTypeName.PointToScreen(e.Location))))
            {
                this.SendMouseUp(this.PointToClient(LblProductTypeName.PointToScreen(e.Location)), e.Button);
            }
        }
        #endregion        
    }
}
