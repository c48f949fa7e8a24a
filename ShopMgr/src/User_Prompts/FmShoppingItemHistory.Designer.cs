namespace ShopMgr.User_Prompts
{
    partial class FmShoppingItemHistory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.lblFind = new DevExpress.XtraEditors.LabelControl();
            this.txteFind = new DevExpress.XtraEditors.TextEdit();
            this.lstProducts = new DevExpress.XtraEditors.ListBoxControl();
            this.lblListsTrips = new DevExpress.XtraEditors.LabelControl();
            this.chklstListsTrips = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.sBtnView = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txteFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklstListsTrips)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFind
            // 
            this.lblFind.Location = new System.Drawing.Point(12, 15);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(20, 13);
            this.lblFind.TabIndex = 0;
            this.lblFind.Text = "Find";
            // 
            // txteFind
            // 
            this.txteFind.Location = new System.Drawing.Point(44, 12);
            this.txteFind.Name = "txteFind";
            this.txteFind.OldEditValue = null;
            this.txteFind.Size = new System.Drawing.Size(176, 20);
            this.txteFind.TabIndex = 1;
            this.txteFind.TextChanged += new System.EventHandler(this.txteFind_TextChanged);
            // 
            // lstProducts
            // 
            this.lstProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lstProducts.Location = new System.Drawing.Point(12, 38);
            this.lstProducts.Name = "lstProducts";
            this.lstProducts.Size = new System.Drawing.Size(208, 254);
            this.lstProducts.TabIndex = 2;
            this.lstProducts.SelectedIndexChanged += new System.EventHandler(this.lstProducts_SelectedIndexChanged);
            // 
            // lblListsTrips
            // 
            this.lblListsTrips.Location = new System.Drawing.Point(232, 15);
            this.lblListsTrips.Name = "lblListsTrips";
            this.lblListsTrips.Size = new System.Drawing.Size(240, 13);
            this.lblListsTrips.TabIndex = 3;
            this.lblListsTrips.Text = "Lists and trips it was on (check those to view):";
            // 
            // chklstListsTrips
            // 
            this.chklstListsTrips.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chklstListsTrips.Location = new System.Drawing.Point(232, 38);
            this.chklstListsTrips.Name = "chklstListsTrips";
            this.chklstListsTrips.Size = new System.Drawing.Size(300, 254);
            this.chklstListsTrips.TabIndex = 4;
            // 
            // sBtnView
            // 
            this.sBtnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnView.Location = new System.Drawing.Point(376, 302);
            this.sBtnView.Name = "sBtnView";
            this.sBtnView.Size = new System.Drawing.Size(75, 23);
            this.sBtnView.TabIndex = 5;
            this.sBtnView.Text = "View";
            this.sBtnView.Click += new System.EventHandler(this.sBtnView_Click);
            // 
            // sBtnClose
            // 
            this.sBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sBtnClose.Location = new System.Drawing.Point(457, 302);
            this.sBtnClose.Name = "sBtnClose";
            this.sBtnClose.Size = new System.Drawing.Size(75, 23);
            this.sBtnClose.TabIndex = 6;
            this.sBtnClose.Text = "Close";
            this.sBtnClose.Click += new System.EventHandler(this.sBtnClose_Click);
            // 
            // FmShoppingItemHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sBtnClose;
            this.ClientSize = new System.Drawing.Size(544, 337);
            this.Controls.Add(this.sBtnClose);
            this.Controls.Add(this.sBtnView);
            this.Controls.Add(this.chklstListsTrips);
            this.Controls.Add(this.lblListsTrips);
            this.Controls.Add(this.lstProducts);
            this.Controls.Add(this.txteFind);
            this.Controls.Add(this.lblFind);
            this.MinimumSize = new System.Drawing.Size(552, 364);
            this.Name = "FmShoppingItemHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shopping Item History";
            this.Load += new System.EventHandler(this.FmShoppingItemHistory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txteFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chklstListsTrips)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblFind;
        private DevExpress.XtraEditors.TextEdit txteFind;
        private DevExpress.XtraEditors.ListBoxControl lstProducts;
        private DevExpress.XtraEditors.LabelControl lblListsTrips;
        private DevExpress.XtraEditors.CheckedListBoxControl chklstListsTrips;
        private DevExpress.XtraEditors.SimpleButton sBtnView;
        private DevExpress.XtraEditors.SimpleButton sBtnClose;
    }
}
