/*
 * Base DevExpress form that registers a MultiClickErrorPrevention instance as an application-wide
 * message filter when it is constructed, so application messages pass through that filter. It also
 * holds a debug helper that walks a control tree and attaches a handler showing each control's
 * name on Ctrl+right-click.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using LifeMgrUtils;
using LifeMgrDBUtils;

namespace ShopMgr
{
    public class ShopMgrBaseClassXtraForm : DevExpress.XtraEditors.XtraForm
    {
        protected MultiClickErrorPrevention mMultiClickPrevErrors = new MultiClickErrorPrevention();

        public ShopMgrBaseClassXtraForm()
        {
            // Registration happens in the constructor, so filtering begins as soon as the form
            // object exists.
            Application.AddMessageFilter(mMultiClickPrevErrors);
        }
        private void ShopMgrBaseClassXtraForm_Load(object sender, EventArgs e)
        {

        }

        #region 调试模式下，可以查看控件名称的函数
        private void AddDebugShowName(Control.ControlCollection controls)
        {
            try
            {
                // Recursion into each control's children gives nested controls inside panels and
                // groups the handler too.
                foreach (Control control in controls)
                {
                    control.MouseClick += new MouseEventHandler(control_MouseClick);
                    if (control.Controls.Count > 0)
                    {
                        AddDebugShowName(control.Controls);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        private void control_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Both conditions must hold; ModifierKeys reads the keyboard state at the moment
                // the click is handled.
                if (e.Button == MouseButtons.Right
                    && (Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    Control control = (Control)sender;
                    MessageBox.Show(control.Name);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }
        #endregion
    }
}
