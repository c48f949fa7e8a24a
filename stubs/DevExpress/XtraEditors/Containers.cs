// Stand-in for DevExpress (XtraEditors): forms, user controls, message box and containers — XtraForm,
// XtraUserControl, XtraMessageBox, PanelControl, GroupControl, SplitContainerControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form, ISupportLookAndFeel
    {
        private UserLookAndFeel mLookAndFeel;
        public XtraForm() { }
        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel ?? (mLookAndFeel = new UserLookAndFeel(this)); } }
    }

    public class XtraUserControl : UserControl, ISupportLookAndFeel
    {
        private UserLookAndFeel mLookAndFeel;
        public XtraUserControl() { }
        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel ?? (mLookAndFeel = new UserLookAndFeel(this)); } }
    }

    /// <summary>Modal message box over the active form; returns the button the user chose.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return Show(text, string.Empty); }
        public static DialogResult Show(string text, string caption) { return Show(text, caption, MessageBoxButtons.OK); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return Show(text, caption, buttons, MessageBoxIcon.None); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // This stub shows the standard Windows MessageBox, owned by the active form when there
            // is one. DevExpress draws its own skinned dialog instead.
            Form owner = Form.ActiveForm;
            return owner != null ? MessageBox.Show(owner, text, caption, buttons, icon, defaultButton)
                : MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>A panel with a border of the chosen BorderStyles kind and an appearance for its background.</summary>
    public class PanelControl : Panel, ISupportLookAndFeel, ISupportInitialize
    {
        private UserLookAndFeel mLookAndFeel;
        private BorderStyles mBorderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new AppearanceObject();
            Appearance.Changed += delegate { Invalidate(); };
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get { return mLookAndFeel ?? (mLookAndFeel = new UserLookAndFeel(this)); } }
        public new BorderStyles BorderStyle { get { return mBorderStyle; } set { mBorderStyle = value; PerformLayout(); Invalidate(); } }

        internal int BorderWidth { get { return mBorderStyle == BorderStyles.NoBorder ? 0 : 1; } }

        /// <summary>The designer's initialization: layout is held back until EndInit.</summary>
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; r.Inflate(-BorderWidth, -BorderWidth); return r; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Appearance.FillBackground(e.Graphics, ClientRectangle);
            // Every BorderStyle except NoBorder (Default, Simple, Office2003) draws the same
            // one-pixel ControlDark line here. DevExpress paints each style differently.
            if (BorderWidth > 0) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
    }

    /// <summary>A panel with a caption bar showing Text; children are laid out below the caption.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl()
        {
            AppearanceCaption = new AppearanceObject();
            AppearanceCaption.Changed += delegate { PerformLayout(); Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; }

        /// <summary>
        /// In this stub ShowCaption is always true except in SplitGroupPanel, and callers can't set
        /// it. In DevExpress, GroupControl.ShowCaption is a public property that can be set to hide
        /// the caption bar.
        /// </summary>
        internal virtual bool ShowCaption { get { return true; } }
        private int CaptionHeight { get { return ShowCaption ? AppearanceCaption.GetFont(Font).Height + 6 : 0; } }

        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; r.Y += CaptionHeight; r.Height -= CaptionHeight; return r; }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!ShowCaption) return;
            Rectangle cap = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, cap);
            AppearanceCaption.FillBackground(e.Graphics, cap);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, cap.Bottom - 1, Width, cap.Bottom - 1);
            Color fore = AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.GetFont(Font), Rectangle.Inflate(cap, -4, 0), fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>One side of a SplitContainerControl (no caption bar).</summary>
    public class SplitGroupPanel : GroupControl
    {
        internal SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; }
        internal override bool ShowCaption { get { return false; } }
    }

    /// <summary>Two panels side by side with a splitter the user drags. SplitterPosition is the fixed panel's width.</summary>
    public class SplitContainerControl : BaseStyleControl, ISupportInitialize
    {
        private const int SplitterWidth = 6;
        private int mPosition = 100;
        private SplitFixedPanel mFixedPanel = SplitFixedPanel.Panel1;
        private int mDragOffset = -1;

        /// <summary>
        /// The two panels are always laid out side by side with a vertical splitter. This stub has
        /// no Horizontal property, which in DevExpress stacks the panels one above the other when
        /// set to false.
        /// </summary>
        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            Size = new Size(400, 200);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public SplitFixedPanel FixedPanel { get { return mFixedPanel; } set { mFixedPanel = value; PerformLayout(); } }
        public int SplitterPosition { get { return mPosition; } set { mPosition = Math.Max(0, value); PerformLayout(); } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        /// <summary>X of the splitter's left edge.</summary>
        private int SplitterX
        {
            get
            {
                int x = mFixedPanel == SplitFixedPanel.Panel2 ? Width - SplitterWidth - mPosition : mPosition;
                return Math.Max(0, Math.Min(x, Width - SplitterWidth));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = SplitterX;
            Panel1.Bounds = new Rectangle(0, 0, x, Height);
            Panel2.Bounds = new Rectangle(x + SplitterWidth, 0, Math.Max(0, Width - x - SplitterWidth), Height);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = Cursors.VSplit;
            if (mDragOffset < 0) return;
            int x = Math.Max(0, Math.Min(e.X - mDragOffset, Width - SplitterWidth));
            SplitterPosition = mFixedPanel == SplitFixedPanel.Panel2 ? Width - SplitterWidth - x : x;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) mDragOffset = e.X - SplitterX;
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); mDragOffset = -1; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
            Appearance.FillBackground(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }
    }
}
