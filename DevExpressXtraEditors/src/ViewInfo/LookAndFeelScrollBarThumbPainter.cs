/*
 * Picks a scroll bar thumb painter for the active look-and-feel style and creates a new painter on
 * every call.
 */
using DevExpress.Utils;
using DevExpress.Utils.WXPaint;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors.ViewInfo {
	public class LookAndFeelScrollBarThumbPainter {
		public static ScrollBarThumbPainterBase GetPainter(UserLookAndFeel lookAndFeel) {
			switch(lookAndFeel.ActiveStyle) {
				case ActiveLookAndFeelStyle.Style3D:
					return new Style3DScrollBarThumbPainter();
				case ActiveLookAndFeelStyle.UltraFlat:
					return new UltraFlatScrollBarThumbPainter();
				case ActiveLookAndFeelStyle.Office2003:
					// Office2003 uses the XP painter only while themes are enabled, and the flat
					// one otherwise.
					if(WXPPainter.Default.ThemesEnabled) return new XPScrollBarThumbPainter();
					return new FlatScrollBarThumbPainter();
				case ActiveLookAndFeelStyle.WindowsXP:
					return new XPScrollBarThumbPainter();
				// Any style not listed above also gets the flat painter.
				default:
					return new FlatScrollBarThumbPainter();
			}
		}
	}
}
