/*
 * Hosts a UcCustomBaseEditor and passes BindingSource and DBinterface straight through to it, so
 * the form keeps no state of its own. Derived forms must assign both before Load runs. Outside
 * design time, the Load handler widens the form to fit the list's longest item, clears the
 * editor's edited/deleted IDs, and runs a database synchronization. It then applies any one-time
 * initial filter text and refreshes the button states. The same widening runs again each time the
 * binding source raises ItemsAddedToList.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors;

using ShopMgr.Custom_Binding_Source;
using ShopMgr.Custom_Controls;

namespace ShopMgr.Custom_Editors.Custom_Form_Editors
{
	/// <summary>
	/// This provides to the developer access to the UcCustomBaseEditor properties and methods.
    /// To set any properties or BindingSource/DBinterface 
    /// code must be added to the FmCustomEditor_Load to setup the user control.
    /// </summary>
	public class FmCustomEditorBase : ShopMgrBaseClassXtraForm
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.Container components = null;
        protected Custom_Controls.UcCustomBaseEditor UcCstmEdtControls;

        [Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        protected CbsBase BindingSource
        {
            set
            {
                // Returning when the source is unchanged keeps the ItemsAddedToList handler from
                // being attached twice to the same source.
                if( UcCstmEdtControls.BindingSource == value ) return;
                UcCstmEdtControls.BindingSource = value;
                if( UcCstmEdtControls.BindingSource != null ) UcCstmEdtControls.BindingSource.ItemsAddedToList +=
                    new EventHandler( BindingSource_ItemsAddedToList );
            }
            get { return UcCstmEdtControls.BindingSource; }
        }

        protected Cbs_DBinterfaceBase DBinterface
        {
            set { UcCstmEdtControls.DBinterface = value; }
            get { return UcCstmEdtControls.DBinterface; }
        }

        public FmCustomEditorBase()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        protected virtual void FmCustomEditor_Load(object sender, EventArgs e)
        {
            if( !Global.DesignTime )
            {
                // Called directly so the width check also covers items that were already in the
                // list before any ItemsAddedToList event.
                BindingSource_ItemsAddedToList( this, EventArgs.Empty );
                UcCstmEdtControls.ItemsEditedOrDeletedIDs.Clear();
                // DBinterface must already be assigned by the derived form, or this dereference
                // throws.
                UcCstmEdtControls.DBinterface.Perform_DBsynchronization();
                Check_CustomInitialText();
                UcCstmEdtControls.Process_EnableDisable_Buttons();
            }
        }

        private void BindingSource_ItemsAddedToList( object sender, EventArgs e )
        {
            int maxWidth = ListUtilities.GetListMaxWidth( this.Handle, UcCstmEdtControls.lstFiltered );
            // The form only ever grows here. For example, a list 200 wide whose widest item
            // measures 260 makes the form 260 - 200 + 10 = 70 pixels wider.
            if( maxWidth > UcCstmEdtControls.lstFiltered.Width ) this.Width += ( maxWidth - UcCstmEdtControls.lstFiltered.Width + 10 );
        }

        protected virtual void Check_CustomInitialText()
        {
            try
            {
                // The flag stays false while the filter text is set from code and is switched back
                // on before the selection logic below.
                UcCstmEdtControls.AllowTextChangedFire = false;
                if( UcCstmEdtControls.CustomInitialFilterText != string.Empty )
                {
                    UcCstmEdtControls.txteFilter.Text = UcCstmEdtControls.CustomInitialFilterText;
                    // Clearing the value means the initial text is applied once and not again on a
                    // later load.
                    UcCstmEdtControls.CustomInitialFilterText = string.Empty;
                }
                UcCstmEdtControls.AllowTextChangedFire = true;

                // An empty filter selects the first item, text with no exact match clears the
                // selection, and an exact match selects that item.
                if( UcCstmEdtControls.txteFilter.Text == string.Empty ) UcCstmEdtControls.lstFiltered.SelectedIndex = 0;
                else if( UcCstmEdtControls.lstFiltered.FindStringExact( UcCstmEdtControls.txteFilter.Text ) == -1 )
                    UcCstmEdtControls.lstFiltered.SelectedIndex = -1;
                else UcCstmEdtControls.lstFiltered.SelectedItem = UcCstmEdtControls.txteFilter.Text;

                UcCstmEdtControls.txteFilter.Focus();
                // Focus comes first and the text is then selected, so the user's first keystroke
                // replaces the prefilled filter.
                UcCstmEdtControls.txteFilter.SelectAll();
            }
            catch( Exception e )
            {
                Log.LogException( e );
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.UcCstmEdtControls = new ShopMgr.Custom_Controls.UcCustomBaseEditor();
            this.SuspendLayout();
            // 
            // UcCstmEdtControls
            // 
            this.UcCstmEdtControls.Anchor = ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) );
            this.UcCstmEdtControls.Location = new System.Drawing.Point( 5, 5 );
            this.UcCstmEdtControls.Name = "UcCstmEdtControls";
            this.UcCstmEdtControls.Size = new System.Drawing.Size( 283, 240 );
            this.UcCstmEdtControls.TabIndex = 0;
            // 
            // FmCustomEditorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 290, 257 );
            this.Controls.Add( this.UcCstmEdtControls );
            this.MinimumSize = new System.Drawing.Size( 298, 284 );
            this.Name = "FmCustomEditorBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FmCustomEditor";
            this.Load += new System.EventHandler( this.FmCustomEditor_Load );
            this.ResumeLayout( false );
        }
	}
}
