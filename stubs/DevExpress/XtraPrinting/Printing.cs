// Stands in for DevExpress (DevExpress.XtraPrinting): links that turn a printable component (the TreeList) into a
// document, the printing system that holds and exports it, page settings, and the print helpers. The document is
// the tree's printed rows (their bricks) laid out on pages; see Export.cs and Preview.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraPrinting
{
    public enum VerticalContentSplitting { Exact, Smart }
    public enum RtfExportMode { SingleFile, SingleFilePageByPage }

    public interface ILink
    {
        void CreateDocument();
    }

    /// <summary>Calls a link's members by name.</summary>
    public interface IAccessible
    {
        object InvokeMethod(string name, object[] args);
        void SetProperty(string name, object value);
    }

    public class ExportOptionsBase { }

    public class RtfExportOptions : ExportOptionsBase
    {
        public bool ExportWatermarks { get; set; } = true;
        public RtfExportMode ExportMode { get; set; }
    }

    public class TextExportOptions : ExportOptionsBase
    {
        public TextExportOptions() { }
        public TextExportOptions(string separator) { Separator = separator; }
        /// <summary>Text between the columns of a row.</summary>
        public string Separator { get; set; } = "\t";
    }

    public static class GraphicsUnitConverter
    {
        private static float UnitsPerInch(GraphicsUnit unit)
        {
            switch (unit)
            {
                case GraphicsUnit.Inch: return 1f;
                case GraphicsUnit.Point: return 72f;
                case GraphicsUnit.Document: return 300f;
                case GraphicsUnit.Millimeter: return 25.4f;
                case GraphicsUnit.Display: return 100f;
                default: return 96f; // Pixel, World
            }
        }

        /// <summary>Converts a length between units (96 pixels to the inch).</summary>
        public static float Convert(float value, GraphicsUnit fromUnit, GraphicsUnit toUnit)
        {
            return value * UnitsPerInch(toUnit) / UnitsPerInch(fromUnit);
        }
    }

    /// <summary>Page settings that links made from now on print with.</summary>
    public static class PrintHelper
    {
        internal static PageSettings PageSettings { get; private set; }
        public static void SetPageSettings(PageSettings pageSettings) { PageSettings = pageSettings; }
    }

    /// <summary>Paper and margins in hundredths of an inch.</summary>
    internal struct PageGeometry
    {
        public Size Paper;
        public Margins Margins;

        internal static PageGeometry From(PageSettings settings)
        {
            var g = new PageGeometry { Paper = new Size(850, 1100), Margins = new Margins(50, 50, 50, 50) };
            if (settings == null) return g;
            try
            {
                // Reading a page setting asks the printer; without one the defaults stay.
                Size paper = new Size(settings.PaperSize.Width, settings.PaperSize.Height);
                if (settings.Landscape) paper = new Size(paper.Height, paper.Width);
                if (paper.Width > 0 && paper.Height > 0) g.Paper = paper;
                g.Margins = settings.Margins;
            }
            catch (InvalidPrinterException) { }
            return g;
        }
    }

    public class ComponentPrinterBase
    {
        protected ComponentPrinterBase() { }
    }

    /// <summary>Prints components through links made for them, with the page settings and printing system it holds.</summary>
    public class DynamicPrintHelper : ComponentPrinterBase
    {
        private PrintingSystem mPrintingSystem;
        public DynamicPrintHelper() { }

        /// <summary>True: this library holds the printing system and its preview.</summary>
        public bool IsPrintingAvailable { get { return typeof(PrintingSystem).Assembly == typeof(DynamicPrintHelper).Assembly; } }
        public PrintingSystem PrintingSystem { get { return mPrintingSystem ?? (mPrintingSystem = new PrintingSystem()); } }
        public VerticalContentSplitting VerticalContentSplitting { get; set; }

        /// <summary>Gives the link the page settings set through PrintHelper.SetPageSettings.</summary>
        public void ApplyPageSettings(ILink link)
        {
            if (link is LinkBase lb && PrintHelper.PageSettings != null) lb.PageSettings = PrintHelper.PageSettings;
        }
    }

    /// <summary>Holds a created document and writes it to files.</summary>
    public class PrintingSystem : Component
    {
        public PrintingSystem() { }
        internal PrintedDocument Document { get; set; }
        internal PageSettings PageSettings { get; set; }
        private PrintedDocument Doc { get { return Document ?? new PrintedDocument(); } }

        public void ExportToPdf(string filePath) { DocumentExport.WritePdf(Doc, filePath); }
        public void ExportToImage(string filePath) { DocumentExport.WriteImage(Doc, filePath); }
        public void ExportToRtf(string filePath) { ExportToRtf(filePath, new RtfExportOptions()); }
        public void ExportToRtf(string filePath, RtfExportOptions options) { DocumentExport.WriteRtf(Doc, filePath); }
        public void ExportToHtml(string filePath) { DocumentExport.WriteHtml(Doc, filePath); }
        public void ExportToMht(string filePath) { DocumentExport.WriteMht(Doc, filePath); }
        public void ExportToXls(string filePath) { DocumentExport.WriteXls(Doc, filePath); }
        public void ExportToCsv(string filePath) { DocumentExport.WriteText(Doc, filePath, ",", true); }
        public void ExportToText(string filePath) { ExportToText(filePath, new TextExportOptions()); }
        public void ExportToText(string filePath, TextExportOptions options) { DocumentExport.WriteText(Doc, filePath, options?.Separator ?? "\t", false); }
    }

    public class LinkBase : Component, ILink, IAccessible
    {
        /// <summary>The printing system the document is created in.</summary>
        protected PrintingSystem ps;

        public LinkBase() { }
        public LinkBase(PrintingSystem printingSystem) { ps = printingSystem; }

        public PrintingSystem PrintingSystem { get { return ps; } set { ps = value; } }
        public VerticalContentSplitting VerticalContentSplitting { get; set; }
        internal PageSettings PageSettings { get; set; } = PrintHelper.PageSettings;

        internal virtual PrintedDocument BuildDocument() { return new PrintedDocument(); }

        /// <summary>Builds the document into the printing system (made now when the link has none).</summary>
        public void CreateDocument()
        {
            if (ps == null) ps = new PrintingSystem();
            ps.PageSettings = PageSettings;
            ps.Document = BuildDocument();
        }

        public void ShowPreviewDialog() { ShowPreviewDialog(null, null); }
        public void ShowPreviewDialog(IWin32Window owner) { ShowPreviewDialog(owner, null); }

        /// <summary>Shows the document (created first when there is none) in the preview window.</summary>
        public void ShowPreviewDialog(IWin32Window owner, UserLookAndFeel lookAndFeel)
        {
            if (ps?.Document == null) CreateDocument();
            using (var preview = new PrintPreviewRibbonFormEx { PrintingSystem = ps })
                preview.ShowDialog(owner, lookAndFeel);
        }

        object IAccessible.InvokeMethod(string name, object[] args)
        {
            return GetType().InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, this, args);
        }

        void IAccessible.SetProperty(string name, object value)
        {
            PropertyInfo p = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (p == null) throw new MissingMemberException(GetType().FullName, name);
            p.SetValue(this, value, null);
        }
    }

    public class Link : LinkBase
    {
        public Link() { }
        public Link(PrintingSystem printingSystem) : base(printingSystem) { }
    }

    public class PrintableComponentLinkBase : Link
    {
        public PrintableComponentLinkBase() { }
        public PrintableComponentLinkBase(PrintingSystem printingSystem) : base(printingSystem) { }
        public IPrintable Component { get; set; }
        internal override PrintedDocument BuildDocument() { return PrintedDocument.From(Component); }
    }

    public class PrintableComponentLink : PrintableComponentLinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem printingSystem) : base(printingSystem) { }
        public PrintableComponentLink(IContainer container) { container?.Add(this); }
    }

    /// <summary>A printed table: column captions and widths, then the rows (indent level, cell bricks and texts,
    /// an optional preview line).</summary>
    internal sealed class PrintedDocument
    {
        internal sealed class Row
        {
            public int Level;
            public readonly List<VisualBrick> Cells = new List<VisualBrick>();
            public readonly List<string> Texts = new List<string>();
            public VisualBrick Preview;
        }

        internal readonly List<string> Captions = new List<string>();
        internal readonly List<int> Widths = new List<int>();
        internal readonly List<Row> Rows = new List<Row>();
        internal int LevelIndent = 18;
        internal Font Font = Control.DefaultFont;

        internal static PrintedDocument From(IPrintable component)
        {
            var doc = new PrintedDocument();
            if (!(component is TreeList tree)) return doc;
            doc.LevelIndent = tree.TreeLevelWidth;
            doc.Font = tree.Font;
            List<TreeList.PrintRow> rows = tree.CreatePrintRows();
            foreach (TreeListColumn c in tree.VisibleColumns) { doc.Captions.Add(c.Caption); doc.Widths.Add(c.Width); }
            foreach (TreeList.PrintRow pr in rows)
            {
                var row = new Row { Level = pr.Level, Preview = pr.Preview };
                foreach (KeyValuePair<TreeListColumn, VisualBrick> cell in pr.Cells)
                {
                    row.Cells.Add(cell.Value);
                    row.Texts.Add(cell.Value is ImageBrick ? CheckText(pr.Node.GetValue(cell.Key)) : cell.Value.Text ?? string.Empty);
                }
                doc.Rows.Add(row);
            }
            return doc;
        }

        /// <summary>The text form of a check cell (its picture has none).</summary>
        private static string CheckText(object value)
        {
            bool on = value is bool b ? b : value is CheckState cs ? cs == CheckState.Checked
                : value != null && (value.ToString() == "1" || string.Equals(value.ToString(), "True", StringComparison.OrdinalIgnoreCase) || value.ToString() == "Checked");
            return on ? "[x]" : "[ ]";
        }
    }
}
