namespace ShopMgr
{
    partial class FmEditProduct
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
            this.sBtnDone = new DevExpress.XtraEditors.SimpleButton();
            this.sBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ucPrdInfNewProduct = new ShopMgr.User_Controls.UcProductInfo();
            this.SuspendLayout();
            // 
            // sBtnDone
            // 
            this.sBtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnDone.Appearance.BackColor = System.Drawing.Color.Lime;
            this.sBtnDone.Appearance.BackColor2 = System.Drawing.Color.Lime;
            this.sBtnDone.Appearance.Options.UseBackColor = true;
            this.sBtnDone.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.sBtnDone.Location = new System.Drawing.Point(730, 257);
            this.sBtnDone.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.sBtnDone.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sBtnDone.Name = "sBtnDone";
            this.sBtnDone.Size = new System.Drawing.Size(75, 23);
            this.sBtnDone.TabIndex = 2;
            this.sBtnDone.Text = "Done";
            this.sBtnDone.Click += new System.EventHandler(this.sBtnDone_Click);
            // 
            // sBtnCancel
            // 
            this.sBtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sBtnCancel.Location = new System.Drawing.Point(811, 257);
            this.sBtnCancel.Name = "sBtnCancel";
            this.sBtnCancel.Size = new System.Drawing.Size(75, 23);
            this.sBtnCancel.TabIndex = 3;
            this.sBtnCancel.Text = "Cancel";
            this.sBtnCancel.Click += new System.EventHandler(this.sBtnCancel_Click);
            // 
            // ucPrdInfNewProduct
            // 
            this.ucPrdInfNewProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPrdInfNewProduct.ChangesMade = false;
            this.ucPrdInfNewProduct.CustomTreeList = null;
            this.ucPrdInfNewProduct.EnableProduct_Department = true;
            this.ucPrdInfNewProduct.ShowProductNotes = true;
            this.ucPrdInfNewProduct.Location = new System.Drawing.Point(12, 12);
            this.ucPrdInfNewProduct.Name = "ucPrdInfNewProduct";
            this.ucPrdInfNewProduct.Size = new System.Drawing.Size(874, 237);
            this.ucPrdInfNewProduct.TabIndex = 0;
            this.ucPrdInfNewProduct.UseSimple_DeptPopup = false;
            // 
            // FmEditProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 292);
            this.Controls.Add(this.ucPrdInfNewProduct);
            this.Controls.Add(this.sBtnCancel);
            this.Controls.Add(this.sBtnDone);
            this.MinimumSize = new System.Drawing.Size(906, 319);
            this.Name = "FmNewProductType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create New Product Type";
            this.Load += new System.EventHandler(this.FmNewProduct_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmNewProduct_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sBtnDone;
        private DevExpress.XtraEditors.SimpleButton sBtnCancel;
        private ShopMgr.User_Controls.UcProductInfo ucPrdInfNewProduct;
    }
}
