/*
 * Adds a ribbon preview method to the printable component link, which CustomPrintingInterface
 * calls by its string name; it opens a PrintPreviewRibbonFormEx modally on ps.
 */
namespace ShopMgr.Printing
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Preview;
    using System.Reflection;
    using System.Windows.Forms;

    public class CustomPrintingLink : PrintableComponentLink
    {
        [Obfuscation(Exclude = true, ApplyToMembers = false)]
        public void ShowRibbonPreviewDialog(IWin32Window owner, UserLookAndFeel lookAndFeel)
        {
            // When ps is null, no dialog opens.
            if (ps != null)
            {
                var preview = new PrintPreviewRibbonFormEx();
                preview.PrintingSystem = ps;
                preview.ShowDialog(owner, lookAndFeel);
            }
        }
    }
}
