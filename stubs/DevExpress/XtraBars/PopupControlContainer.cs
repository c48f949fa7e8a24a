// Stands in for DevExpress (DevExpress.XtraBars.PopupControlContainer and DevExpress.XtraBars.ViewInfo.LocationInfo):
// a panel of controls that opens as a borderless popup window under a bar button or a drop-down button.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.ViewInfo
{
    /// <summary>Where a popup opens: at ShowPoint, or above AlternatePoint when there is no room below.</summary>
    public class LocationInfo
    {
        public LocationInfo(Point showPoint) { ShowPoint = showPoint; AlternatePoint = showPoint; }
        internal Point ShowPoint { get; }
        internal Point AlternatePoint { get; set; }
    }

    public class LocationInfoSimple : LocationInfo
    {
        public LocationInfoSimple(Point showPoint, Point alternatePoint) : base(showPoint) { AlternatePoint = alternatePoint; }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>Calls back when a mouse button goes down outside a popup window (window managers that don't
    /// deactivate the popup then still close it).</summary>
    internal sealed class OuterClickWatcher : IMessageFilter
    {
        private readonly Form mWindow;
        private readonly Action mOnOuterClick;

        private OuterClickWatcher(Form window, Action onOuterClick) { mWindow = window; mOnOuterClick = onOuterClick; }

        internal static void Watch(Form window, Action onOuterClick)
        {
            var watcher = new OuterClickWatcher(window, onOuterClick);
            Application.AddMessageFilter(watcher);
            window.FormClosed += delegate { Application.RemoveMessageFilter(watcher); };
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0x207) return false; // left, right, middle button down
            Control target = Control.FromHandle(m.HWnd);
            if (target != null && target.FindForm() == mWindow) return false;
            if (target is ToolStripDropDown) return false;
            mWindow.BeginInvoke(mOnOuterClick);
            return false;
        }
    }

    public class PopupControlContainer : Control, PopupControl, ISupportInitialize, IBarDropDown, IDropDownControl
    {
        private bool mCloseOnLostFocus = true, mCloseOnOuterMouseClick = true;
        private Form mWindow;
        private Control mHomeParent;
        private bool mHomeVisible;

        public PopupControlContainer() { Visible = false; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarManager Manager { get; set; }
        /// <summary>The ribbon whose manager the popup uses.</summary>
        public Ribbon.RibbonControl Ribbon { get { return mRibbon; } set { mRibbon = value; if (value != null) Manager = value.Manager; } }
        private Ribbon.RibbonControl mRibbon;
        /// <summary>What opened the popup: the BarItemLink or the control (drop-down button) it belongs to.</summary>
        [Browsable(false)]
        public object Activator { get; private set; }
        public bool AlwaysScrollActiveControlIntoView { get; set; }
        public bool CloseOnLostFocus { get { return mCloseOnLostFocus; } set { mCloseOnLostFocus = value; OnPropertiesChanged(); } }
        public bool CloseOnOuterMouseClick { get { return mCloseOnOuterMouseClick; } set { mCloseOnOuterMouseClick = value; OnPropertiesChanged(); } }
        internal bool IsPopupOpen { get { return mWindow != null; } }

        /// <summary>Called after a property changes; redraws the container.</summary>
        protected virtual void OnPropertiesChanged() { Invalidate(); }

        /// <summary>Where to open for a requested screen point.</summary>
        protected virtual LocationInfo CalcLocationInfo(Point p) { return new LocationInfo(p); }

        /// <summary>Opens the container as a popup window at the screen point (as CalcLocationInfo places it).</summary>
        public virtual void ShowPopup(BarManager manager, Point p)
        {
            if (mWindow != null) return;
            if (manager != null) Manager = manager;
            LocationInfo li = CalcLocationInfo(p);
            Size size = Size.IsEmpty ? new Size(200, 150) : Size;
            Point at = li.ShowPoint;
            Rectangle screen = Screen.FromPoint(at).WorkingArea;
            if (at.Y + size.Height > screen.Bottom && li.AlternatePoint.Y - size.Height >= screen.Top) at.Y = li.AlternatePoint.Y - size.Height;
            at.X = Math.Max(screen.Left, Math.Min(at.X, screen.Right - size.Width));

            mHomeParent = Parent;
            mHomeVisible = Visible;
            mHomeParent?.Controls.Remove(this);
            var window = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                ClientSize = size, Location = at, KeyPreview = true
            };
            mWindow = window;
            Dock = DockStyle.Fill;
            Visible = true;
            window.Controls.Add(this);
            window.Deactivate += delegate { if (mWindow == window && (mCloseOnLostFocus || mCloseOnOuterMouseClick)) HidePopup(); };
            OuterClickWatcher.Watch(window, delegate { if (mWindow == window && mCloseOnOuterMouseClick) HidePopup(); });
            if (Activator is BarButtonItemLink link) link.mPopupOpen = true;
            Form owner = (Manager?.Form as Control)?.FindForm() ?? (Activator as Control)?.FindForm() ?? Form.ActiveForm;
            if (owner != null && owner != window) window.Show(owner); else window.Show();
            window.Activate();
            SelectNextControl(this, true, true, true, true);
            Popup?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the popup window, puts the container back where it was, and raises CloseUp.</summary>
        public void HidePopup()
        {
            Form window = mWindow;
            if (window == null) return;
            mWindow = null;
            if (Activator is BarButtonItemLink link) link.mPopupOpen = false;
            window.Controls.Remove(this);
            Dock = DockStyle.None;
            Visible = mHomeVisible;
            if (mHomeParent != null && !mHomeParent.IsDisposed) mHomeParent.Controls.Add(this);
            window.Close();
            window.Dispose();
            CloseUp?.Invoke(this, EventArgs.Empty);
        }

        void IBarDropDown.ShowFromLink(BarItemLink link, Point screenPoint)
        {
            if (mWindow != null) { HidePopup(); return; }
            Activator = link;
            ShowPopup(Manager ?? (link?.Holder as BarLinksHolder)?.Manager, screenPoint);
        }

        void IDropDownControl.ShowDropDown(Control owner, Point screenPoint)
        {
            if (mWindow != null) { HidePopup(); return; }
            Activator = owner;
            ShowPopup(Manager, screenPoint);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mWindow != null) HidePopup();
            base.Dispose(disposing);
        }
    }
}
