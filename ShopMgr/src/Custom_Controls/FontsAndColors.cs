using System.Drawing;

namespace ShopMgr
{
    /// <summary>
    /// Shared fonts of the editors.
    /// </summary>
    public static class FontsAndColors
    {
        /// <summary>
        /// Underlined default font of the labels that act as links (New, Edit, Delete).
        /// </summary>
        public static readonly Font HotTextFont_Underlined = new Font(SystemFonts.DefaultFont, FontStyle.Underline);
    }
}
