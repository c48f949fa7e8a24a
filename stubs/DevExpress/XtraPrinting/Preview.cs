// Stands in for DevExpress (DevExpress.XtraPrinting.Preview): the print preview window, a ribbon form that shows
// the printing system's document page by page and prints it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Shows pages (paper size and margins from the page settings) stacked one under the other.</summary>
    internal sealed class PreviewPagesControl : ScrollableControl
    {
        private PrintedDocument mDoc;
        private PageGeometry mPage;
        private DocumentPainter mPainter;
        private List<List<int>> mPages = new List<List<int>>();
        private float mZoom = 0.8f;
        private const int Gap = 16;

        internal PreviewPagesControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = SystemColors.AppWorkspace;
            AutoScroll = true;
        }

        internal int PageCount { get { return mPages.Count; } }

        internal void SetDocument(PrintedDocument doc, PageGeometry page)
        {
            mDoc = doc;
            mPage = page;
            Rectangle area = Area;
            mPainter = new DocumentPainter(doc, area.Width);
            mPages = mPainter.Paginate(area.Height);
            UpdateScroll();
        }

        private Rectangle Area
        {
            get
            {
                Margins m = mPage.Margins;
                return new Rectangle(m.Left, m.Top, mPage.Paper.Width - m.Left - m.Right, mPage.Paper.Height - m.Top - m.Bottom);
            }
        }

        internal float Zoom { get { return mZoom; } set { mZoom = Math.Max(0.2f, Math.Min(3f, value)); UpdateScroll(); } }

        private void UpdateScroll()
        {
            AutoScrollMinSize = new Size((int)(mPage.Paper.Width * mZoom) + 2 * Gap, mPages.Count * ((int)(mPage.Paper.Height * mZoom) + Gap) + Gap);
            Invalidate();
        }

        /// <summary>Draws one page (paper coordinates in hundredths of an inch) onto g.</summary>
        internal void DrawPage(Graphics g, int index)
        {
            Rectangle area = Area;
            mPainter.Draw(g, area.Location, mPages[index]);
            using (var f = new Font(FontFamily.GenericSansSerif, 8f))
                g.DrawString(string.Format("Page {0} of {1}", index + 1, mPages.Count), f, Brushes.Gray, area.Right - 80, area.Bottom + 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mDoc == null) return;
            int pw = (int)(mPage.Paper.Width * mZoom), ph = (int)(mPage.Paper.Height * mZoom);
            int x = Math.Max(Gap, (ClientSize.Width - pw) / 2) + AutoScrollPosition.X;
            for (int i = 0; i < mPages.Count; i++)
            {
                int y = Gap + i * (ph + Gap) + AutoScrollPosition.Y;
                if (y > ClientSize.Height || y + ph < 0) continue;
                e.Graphics.FillRectangle(Brushes.DimGray, x + 4, y + 4, pw, ph);
                e.Graphics.FillRectangle(Brushes.White, x, y, pw, ph);
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(x, y);
                e.Graphics.ScaleTransform(mZoom, mZoom);
                DrawPage(e.Graphics, i);
                e.Graphics.Restore(state);
            }
        }
    }

    /// <summary>
    /// This ribbon holds only Print, Zoom In, Zoom Out and Close. The DevExpress preview form also
    /// offers export, page setup, page navigation and other commands.
    /// </summary>
    public class PrintPreviewRibbonFormEx : RibbonForm
    {
        private readonly PreviewPagesControl mPages = new PreviewPagesControl { Dock = DockStyle.Fill };
        private readonly RibbonStatusBar mStatusBar = new RibbonStatusBar();
        private readonly BarStaticItem mPageInfo = new BarStaticItem();
        private PrintingSystem mPrintingSystem;

        public PrintPreviewRibbonFormEx()
        {
            Text = "Print Preview";
            Size = new Size(900, 700);
            StartPosition = FormStartPosition.CenterParent;
            var ribbon = new RibbonControl();
            var page = new RibbonPage("Print Preview");
            var print = new RibbonPageGroup("Print");
            var zoom = new RibbonPageGroup("Zoom");
            var close = new RibbonPageGroup("Close");
            page.Groups.AddRange(new[] { print, zoom, close });
            ribbon.Pages.Add(page);
            BarButtonItem printItem = Button(print, "Print...", SystemIcons.Application.ToBitmap());
            BarButtonItem zoomIn = Button(zoom, "Zoom In", null);
            BarButtonItem zoomOut = Button(zoom, "Zoom Out", null);
            BarButtonItem closeItem = Button(close, "Close Print Preview", SystemIcons.Error.ToBitmap());
            printItem.ItemClick += delegate { Print(); };
            zoomIn.ItemClick += delegate { mPages.Zoom *= 1.25f; };
            zoomOut.ItemClick += delegate { mPages.Zoom /= 1.25f; };
            closeItem.ItemClick += delegate { Close(); };
            mStatusBar.ItemLinks.Add(mPageInfo);
            mStatusBar.Ribbon = ribbon;
            Controls.Add(mPages);
            Controls.Add(mStatusBar);
            Ribbon = ribbon;
            StatusBar = mStatusBar;
        }

        private static BarButtonItem Button(RibbonPageGroup group, string caption, Image largeGlyph)
        {
            var item = new BarButtonItem { Caption = caption, LargeGlyph = largeGlyph };
            group.ItemLinks.Add(item);
            return item;
        }

        /// <summary>The printing system whose document is previewed.</summary>
        public PrintingSystem PrintingSystem
        {
            get { return mPrintingSystem; }
            set
            {
                mPrintingSystem = value;
                mPages.SetDocument(value?.Document ?? new PrintedDocument(), PageGeometry.From(value?.PageSettings));
                mPageInfo.Caption = "Pages: " + mPages.PageCount;
            }
        }

        /// <summary>Shows the preview modally over owner, in the given look and feel (or the default one).</summary>
        public DialogResult ShowDialog(IWin32Window owner, UserLookAndFeel lookAndFeel)
        {
            if (lookAndFeel != null && !lookAndFeel.UseDefaultLookAndFeel)
            {
                LookAndFeel.UseDefaultLookAndFeel = false;
                LookAndFeel.Style = lookAndFeel.Style;
                if (lookAndFeel.Style == LookAndFeelStyle.Skin) LookAndFeel.SetSkinStyle(lookAndFeel.SkinName);
            }
            return owner != null ? ShowDialog(owner) : ShowDialog();
        }

        /// <summary>Prints the pages on the printer the user picks.</summary>
        private void Print()
        {
            using (var document = new PrintDocument())
            using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                try
                {
                    if (mPrintingSystem?.PageSettings != null) document.DefaultPageSettings = mPrintingSystem.PageSettings;
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    int next = 0;
                    document.PrintPage += (s, e) =>
                    {
                        // The page's hundredths of an inch as points scaled by 0.72: in the Display unit Mono's printer
                        // graphics places text laid out in a rectangle as if it were points, outside the cell clipping it.
                        e.Graphics.PageUnit = GraphicsUnit.Point;
                        e.Graphics.ScaleTransform(0.72f, 0.72f);
                        mPages.DrawPage(e.Graphics, next++);
                        e.HasMorePages = next < mPages.PageCount;
                    };
                    document.Print();
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
