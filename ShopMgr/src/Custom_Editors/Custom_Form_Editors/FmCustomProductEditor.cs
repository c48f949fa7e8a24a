using ShopMgr;
using DevExpress.XtraEditors.Controls;

namespace ShopMgr.Custom_Editors.Custom_Form_Editors
{
	public class FmCustomProductEditor : FmCustomEditorBase
	{
		private Custom_ProductEditor_Common mProductEditor;


		public bool Enable_AutomaticActionHandling
		{
			get
			{
				return mProductEditor.Enable_AutomaticActionHandling;
			}
			set
			{
				mProductEditor.Enable_AutomaticActionHandling = value;
			}
		}


		// The constructor of the 'FmCustomProductEditor' class:
		public FmCustomProductEditor()
		{
			// At design time the constructor returns before mProductEditor is set, so
			// Enable_AutomaticActionHandling is only usable at run time.
			if (Global.DesignTime) return;  // Leave the opertions until after Initialisation while at design time.

			this.Text = "Select " + Strings.ProductUIName + "(s)";
			UcCstmEdtControls.BindingSource = new ShopMgr.Custom_Binding_Source.Cbs_DxTextEditListBoxControl(
				Global.TableType.PRODUCT,
				UcCstmEdtControls.txteFilter,
				UcCstmEdtControls.lstFiltered);
			UcCstmEdtControls.BindingSource.Name = "FmCustomProductEditor_BindingSource";
			UcCstmEdtControls.BindingSource.Sort = "-1 ASC"; // So we can search for the newest added products first via the index. 

			// Created after the binding source, its name and sort are assigned, so it gets the
			// controls with them already in place.
			mProductEditor = new Custom_ProductEditor_Common(UcCstmEdtControls);
		}





	}
}
