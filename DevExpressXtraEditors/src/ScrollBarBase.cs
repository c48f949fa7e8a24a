/*
 * Two abstract scroll bar bases fix the orientation of ScrollBarBase by overriding ScrollBarType
 * with a constant: Horizontal for one, Vertical for the other.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Drawing.Filters;
using DevExpress.XtraEditors.ScrollBar;
using DevExpress.Utils.Drawing.Animation;

namespace DevExpress.XtraEditors {
	public abstract class HScrollBarBase : ScrollBarBase {
		/// <summary>
		/// With no setter and a constant result, subclasses report Horizontal unless they override
		/// this property again.
		/// </summary>
		[
		Description("Gets the value indicating whether the scroll bar is horizontal or vertical.")
		]
		public override ScrollBarType ScrollBarType { get { return ScrollBarType.Horizontal; } }
	}
	public abstract class VScrollBarBase : ScrollBarBase {
		/// <summary>
		/// This is the vertical counterpart, so subclasses report Vertical unless they override it.
		/// </summary>
		[
		Description("Gets the value indicating whether the scroll bar is horizontal or vertical.")
		]
		public override ScrollBarType ScrollBarType { get { return ScrollBarType.Vertical; } }
	}
}
