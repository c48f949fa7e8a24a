// Stands in for DevExpress (DevExpress.XtraBars.Docking): dock panels along the form's sides that host controls,
// tabbed panel containers, auto-hide strips, re-docking from the caption menu, and the dock layout saved to and
// restored from an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }

    public class EndDockingEventArgs : DockPanelEventArgs
    {
        public EndDockingEventArgs(DockPanel panel) : base(panel) { }
    }

    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    public class DockingOptions
    {
        public bool HideImmediatelyOnAutoHide { get; set; }
    }

    public class DockPanelOptions
    {
        public bool AllowDockLeft { get; set; } = true;
        public bool AllowDockRight { get; set; } = true;
        public bool AllowDockTop { get; set; } = true;
        public bool AllowDockBottom { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
        public bool ShowAutoHideButton { get; set; } = true;
    }

    /// <summary>The panel inside a dock panel that holds the hosted controls.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { }
    }

    public class DockPanelCollection : CollectionBase
    {
        private readonly DockManager mManager;
        internal DockPanelCollection(DockManager manager) { mManager = manager; }
        public DockPanel this[int index] { get { return (DockPanel)InnerList[index]; } }
        public int Add(DockPanel panel) { if (mManager != null) panel.mManager = mManager; return InnerList.Add(panel); }
        public void AddRange(DockPanel[] panels) { foreach (DockPanel p in panels) Add(p); }
        internal void Remove(DockPanel panel) { InnerList.Remove(panel); }
    }

    public class AutoHideContainerCollection : CollectionBase
    {
        private readonly DockManager mManager;
        internal AutoHideContainerCollection(DockManager manager) { mManager = manager; }
        public AutoHideContainer this[int index] { get { return (AutoHideContainer)InnerList[index]; } }
        public int Add(AutoHideContainer c) { c.mManager = mManager; return InnerList.Add(c); }
        public void AddRange(AutoHideContainer[] containers) { foreach (AutoHideContainer c in containers) Add(c); }
    }

    /// <summary>A strip on one side of the form that shows the captions of auto-hidden panels; a click on a
    /// caption slides that panel out over the form until the mouse and the focus leave it.</summary>
    public class AutoHideContainer : Panel
    {
        internal DockManager mManager;
        private DockPanel mShown;
        internal DockPanel Shown { get { return mShown; } }
        private readonly Timer mTimer = new Timer { Interval = 600 };
        private readonly List<KeyValuePair<Rectangle, DockPanel>> mTabs = new List<KeyValuePair<Rectangle, DockPanel>>();
        internal const int Thickness = 22;

        public AutoHideContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Width = Height = Thickness;
            mTimer.Tick += delegate { if (mShown != null && !IsMouseOrFocusIn(mShown)) SlideIn(); };
        }

        private bool Vertical { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

        private bool IsMouseOrFocusIn(DockPanel panel)
        {
            Point m = Cursor.Position;
            return panel.ContainsFocus || panel.RectangleToScreen(panel.ClientRectangle).Contains(m) || RectangleToScreen(ClientRectangle).Contains(m);
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); e.Control.Visible = false; Invalidate(); }
        protected override void OnControlRemoved(ControlEventArgs e) { base.OnControlRemoved(e); Invalidate(); }
        protected override void OnLayout(LayoutEventArgs levent) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            mTabs.Clear();
            int pos = 2;
            var panels = new List<DockPanel>();
            foreach (Control c in Controls) if (c is DockPanel p) panels.Add(p);
            if (mShown != null && !panels.Contains(mShown)) panels.Add(mShown);
            foreach (DockPanel p in panels)
            {
                int len = TextRenderer.MeasureText(p.Text, Font).Width + 12;
                Rectangle r = Vertical ? new Rectangle(2, pos, Thickness - 4, len) : new Rectangle(pos, 2, len, Thickness - 4);
                mTabs.Add(new KeyValuePair<Rectangle, DockPanel>(r, p));
                e.Graphics.FillRectangle(p == mShown ? SystemBrushes.ControlLightLight : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (var b = new SolidBrush(ForeColor))
                {
                    if (!Vertical) e.Graphics.DrawString(p.Text, Font, b, r, sf);
                    else
                    {
                        // Drawn turned by a quarter, reading downwards.
                        var state = e.Graphics.Save();
                        e.Graphics.TranslateTransform(r.Right, r.Top);
                        e.Graphics.RotateTransform(90);
                        e.Graphics.DrawString(p.Text, Font, b, new RectangleF(0, 0, r.Height, r.Width), sf);
                        e.Graphics.Restore(state);
                    }
                }
                pos += len + 4;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var t in mTabs)
                if (t.Key.Contains(e.Location)) { if (mShown == t.Value) SlideIn(); else SlideOut(t.Value); return; }
        }

        /// <summary>Shows an auto-hidden panel over the form beside the strip.</summary>
        internal void SlideOut(DockPanel panel)
        {
            SlideIn();
            Control host = Parent;
            if (host == null) return;
            Size size = panel.mRestoreSize.IsEmpty ? new Size(250, 250) : panel.mRestoreSize;
            Rectangle strip = Bounds;
            Rectangle r;
            switch (Dock)
            {
                case DockStyle.Left: r = new Rectangle(strip.Right, strip.Top, size.Width, strip.Height); break;
                case DockStyle.Top: r = new Rectangle(strip.Left, strip.Bottom, strip.Width, size.Height); break;
                case DockStyle.Bottom: r = new Rectangle(strip.Left, strip.Top - size.Height, strip.Width, size.Height); break;
                default: r = new Rectangle(strip.Left - size.Width, strip.Top, size.Width, strip.Height); break;
            }
            mShown = panel;
            Controls.Remove(panel);
            panel.mSliding = true;
            panel.mStrip = this;
            host.Controls.Add(panel);
            panel.Bounds = r;
            panel.Visible = true;
            panel.BringToFront();
            mTimer.Start();
            Invalidate();
        }

        internal void SlideIn()
        {
            DockPanel panel = mShown;
            if (panel == null) return;
            mShown = null;
            mTimer.Stop();
            panel.Parent?.Controls.Remove(panel);
            panel.mSliding = false;
            if (panel.mVisibility == DockVisibility.AutoHide) Controls.Add(panel);
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) mTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { RootPanels = new DockPanelCollection(this); AutoHideContainers = new AutoHideContainerCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public event EndDockingEventHandler EndDocking;

        public DockPanelCollection RootPanels { get; }
        public AutoHideContainerCollection AutoHideContainers { get; }
        public ContainerControl Form { get; set; }
        public BarAndDockingController Controller { get; set; }
        /// <summary>
        /// The auto-hide slide-out here appears at once, with no animation, and this value is not
        /// read by it; DevExpress animates the slide at this speed.
        /// </summary>
        public int AutoHideSpeed { get; set; } = 1;
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        /// <summary>Type names of controls that stay docked outside the dock panels (bars, ribbon, status bar).</summary>
        public StringCollection TopZIndexControls { get; } = new StringCollection();

        /// <summary>Every panel of the manager: the root panels, the auto-hidden ones and all nested panels.</summary>
        public DockPanelCollection Panels
        {
            get
            {
                var all = new DockPanelCollection(null);
                var roots = new List<DockPanel>();
                foreach (DockPanel p in RootPanels) roots.Add(p);
                foreach (AutoHideContainer c in AutoHideContainers)
                {
                    foreach (Control ctl in c.Controls) if (ctl is DockPanel p && !roots.Contains(p)) roots.Add(p);
                    if (c.Shown != null && !roots.Contains(c.Shown)) roots.Add(c.Shown);
                }
                foreach (DockPanel p in roots) AddTree(all, p);
                return all;
            }
        }

        private static void AddTree(DockPanelCollection all, DockPanel panel)
        {
            all.Add(panel);
            foreach (DockPanel child in panel.ChildPanels) AddTree(all, child);
        }

        internal void RaiseEndDocking(DockPanel panel) { EndDocking?.Invoke(this, new EndDockingEventArgs(panel)); }

        /// <summary>The auto-hide strip on a side of the form, made when there is none yet.</summary>
        internal AutoHideContainer GetAutoHideContainer(DockStyle side)
        {
            foreach (AutoHideContainer c in AutoHideContainers) if (c.Dock == side) return c;
            var made = new AutoHideContainer { Dock = side };
            AutoHideContainers.Add(made);
            Form?.Controls.Add(made);
            return made;
        }

        /// <summary>Writes where each panel is docked, its size, visibility and active tab.</summary>
        public void SaveLayoutToXml(string path)
        {
            // The XML is this stub's own flat list of Panel elements, not the serializer format
            // DevExpress writes, so a layout file from one is not read by the other.
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(path, settings))
            {
                w.WriteStartElement("DockLayout");
                foreach (DockPanel p in Panels)
                {
                    w.WriteStartElement("Panel");
                    w.WriteAttributeString("ID", p.ID.ToString());
                    w.WriteAttributeString("Name", p.Name ?? string.Empty);
                    w.WriteAttributeString("Dock", p.Dock.ToString());
                    w.WriteAttributeString("Visibility", p.Visibility.ToString());
                    Size s = p.mVisibility == DockVisibility.AutoHide && !p.mRestoreSize.IsEmpty ? p.mRestoreSize : p.Size;
                    w.WriteAttributeString("Width", s.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Height", s.Height.ToString(CultureInfo.InvariantCulture));
                    if (p.ActiveChild != null) w.WriteAttributeString("ActiveChild", p.ActiveChild.ID.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Applies a layout written by SaveLayoutToXml; a file that names none of the panels is rejected.</summary>
        public void RestoreLayoutFromXml(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            var byId = new Dictionary<Guid, DockPanel>();
            foreach (DockPanel p in Panels) byId[p.ID] = p;
            int matched = 0;
            XmlNodeList nodes = doc.SelectNodes("/DockLayout/Panel");
            foreach (XmlElement e in nodes)
            {
                if (!byId.TryGetValue(new Guid(e.GetAttribute("ID")), out DockPanel p)) continue;
                matched++;
                var dock = (DockingStyle)Enum.Parse(typeof(DockingStyle), e.GetAttribute("Dock"));
                var vis = (DockVisibility)Enum.Parse(typeof(DockVisibility), e.GetAttribute("Visibility"));
                var size = new Size(int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture), int.Parse(e.GetAttribute("Height"), CultureInfo.InvariantCulture));
                // Only root panels take the saved dock, size and visibility. Nested panels only
                // get their active tab back, while DevExpress restores the whole tree of panels
                // and containers.
                if (p.ParentPanel == null)
                {
                    if (vis != DockVisibility.AutoHide) p.Visibility = DockVisibility.Visible;
                    p.Dock = dock;
                    p.Size = size;
                    p.mRestoreSize = size;
                    p.Visibility = vis;
                }
                string active = e.GetAttribute("ActiveChild");
                if (active.Length > 0 && byId.TryGetValue(new Guid(active), out DockPanel child) && child.ParentPanel == p) p.ActiveChild = child;
            }
            if (nodes.Count > 0 && matched == 0) throw new InvalidOperationException("The dock layout names none of this form's panels: " + path);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A dockable panel: a caption (with its menu and buttons) over a ControlContainer, or a container of
    /// panels shown as tabs (Tabbed) or one above the other.</summary>
    public class DockPanel : Control
    {
        private const int CaptionHeight = 20, TabHeight = 22, Edge = 5;
        private DockingStyle mDock = DockingStyle.Left;
        internal DockVisibility mVisibility = DockVisibility.Visible;
        private DockPanel mActiveChild;
        private bool mTabbed, mAutoScroll;
        internal DockManager mManager;
        internal Size mRestoreSize;
        internal bool mSliding;
        internal AutoHideContainer mStrip;
        private Form mFloatForm;
        private readonly List<KeyValuePair<Rectangle, DockPanel>> mTabRects = new List<KeyValuePair<Rectangle, DockPanel>>();
        private int mResizeFrom = -1;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Size = new Size(200, 200);
        }

        public Guid ID { get; set; } = Guid.NewGuid();
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public bool FloatVertical { get; set; }
        /// <summary>The size the panel returns to when it is docked again (from auto-hide or another side).</summary>
        public Size OriginalSize { get { return mRestoreSize.IsEmpty ? Size : mRestoreSize; } set { mRestoreSize = value; } }
        public DockingStyle SavedDock { get; set; } = DockingStyle.Left;
        public bool AutoScroll { get { return mAutoScroll; } set { mAutoScroll = value; ApplyAutoScroll(); } }
        public DockPanel ParentPanel { get { return Parent as DockPanel; } }
        public DockManager DockManager { get { return mManager ?? ParentPanel?.DockManager ?? (Parent as AutoHideContainer)?.mManager; } }
        public bool Tabbed { get { return mTabbed; } set { mTabbed = value; PerformLayout(); Invalidate(); } }

        internal List<DockPanel> ChildPanels
        {
            get
            {
                var list = new List<DockPanel>();
                foreach (Control c in Controls) if (c is DockPanel p) list.Add(p);
                list.Reverse(); // the designer adds them in reverse z-order
                return list;
            }
        }

        private ControlContainer Container
        {
            get { foreach (Control c in Controls) if (c is ControlContainer cc) return cc; return null; }
        }

        /// <summary>The shown tab of a tabbed container.</summary>
        public DockPanel ActiveChild
        {
            get { return mActiveChild != null && mActiveChild.Parent == this ? mActiveChild : (ChildPanels.Count > 0 ? ChildPanels[0] : null); }
            set { mActiveChild = value; PerformLayout(); Invalidate(); }
        }

        public new DockingStyle Dock
        {
            get { return mDock; }
            set
            {
                DockingStyle old = mDock;
                mDock = value;
                if (value != DockingStyle.Fill && value != DockingStyle.Float) SavedDock = value;
                // Moving to a side of the other orientation keeps the panel's thickness, within a third of the form.
                bool wasVertical = old == DockingStyle.Left || old == DockingStyle.Right, isVertical = value == DockingStyle.Left || value == DockingStyle.Right;
                bool wasHorizontal = old == DockingStyle.Top || old == DockingStyle.Bottom, isHorizontal = value == DockingStyle.Top || value == DockingStyle.Bottom;
                Control host = Parent;
                if (ParentPanel == null && host != null && wasVertical && isHorizontal) Height = Math.Min(Width, Math.Max(CaptionHeight + 20, host.ClientSize.Height / 3));
                if (ParentPanel == null && host != null && wasHorizontal && isVertical) Width = Math.Min(Height, Math.Max(60, host.ClientSize.Width / 3));
                ApplyDock();
            }
        }

        public DockVisibility Visibility
        {
            get { return mVisibility; }
            set
            {
                if (mVisibility == value) return;
                DockVisibility old = mVisibility;
                mVisibility = value;
                DockManager manager = DockManager;
                AutoHideContainer strip = Parent as AutoHideContainer ?? (mSliding ? mStrip : null);
                if (old == DockVisibility.AutoHide && strip != null)
                {
                    strip.SlideIn();
                    strip.Controls.Remove(this);
                    if (strip.Controls.Count == 0) strip.Visible = false;
                    if (mRestoreSize.Width > 0) Size = mRestoreSize;
                    manager?.Form?.Controls.Add(this);
                    ApplyDock();
                }
                if (value == DockVisibility.AutoHide && manager != null && ParentPanel == null && !(Parent is AutoHideContainer) && !mSliding)
                {
                    mRestoreSize = Size;
                    AutoHideContainer c = manager.GetAutoHideContainer(ToDockStyle(SavedDock));
                    Parent?.Controls.Remove(this);
                    c.Controls.Add(this);
                    c.Visible = true;
                }
                Visible = value == DockVisibility.Visible;
            }
        }

        private static DockStyle ToDockStyle(DockingStyle d)
        {
            switch (d)
            {
                case DockingStyle.Top: return DockStyle.Top;
                case DockingStyle.Bottom: return DockStyle.Bottom;
                case DockingStyle.Right: return DockStyle.Right;
                case DockingStyle.Left: return DockStyle.Left;
                default: return DockStyle.Fill;
            }
        }

        private void ApplyDock()
        {
            if (Parent is DockPanel || Parent is AutoHideContainer || mSliding) { base.Dock = DockStyle.None; Parent?.PerformLayout(); return; }
            if (mDock == DockingStyle.Float)
            {
                if (mFloatForm != null) return;
                Form owner = DockManager?.Form as Form ?? FindForm();
                Parent?.Controls.Remove(this);
                mFloatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text, ClientSize = Size };
                base.Dock = DockStyle.Fill;
                mFloatForm.Controls.Add(this);
                Form window = mFloatForm;
                window.FormClosing += (s, e) => { if (mFloatForm == window) { e.Cancel = true; Dock = SavedDock; } };
                window.Show(owner);
                return;
            }
            if (mFloatForm != null)
            {
                Form window = mFloatForm;
                mFloatForm = null;
                window.Controls.Remove(this);
                DockManager?.Form?.Controls.Add(this);
                window.Close();
            }
            base.Dock = ToDockStyle(mDock);
            if (Parent != null) { SendToBackOfDockedPanels(); }
        }

        /// <summary>Keeps the form's bars, ribbon and status bar outside the docked panels.</summary>
        private void SendToBackOfDockedPanels()
        {
            Control parent = Parent;
            DockManager manager = DockManager;
            if (manager == null) return;
            foreach (Control c in parent.Controls)
                if (manager.TopZIndexControls.Contains(c.GetType().FullName) || c is AutoHideContainer) c.SendToBack();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null && !(Parent is Form && mFloatForm != null && Parent == mFloatForm)) ApplyDock();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (mVisibility == DockVisibility.AutoHide && !mSliding) mRestoreSize = Size;
        }

        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); ParentPanel?.Invalidate(); Parent?.Invalidate(); } }

        private void ApplyAutoScroll() { ControlContainer c = Container; if (c != null) c.AutoScroll = mAutoScroll; }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); ApplyAutoScroll(); PerformLayout(); }

        private bool ShowsCaption { get { return !(ParentPanel != null && ParentPanel.mTabbed) && mFloatForm == null; } }
        private bool ShowsTabs { get { return mTabbed && ChildPanels.Count > 1; } }
        private Rectangle CaptionRect { get { return new Rectangle(0, 0, ClientSize.Width, ShowsCaption ? CaptionHeight : 0); } }
        private Rectangle CloseRect { get { return new Rectangle(ClientSize.Width - 18, 3, 14, 14); } }
        private Rectangle PinRect { get { return new Rectangle(ClientSize.Width - (CaptionOptions.ShowCloseButton ? 36 : 18), 3, 14, 14); } }
        private DockPanelOptions CaptionOptions { get { return (mTabbed ? ActiveChild?.Options : null) ?? Options; } }
        private bool CanAutoHide { get { return ParentPanel == null && DockManager != null && mDock != DockingStyle.Fill && mDock != DockingStyle.Float && Options.ShowAutoHideButton; } }

        private Rectangle ContentRect
        {
            get
            {
                int top = CaptionRect.Height, bottom = ShowsTabs ? TabHeight : 0;
                return new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top - bottom));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle content = ContentRect;
            List<DockPanel> children = ChildPanels;
            if (children.Count > 0)
            {
                DockPanel active = ActiveChild;
                if (mTabbed)
                    foreach (DockPanel c in children) { c.Bounds = content; c.Visible = c == active && c.mVisibility == DockVisibility.Visible; }
                else
                {
                    // A split container always stacks its children top to bottom in equal heights,
                    // and the last child takes the remainder (300 px over 4 children gives 75
                    // each). Their own sizes are ignored, unlike DevExpress, which splits by the
                    // children's sizes and can lay them side by side.
                    int n = children.Count, each = content.Height / n;
                    for (int i = 0; i < n; i++) children[i].Bounds = new Rectangle(content.X, content.Y + i * each, content.Width, i == n - 1 ? content.Height - i * each : each);
                }
            }
            ControlContainer cc = Container;
            if (cc != null) cc.Bounds = content;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (ShowsCaption)
            {
                Rectangle cap = CaptionRect;
                g.FillRectangle(SystemBrushes.ActiveCaption, cap);
                string text = mTabbed && ActiveChild != null ? ActiveChild.Text : Text;
                TextRenderer.DrawText(g, text, Font, new Rectangle(4, 0, cap.Width - 40, cap.Height), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (CaptionOptions.ShowCloseButton) TextRenderer.DrawText(g, "\u00d7", Font, CloseRect, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                if (CanAutoHide || mSliding) TextRenderer.DrawText(g, mSliding ? "\u25a1" : "\u2013", Font, PinRect, SystemColors.ActiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            mTabRects.Clear();
            if (ShowsTabs)
            {
                int x = 2, y = ClientSize.Height - TabHeight;
                foreach (DockPanel c in ChildPanels)
                {
                    int w = TextRenderer.MeasureText(g, c.Text, Font).Width + 14;
                    var r = new Rectangle(x, y, w, TabHeight - 2);
                    mTabRects.Add(new KeyValuePair<Rectangle, DockPanel>(r, c));
                    g.FillRectangle(c == ActiveChild ? SystemBrushes.ControlLightLight : SystemBrushes.Control, r);
                    g.DrawRectangle(SystemPens.ControlDark, r);
                    TextRenderer.DrawText(g, c.Text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    x += w;
                }
            }
        }

        /// <summary>Which edge of a docked root panel can be dragged to resize it (-1: none).</summary>
        private int ResizeEdgeAt(Point p)
        {
            if (ParentPanel != null || mSliding || mFloatForm != null) return -1;
            switch (mDock)
            {
                case DockingStyle.Bottom: return p.Y < Edge ? 0 : -1;
                case DockingStyle.Top: return p.Y > Height - Edge ? 1 : -1;
                case DockingStyle.Left: return p.X > Width - Edge ? 2 : -1;
                case DockingStyle.Right: return p.X < Edge ? 3 : -1;
                default: return -1;
            }
        }

        private Point mDragStart;
        private Size mDragSize;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            mResizeFrom = ResizeEdgeAt(e.Location);
            mDragStart = Cursor.Position;
            mDragSize = Size;
            if (mResizeFrom >= 0) Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mResizeFrom < 0)
            {
                int edge = ResizeEdgeAt(e.Location);
                Cursor = edge < 0 ? Cursors.Default : edge < 2 ? Cursors.HSplit : Cursors.VSplit;
                return;
            }
            Point d = new Point(Cursor.Position.X - mDragStart.X, Cursor.Position.Y - mDragStart.Y);
            switch (mResizeFrom)
            {
                case 0: Height = Math.Max(CaptionHeight + 10, mDragSize.Height - d.Y); break;
                case 1: Height = Math.Max(CaptionHeight + 10, mDragSize.Height + d.Y); break;
                case 2: Width = Math.Max(40, mDragSize.Width + d.X); break;
                case 3: Width = Math.Max(40, mDragSize.Width - d.X); break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (mResizeFrom >= 0) { mResizeFrom = -1; Capture = false; return; }
            foreach (var t in mTabRects) if (t.Key.Contains(e.Location)) { ActiveChild = t.Value; return; }
            if (!ShowsCaption || !CaptionRect.Contains(e.Location)) return;
            if (e.Button == MouseButtons.Left && CaptionOptions.ShowCloseButton && CloseRect.Contains(e.Location)) { Visibility = DockVisibility.Hidden; return; }
            if (e.Button == MouseButtons.Left && (CanAutoHide || mSliding) && PinRect.Contains(e.Location))
            {
                Visibility = mVisibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
                DockManager?.RaiseEndDocking(this);
                return;
            }
            // Re-docking is offered only through this right-click menu, and dragging the caption
            // does nothing; in DevExpress a panel is docked elsewhere by dragging it by its
            // caption.
            if (e.Button == MouseButtons.Right && ParentPanel == null && !mSliding) ShowDockMenu(e.Location);
        }

        /// <summary>The caption menu: dock the panel on another side of the form (as its options allow).</summary>
        private void ShowDockMenu(Point at)
        {
            DockPanelOptions o = CaptionOptions;
            var menu = new ContextMenuStrip();
            Action<string, DockingStyle, bool> add = (text, side, allowed) =>
            {
                var item = new ToolStripMenuItem(text) { Enabled = allowed && mDock != side, Checked = mDock == side };
                item.Click += delegate { Dock = side; DockManager?.RaiseEndDocking(this); };
                menu.Items.Add(item);
            };
            add("Dock Left", DockingStyle.Left, o.AllowDockLeft);
            add("Dock Top", DockingStyle.Top, o.AllowDockTop);
            add("Dock Right", DockingStyle.Right, o.AllowDockRight);
            add("Dock Bottom", DockingStyle.Bottom, o.AllowDockBottom);
            menu.Closed += delegate { BeginInvoke((Action)menu.Dispose); };
            menu.Show(this, at);
        }
    }
}
