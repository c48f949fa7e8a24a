// Stand-in for DevExpress (XtraEditors): LabelControl and the buttons — SimpleButton, CheckButton, DropDownButton —
// drawn on System.Windows.Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Implemented by controls that open themselves as a drop-down (XtraBars' PopupControlContainer).</summary>
    internal interface IDropDownControl
    {
        void ShowDropDown(Control owner, Point screenPoint);
    }

    /// <summary>A transparent text label that sizes itself to its text as AutoSizeMode says.</summary>
    public class LabelControl : BaseStyleControl
    {
        private LabelAutoSizeMode mAutoSizeMode;
        private bool mAutoEllipsis;

        public LabelControl()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
        }

        public bool AutoEllipsis { get { return mAutoEllipsis; } set { mAutoEllipsis = value; Invalidate(); } }
        public LabelAutoSizeMode AutoSizeMode { get { return mAutoSizeMode; } set { mAutoSizeMode = value; FitToText(); } }

        private bool Wraps { get { return mAutoSizeMode == LabelAutoSizeMode.Vertical || Appearance.TextOptions.WordWrap == WordWrap.Wrap; } }

        private TextFormatFlags Flags
        {
            get
            {
                TextFormatFlags f = TextFormatFlags.NoPadding;
                if (Wraps && mAutoSizeMode != LabelAutoSizeMode.Horizontal && mAutoSizeMode != LabelAutoSizeMode.Default) f |= TextFormatFlags.WordBreak;
                if (mAutoEllipsis) f |= TextFormatFlags.EndEllipsis;
                return f;
            }
        }

        private Size TextSize(int width)
        {
            Size proposed = new Size(width > 0 ? width : int.MaxValue, int.MaxValue);
            Size s = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Appearance.GetFont(Font), proposed, Flags);
            return new Size(s.Width + 1, s.Height);
        }

        private void FitToText()
        {
            if (mAutoSizeMode == LabelAutoSizeMode.None) { Invalidate(); return; }
            SetBounds(Left, Top, Width, Height);
            Invalidate();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Horizontal (the default) fits both sides to the text on one line; Vertical keeps the width and fits the height.
            if (mAutoSizeMode == LabelAutoSizeMode.Vertical) height = TextSize(width).Height;
            else if (mAutoSizeMode != LabelAutoSizeMode.None) { Size s = TextSize(0); width = s.Width; height = s.Height; }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        internal override void OnAppearanceChanged() { FitToText(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitToText(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitToText(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Appearance.FillBackground(e.Graphics, ClientRectangle);
            Color fore = !Enabled ? SystemColors.GrayText : Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, Text, Appearance.GetFont(Font), ClientRectangle, fore, Flags);
            base.OnPaint(e);
        }
    }

    public class BaseButton : BaseStyleControl
    {
        /// <summary>
        /// ButtonStyle is stored but never read in this stub, so every button paints as a standard
        /// Windows button. In DevExpress this property sets the button's border style.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public DialogResult DialogResult { get; set; }
    }

    /// <summary>A push button: clicked by mouse, Space or Enter, or as a form's Accept/Cancel button; sets the form's DialogResult.</summary>
    public class SimpleButton : BaseButton, IButtonControl
    {
        private bool mPressed, mIsDefault;
        private Image mImage;
        private int mImageIndex = -1;
        private object mImageList;
        private ImageLocation mImageLocation;

        public SimpleButton()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            TabStop = true;
            Size = new Size(75, 23);
        }

        public Image Image { get { return mImage; } set { mImage = value; Invalidate(); } }
        public int ImageIndex { get { return mImageIndex; } set { mImageIndex = value; Invalidate(); } }
        /// <summary>A System.Windows.Forms.ImageList or an ImageCollection that ImageIndex picks from.</summary>
        public object ImageList { get { return mImageList; } set { mImageList = value; Invalidate(); } }
        public ImageLocation ImageLocation { get { return mImageLocation; } set { mImageLocation = value; Invalidate(); } }

        internal virtual bool DrawPressed { get { return mPressed; } }

        private Image CurrentImage
        {
            get
            {
                if (mImage != null) return mImage;
                if (mImageIndex < 0) return null;
                if (mImageList is System.Windows.Forms.ImageList il) return mImageIndex < il.Images.Count ? il.Images[mImageIndex] : null;
                if (mImageList is ImageCollection ic) return mImageIndex < ic.Images.Count ? ic.Images[mImageIndex] : null;
                return null;
            }
        }

        public void NotifyDefault(bool value) { mIsDefault = value; Invalidate(); }

        public void PerformClick() { if (CanSelect || Enabled) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { Focus(); mPressed = true; Invalidate(); }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mPressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && e.KeyCode == Keys.Space) PerformClick();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            ControlPaint.DrawButton(g, r, DrawPressed ? ButtonState.Pushed : Enabled ? ButtonState.Normal : ButtonState.Inactive);
            Appearance.FillBackground(g, Rectangle.Inflate(r, -2, -2));
            if (mIsDefault) ControlPaint.DrawBorder(g, r, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
            Rectangle content = Rectangle.Inflate(r, -4, -3);
            Image img = CurrentImage;
            if (img != null)
            {
                // This stub places the image only at the right (MiddleRight) or at the left (every
                // other ImageLocation value), and centres it when Text is empty. DevExpress also
                // honours locations such as TopCenter and BottomCenter.
                bool right = mImageLocation == ImageLocation.MiddleRight;
                bool alone = string.IsNullOrEmpty(Text);
                int x = alone ? content.X + (content.Width - img.Width) / 2 : right ? content.Right - img.Width : content.X;
                Rectangle ir = new Rectangle(x, content.Y + (content.Height - img.Height) / 2, img.Width, img.Height);
                if (Enabled) g.DrawImage(img, ir); else ControlPaint.DrawImageDisabled(g, img, ir.X, ir.Y, BackColor);
                if (right) content.Width -= img.Width + 2; else { content.X += img.Width + 2; content.Width -= img.Width + 2; }
            }
            Color fore = !Enabled ? SystemColors.GrayText : Appearance.Options.UseForeColor ? Appearance.ForeColor : ForeColor;
            TextRenderer.DrawText(g, Text, Appearance.GetFont(Font), content, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -3, -3));
            base.OnPaint(e);
        }
    }

    /// <summary>A button that stays down: each click toggles Checked.</summary>
    public class CheckButton : SimpleButton
    {
        private bool mChecked;
        public CheckButton() { }
        public bool Checked { get { return mChecked; } set { mChecked = value; Invalidate(); } }
        internal override bool DrawPressed { get { return mChecked || base.DrawPressed; } }
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>A button that shows DropDownControl (a popup menu, a popup container or any control) under itself,
    /// from its arrow part or from ShowDropDown().</summary>
    public class DropDownButton : SimpleButton
    {
        private bool mShowArrowButton = true;
        private Form mDropDown;

        /// <summary>
        /// This stub accepts any Control here and hosts it in its own borderless, topmost window
        /// that closes when it loses focus. In DevExpress, DropDownControl is typed
        /// IDXDropDownControl and takes only implementations such as PopupMenu or
        /// PopupControlContainer.
        /// </summary>
        public object DropDownControl { get; set; }
        public bool ShowArrowButton { get { return mShowArrowButton; } set { mShowArrowButton = value; Invalidate(); } }

        private Rectangle ArrowRect { get { return new Rectangle(Width - 16, 0, 16, Height); } }

        public void ShowDropDown()
        {
            Point p = PointToScreen(new Point(0, Height));
            if (DropDownControl is IDropDownControl owned) { owned.ShowDropDown(this, p); return; }
            Control c = DropDownControl as Control;
            if (c == null || (mDropDown != null && mDropDown.Visible)) return;
            // A plain control is shown in a borderless window that closes when it loses the focus.
            mDropDown = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                TopMost = true, ClientSize = c.Size, Location = p };
            c.Visible = true;
            c.Dock = DockStyle.Fill;
            mDropDown.Controls.Add(c);
            Form window = mDropDown;
            window.Deactivate += delegate
            {
                window.Controls.Remove(c);
                c.Dock = DockStyle.None;
                c.Visible = false;
                window.Close();
                if (mDropDown == window) mDropDown = null;
            };
            window.Show(FindForm());
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool arrow = mShowArrowButton && e.Button == MouseButtons.Left && ArrowRect.Contains(e.Location);
            base.OnMouseUp(e);
            if (arrow) ShowDropDown();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!mShowArrowButton) return;
            Rectangle a = ArrowRect;
            e.Graphics.DrawLine(SystemPens.ControlDark, a.Left, 3, a.Left, Height - 4);
            int cx = a.Left + a.Width / 2, cy = Height / 2;
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }
    }
}
