using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.DB;

namespace ShopMgr
{
    public class FmNewShoppingTrip : ShopMgrBaseClassXtraForm
    {
        string mShoppingTripName = string.Empty;
        string mShoppingTripNotes = string.Empty;
        int mEditTripID = -1;
        public int EditTripID
        {
            get { return mEditTripID; }
            set { mEditTripID = value; }
        }

        public bool EditMode { get; set; }
        public string ShoppingTripName
        {
            get { return mShoppingTripName; }
            set { mShoppingTripName = value; }
        }

        public string ShoppingTripNotes
        {
            get { return mShoppingTripNotes; }
            set { mShoppingTripNotes = value; }
        }

        public FmNewShoppingTrip()
        {
            InitializeComponent();

            if( !Global.DesignTime )
            {
                ShoppingTripName = GlobalDBaccess.gShoppingTripTable.Get_Unique_NewName();
            }
        }

        private void FmNewShoppingTrip_Load( object sender, System.EventArgs e )
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'FmNewShoppingTrip_Load'" );
            txteName.Text = ShoppingTripName;
            memeNotes.Text = ShoppingTripNotes;
        }

        private void sBtnDone_Click( object sender, System.EventArgs e )
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'sBtnDone_Click'" );
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void sBtnCancel_Click( object sender, System.EventArgs e )
        {
            Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'sBtnCancel_Click'" );
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FmNewShoppingTrip_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            try
            {
                Log.HistoryBufferForErrorLog( "GUI Thread beginning method 'FmNewShoppingTrip_FormClosing'" );
                if( DialogResult == DialogResult.OK )
                {
                    //Check if the trip name is unique
                    if( !Utilities.Check_TripName_IsUnique( txteName.Text, mEditTripID ) )
                    {
                        txteName.Focus();
                        txteName.SelectAll();
                        e.Cancel = true;
                        return;
                    }

                    ShoppingTripName = txteName.Text;
                    ShoppingTripNotes = memeNotes.Text;
                }
            }
            catch( System.Exception ex )
            {
                Log.LogException( ex );
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txteName = new DevExpress.XtraEditors.TextEdit();
            this.memeNotes = new DevExpress.XtraEditors.MemoEdit();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            ( (System.ComponentModel.ISupportInitialize)( this.txteName.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.memeNotes.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // sBtnDone
            // 
            this.sBtnDone.Location = new System.Drawing.Point( 175, 169 );
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size( 75, 23 );
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler( this.sBtnDone_Click );
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnCancel.Location = new System.Drawing.Point( 256, 169 );
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler( this.sBtnCancel_Click );
            // 
            // txteName
            // 
            this.txteName.Location = new System.Drawing.Point( 12, 22 );
            this.txteName.Name = "txteName";
            this.txteName.OldEditValue = null;
            this.txteName.Size = new System.Drawing.Size( 183, 20 );
            this.txteName.TabIndex = 0;
            // 
            // memeNotes
            // 
            this.memeNotes.Location = new System.Drawing.Point( 12, 67 );
            this.memeNotes.Name = "memeNotes";
            this.memeNotes.OldEditValue = null;
            this.memeNotes.Size = new System.Drawing.Size( 319, 96 );
            this.memeNotes.TabIndex = 1;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point( 12, 48 );
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size( 28, 13 );
            this.lblNotes.TabIndex = 4;
            this.lblNotes.Text = "Notes";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point( 12, 3 );
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size( 27, 13 );
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            // 
            // FmNewShoppingTrip
            // 
            this.AcceptButton = this.sBtnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnCancel;
            this.ClientSize = new System.Drawing.Size( 341, 203 );
            this.Controls.Add( this.lblName );
            this.Controls.Add( this.lblNotes );
            this.Controls.Add( this.memeNotes );
            this.Controls.Add( this.txteName );
            this.Controls.Add( this.sBtnCancel );
            this.Controls.Add( this.sBtnDone );
            this.Name = "FmNewShoppingTrip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Shopping Trip";
            this.Load += new System.EventHandler( this.FmNewShoppingTrip_Load );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FmNewShoppingTrip_FormClosing );
            ( (System.ComponentModel.ISupportInitialize)( this.txteName.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.memeNotes.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private TextEdit txteName;
        private MemoEdit memeNotes;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.LabelControl lblName;
    }
}
