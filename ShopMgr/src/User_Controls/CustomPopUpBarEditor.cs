/*
 * Provides an arrow-less drop-down button whose popup opens on a typed letter or digit and starts
 * filtering with that character. The constructor builds the popup container, links it back to this
 * button, gives it a binding source and hooks both event handlers. KeyDown records the character
 * and opens the drop-down, and the popup's GotFocus handler copies it in lower case into the
 * popup's filter box and then clears it, so the character has to be stored before ShowDropDown is
 * called.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using System.Windows.Forms;

namespace ShopMgr.User_Controls
{
    public class CustomPopUpBarEditor : DropDownButton
    {
        private CustomPopupControlContainerSimple mCustomPopupControl;
        public CustomPopupControlContainerSimple PopUpControl
        {
            get { return mCustomPopupControl; }
            set { mCustomPopupControl = value; }
        }

        /// <summary>
        /// Holds a boxed char between KeyDown and the popup's GotFocus; null means there is no
        /// character to seed.
        /// </summary>
        private object mFirstKeyPressed = null; 

        public CustomPopUpBarEditor()
        {
            //Create an instance of the popup window
            mCustomPopupControl = new CustomPopupControlContainerSimple();

            //Associate the drop-down with the popup window
            DropDownControl = mCustomPopupControl;

            mCustomPopupControl.Name = "mCustomPopupControl";
            this.Controls.Add(mCustomPopupControl);
            this.Text = string.Empty;
            this.ShowArrowButton = false;

            this.KeyDown += new KeyEventHandler(CustomPopUpBarEditor_KeyDown);

            mCustomPopupControl.Visible = false;
            mCustomPopupControl.drpDwnBtnOwner = this;

            mCustomPopupControl.BindingSource = new ShopMgr.Custom_Binding_Source.Cbs_DxCustomPopupControl(mCustomPopupControl);
            mCustomPopupControl.BindingSource.Name = "mCustomPopupControl";
            mCustomPopupControl.BindingSource.Sort = "-1 ASC";

            mCustomPopupControl.GotFocus += new EventHandler(mCustomPopupControl_GotFocus);
        }

        private void mCustomPopupControl_GotFocus(object sender, EventArgs e)
        {
            if (mFirstKeyPressed != null)
            {
                // Letters arrive as upper-case key values, so Keys.A gives "a" here whether or not
                // Shift was held.
                mCustomPopupControl.txteFilter.Text = char.ToString((char)mFirstKeyPressed).ToLower();
                // Puts the caret after the seeded character so further typing appends to it.
                mCustomPopupControl.txteFilter.SelectionStart = mCustomPopupControl.txteFilter.Text.Length;
                mCustomPopupControl.txteFilter.SelectionLength = 0;

                // Cleared so a later refocus of the popup does not reseed the filter.
                mFirstKeyPressed = null;
            }
        }

        private void CustomPopUpBarEditor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Escape:
                case Keys.Tab:
                    // These keys neither open the popup nor change the stored character.
                    break;

                default:
                    // NumPad keys are mapped by offset: NumPad7 minus NumPad0 is 7, giving '7'.
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
                        mFirstKeyPressed = (char)('0' + (e.KeyCode - Keys.NumPad0));
                    else if ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
                        mFirstKeyPressed = (char)e.KeyValue;    // Track First Key logged - we have to use the previous event
                    else
                        mFirstKeyPressed = null;    // other keys open the popup without seeding its filter
                    ShowDropDown();    // Allows selecting from drop being based on search by first letter of first word.
                    break;
            }
        }
    }
}
