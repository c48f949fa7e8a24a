/*
 * Shows a print preview for a printable through a CustomPrintingLink rather than the helper's own
 * link. ShowPreviewDialog picks a method name from the ribbon flag,
 * InvokePrintableLinkMemberCustom builds the link and calls that method by name through
 * IAccessible, and CreateLinkCustom configures the link from the helper's settings and builds its
 * document. Any failure is logged and yields null, so no preview appears.
 */
namespace ShopMgr.Printing
{
    using System;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraPrinting;

    public class CustomPrintingInterface : DynamicPrintHelper
    {
        private CustomPrintingLink mCustomPrintingLink;

        public void ShowPreviewDialog(System.Windows.Forms.IWin32Window owner, IPrintable printable, UserLookAndFeel lookAndFeel, bool showRibbonPreview)
        {
            // The name must match a method on CustomPrintingLink, and the argument order owner,
            // lookAndFeel must match its parameters.
            InvokePrintableLinkMemberCustom(showRibbonPreview ? "ShowRibbonPreviewDialog" : "ShowPreviewDialog", printable, new object[] { owner, lookAndFeel });
        }

        protected void InvokePrintableLinkMemberCustom(string memberName, DevExpress.XtraPrinting.IPrintable printable, object[] args)
        {
            var clonedPrintable = CreateLinkCustom(printable);
            if (clonedPrintable != null) ((IAccessible)clonedPrintable).InvokeMethod(memberName, args);
        }

        protected ILink CreateLinkCustom(DevExpress.XtraPrinting.IPrintable printable)
        {
            try
            {
                // When printing is unavailable the caller gets null and silently skips the invoke.
                if (!IsPrintingAvailable) return null;

                // Each call replaces the stored link with a new one.
                mCustomPrintingLink = new CustomPrintingLink();

                ILink link = mCustomPrintingLink;
                if (link == null) return null;

                ApplyPageSettings(link);

                var accessible = (IAccessible)link;
                accessible.SetProperty("VerticalContentSplitting", VerticalContentSplitting);
                accessible.SetProperty("PrintingSystem", PrintingSystem);
                accessible.SetProperty("Component", printable);

                // The document is built here, before the preview method is invoked on the returned
                // link.
                link.CreateDocument();

                return link;
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                return null;
            }
        }
    }
}
