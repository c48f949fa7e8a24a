/*
 * Shows a dialog listing List rows whose ListTypeID is 2 and hands back the ListID the user picks.
 * The caller sets FilterIDs and OnlyShowCompleted before showing the form. Load turns them into a
 * BindingSource filter, sorts by name and fills the List table, and the list box shows ListName
 * through that binding source. Done, Cancel and double-click set DialogResult and close.
 * FormClosing then copies the chosen row's ListID into SelectedListID on OK, or blocks the close
 * when nothing is selected, so the caller reads SelectedListID after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ShopMgr.User_Prompts
{
    public class FmOpenTrip : ShopMgrBaseClassXtraForm
    {
        private System.ComponentModel.IContainer components;
        private ShopMgr.Custom_Binding_Source.ListBoxOutputControl lstOpenTrip;
        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private System.Windows.Forms.BindingSource bindingSource1;
        private LifeMgrDataSet lifeMgrDataSet;
        private ShopMgr.LifeMgrDataSetTableAdapters.ListTableAdapter listTableAdapter;


        /// <summary>
        /// The components container owns bindingSource1, so it is disposed here; it is disposed
        /// only when disposing is true and only if InitializeComponent created it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstOpenTrip = new ShopMgr.Custom_Binding_Source.ListBoxOutputControl();
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lifeMgrDataSet = new ShopMgr.LifeMgrDataSet();
            this.listTableAdapter = new ShopMgr.LifeMgrDataSetTableAdapters.ListTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.lstOpenTrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lifeMgrDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // lstOpenTrip
            // 
            this.lstOpenTrip.AllowMouseWheelScroll = true;
            this.lstOpenTrip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOpenTrip.DataSource = this.bindingSource1;
            this.lstOpenTrip.DisplayMember = "ListName";
            this.lstOpenTrip.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstOpenTrip.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.lstOpenTrip.Location = new System.Drawing.Point(12, 12);
            this.lstOpenTrip.Name = "lstOpenTrip";
            this.lstOpenTrip.Size = new System.Drawing.Size(268, 129);
            this.lstOpenTrip.TabIndex = 0;
            this.lstOpenTrip.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstOpenTrip_MouseDoubleClick);
            // 
            // sBtnDone
            // 
            this.sBtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnDone.Location = new System.Drawing.Point(124, 147);
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 1;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.Location = new System.Drawing.Point(205, 147);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 2;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "List";
            this.bindingSource1.DataSource = this.lifeMgrDataSet;
            // 
            // lifeMgrDataSet
            // 
            this.lifeMgrDataSet.DataSetName = "LifeMgrDataSet";
            this.lifeMgrDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // listTableAdapter
            // 
            this.listTableAdapter.ClearBeforeFill = true;
            // 
            // FmOpenTrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 182);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.Controls.Add(this.lstOpenTrip);
            this.MinimumSize = new System.Drawing.Size(300, 209);
            this.Name = "FmOpenTrip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Trip to Open";
            this.Load += new System.EventHandler(this.FmOpenTrip_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmOpenTrip_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.lstOpenTrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lifeMgrDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Backing field for FilterIDs; the form keeps the caller's list reference and only reads
        /// it in Load.
        /// </summary>
        private List<Int32> mFilterIDs;
        private bool mOnlyShowCompleted;

        /// <summary>
        /// Read only in Load; completed trips are the rows whose Deleted column is true.
        /// </summary>
        public bool OnlyShowCompleted
        {
            get
            {
                return this.mOnlyShowCompleted;
            }
            set
            {
                this.mOnlyShowCompleted = value;
            }
        }

        /// <summary>
        /// Stays -1 unless the dialog is confirmed with a trip selected.
        /// </summary>
        private int mSelectedListID = -1;

        /// <summary>
        /// Written by FormClosing only on a confirmed close with a selected row; otherwise it keeps
        /// -1 or whatever the caller set.
        /// </summary>
        public int SelectedListID
        {
            get
            {
                return mSelectedListID;
            }
            set
            {
                mSelectedListID = value;
            }
        }

        /// <summary>
        /// Read only in Load, so this must be set before the form is shown; null or empty excludes
        /// nothing.
        /// </summary>
        public List<Int32> FilterIDs
        {
            get
            {
                return this.mFilterIDs;
            }
            set
            {
                this.mFilterIDs = value;
            }
        } 


        /// <summary>
        /// The adapter is not filled here; the data loads only in Load.
        /// </summary>
        public FmOpenTrip()
        {
            InitializeComponent();
        }

        private void FmOpenTrip_Load(object sender, EventArgs e)
        {
            // Example: with OnlyShowCompleted set and FilterIDs {4, 7} the filter is "(ListTypeID
            // = 2) AND (Deleted = True) AND NOT(ListID = 4) AND NOT(ListID = 7)".
            String lBindingSourceFilter = "(ListTypeID = " + 2.ToString() + ")";
            if (this.mOnlyShowCompleted)
            {
                lBindingSourceFilter += " AND (Deleted = True)";
            }
            // A null list adds no clauses, and each ID adds one NOT clause, so duplicates just
            // repeat a clause.
            if (this.mFilterIDs != null)
            {
                foreach (Int32 lID in this.mFilterIDs)
                {
                    lBindingSourceFilter += " AND NOT(ListID = " + lID.ToString() + ")";
                }
            }
            this.bindingSource1.Filter = lBindingSourceFilter;
            // Set here, not in InitializeComponent: Mono's BindingSource refuses a sort until EndInit has bound the list.
            this.bindingSource1.Sort = "ListName ASC";

            // Filling happens after the filter and sort are set, so the list box only ever shows
            // matching rows in name order; ClearBeforeFill empties the table first.
            this.listTableAdapter.Fill(this.lifeMgrDataSet.List);
        }

        private void sBtnDone_Click(object sender, EventArgs e)
        {
            // Closing with OK goes through FormClosing, which can still cancel the close if no row
            // is selected.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void sBtnCancel_Click(object sender, EventArgs e)
        {
            // FormClosing only checks OK results, so Cancel always closes and leaves
            // SelectedListID untouched.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void lstOpenTrip_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with nothing selected is ignored rather than raising the warning.
            if (this.lstOpenTrip.SelectedIndex != -1)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Confirming with no selection shows a warning and cancels the close, so the dialog stays
        /// open.
        /// </summary>
        private void FmOpenTrip_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception is logged and not rethrown, and the close then goes ahead.
            try
            {
                // Only an OK close is checked, so any other result closes without reading the
                // selection.
                if (DialogResult == DialogResult.OK)
                {
                    if (this.lstOpenTrip.SelectedIndex != -1)
                    {
                        // No ValueMember is set, so SelectedValue is the bound DataRowView itself.
                        LifeMgrDataSet.ListRow lRow = (this.lstOpenTrip.SelectedValue as DataRowView).Row as LifeMgrDataSet.ListRow;
                        this.mSelectedListID = lRow.ListID;

                    }
                    else
                    {
                        XtraMessageBox.Show("Must select a list!");
                        // Cancelling the close keeps the dialog open so the user can pick a row or
                        // press Cancel.
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception lException)
            {
                Log.LogException(lException);
            }
        }

    }
}
