using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ShopMgr.User_Prompts
{
    public class FmSellerNodeChange : ShopMgrBaseClassXtraForm
    {
        const string mLabelText = "Move items from all departments below to Seller '";
        string mNewSeller;
        CheckedListBoxItem[] mDepartmentCheckedList;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnMoveItems;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblMoveItems;

        public string NewSeller
        {
            get { return mNewSeller; }
            set { mNewSeller = value; }
        }

        public CheckedListBoxItem[] DepartmentCheckedList
        {
            get { return mDepartmentCheckedList; }
            set { mDepartmentCheckedList = value; }
        }

        public FmSellerNodeChange()
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'FmSellerNodeChange'" );
            InitializeComponent();
        }

        private void FmSellerNodeChange_Load(object sender, System.EventArgs e)
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'FmSellerNodeChange_Load'" );
            lstDeptMove.Items.BeginUpdate();
            lstDeptMove.Items.AddRange( mDepartmentCheckedList );
            lstDeptMove.Items.EndUpdate();
            lblMoveItems.Text = mLabelText + mNewSeller + "'?";

            //Resize the form and the departments listbox for the number of departments
            int listBoxHeightDif = ( lstDeptMove.ItemHeight * lstDeptMove.ItemCount ) - lstDeptMove.Height;
            this.Height = this.Height + listBoxHeightDif + 20;
        }

        private void btnMoveItems_Click( object sender, System.EventArgs e )
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'btnMoveItems_Click'" );
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click( object sender, System.EventArgs e )
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'btnCancel_Click'" );
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMoveItems = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblMoveItems = new DevExpress.XtraEditors.LabelControl();
            this.lstDeptMove = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstDeptMove)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMoveItems
            // 
            this.btnMoveItems.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
            this.btnMoveItems.Location = new System.Drawing.Point( 149, 102 );
            this.btnMoveItems.Name = "btnMoveItems";
            this.btnMoveItems.Size = new System.Drawing.Size( 75, 23 );
            this.btnMoveItems.TabIndex = 0;
            this.btnMoveItems.Text = "Move Items";
            this.btnMoveItems.Click += new System.EventHandler( this.btnMoveItems_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) ) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 240, 102 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // lblMoveItems
            // 
            this.lblMoveItems.Location = new System.Drawing.Point( 12, 12 );
            this.lblMoveItems.Name = "lblMoveItems";
            this.lblMoveItems.Size = new System.Drawing.Size( 38, 13 );
            this.lblMoveItems.TabIndex = 2;
            this.lblMoveItems.Text = "No Text";
            // 
            // lstDeptMove
            // 
            this.lstDeptMove.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right) ) );
            this.lstDeptMove.CheckOnClick = true;
            this.lstDeptMove.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstDeptMove.ItemHeight = 15;
            this.lstDeptMove.Location = new System.Drawing.Point( 12, 45 );
            this.lstDeptMove.MinimumSize = new System.Drawing.Size( 303, 49 );
            this.lstDeptMove.Name = "lstDeptMove";
            this.lstDeptMove.Size = new System.Drawing.Size( 303, 51 );
            this.lstDeptMove.TabIndex = 3;
            // 
            // FmSellerNodeChange
            // 
            this.AcceptButton = this.btnMoveItems;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 327, 137 );
            this.Controls.Add( this.lstDeptMove );
            this.Controls.Add( this.lblMoveItems );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnMoveItems );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 335, 145 );
            this.Name = "FmSellerNodeChange";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm Seller Change";
            this.Load += new System.EventHandler( this.FmSellerNodeChange_Load );
            ((System.ComponentModel.ISupportInitialize)(this.lstDeptMove)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckedListBoxControl lstDeptMove;
    }
}
