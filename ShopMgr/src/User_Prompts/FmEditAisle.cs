/*
 * Hides the inherited editor's Cancel and Select buttons and puts a Done button in the Select
 * button's place, so closing through Done reports an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ShopMgr.User_Prompts
{
    /// <summary>
    /// A dialog to enable editing of Aisle tables.
    /// </summary>
    public class FmEditAisle : ShopMgr.Custom_Editors.Custom_Form_Editors.FmSellerDepartmentEditor
    {
        DevExpress.XtraEditors.SimpleButton mSbtnDone = new SimpleButton();
        /// <summary>
        /// Constructor for FmEditAisle class.
        /// </summary>
        public FmEditAisle()
        {
            // Set the appropriate editable controls
            UcCstmEdtControls.sBtnCancel.Visible = false;
            UcCstmEdtControls.sBtnSelect.Visible = false;
            UcCstmEdtControls.CanChangeBtnSelectState = false;
            // Set separate "Done" button
            this.mSbtnDone.Text = "Done";
            // Copying location, size, anchor and tab index from the hidden Select button makes
            // Done take its exact spot, resize behaviour and tab order.
            this.mSbtnDone.Location = UcCstmEdtControls.sBtnSelect.Location;
            this.mSbtnDone.Size = this.UcCstmEdtControls.sBtnSelect.Size;
            this.mSbtnDone.Anchor = this.UcCstmEdtControls.sBtnSelect.Anchor;
            this.mSbtnDone.TabIndex = this.UcCstmEdtControls.sBtnSelect.TabIndex;
            this.Controls.Add(this.mSbtnDone);
            // Done is added after the inherited controls, so it is brought to the front to sit
            // above them.
            this.mSbtnDone.BringToFront();
            this.mSbtnDone.Click += new EventHandler(mSbtnDone_Click);

        }

        private void mSbtnDone_Click(object sender, EventArgs e)
        {
            // Setting OK before closing lets a ShowDialog caller read OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
