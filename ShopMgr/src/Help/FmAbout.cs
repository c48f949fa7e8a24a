using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LifeMgrUtils;

namespace ShopMgr.Help
{
  /// <summary>
  /// Credits Form
  /// </summary>
  public sealed class FmAbout : DevExpress.XtraEditors.XtraForm
  {
    #region Private Members

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblCopyright;
    private DevExpress.XtraEditors.LabelControl lblVersion;
    private DevExpress.XtraEditors.SimpleButton sBtnOK;
    private DevExpress.XtraEditors.LabelControl lblVersionNumber;

    #endregion Private Members      

    #region Public Methods
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Managed children are released only on an explicit dispose, not from finalization.
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion Public Methods

    #region Private Methods

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FmAbout));
      lblCopyright = new DevExpress.XtraEditors.LabelControl ();
      lblVersion = new DevExpress.XtraEditors.LabelControl ();
      sBtnOK = new DevExpress.XtraEditors.SimpleButton ();
      lblVersionNumber = new DevExpress.XtraEditors.LabelControl ();
      SuspendLayout ();
      // 
      // lblCopyright
      // 
      lblCopyright.Location = new System.Drawing.Point (12, 46);
      lblCopyright.Name = "lblCopyright";
      lblCopyright.Size = new System.Drawing.Size (217, 26);
      lblCopyright.TabIndex = 0;
      lblCopyright.Text = "Copyright Northwind Labs Ltd., 2009\r\nAll Rights Reserved";
      // 
      // lblVersion
      // 
      lblVersion.Location = new System.Drawing.Point (12, 12);
      lblVersion.Name = "lblVersion";
      lblVersion.Size = new System.Drawing.Size (42, 13);
      lblVersion.TabIndex = 1;
      lblVersion.Text = "Version: ";
      // 
      // sBtnOK
      // 
      sBtnOK.Location = new System.Drawing.Point (109, 96);
      sBtnOK.Name = "sBtnOK";
      sBtnOK.Size = new System.Drawing.Size (75, 23);
      sBtnOK.TabIndex = 2;
      sBtnOK.Text = "OK";
      sBtnOK.Click += new System.EventHandler (this.sBtnOK_Click);
      // 
      // lblVersionNumber
      // 
      lblVersionNumber.Appearance.Font =
        new System.Drawing.Font ("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      lblVersionNumber.Appearance.Options.UseFont = true;
      lblVersionNumber.Location = new System.Drawing.Point (60, 12);
      lblVersionNumber.Name = "lblVersionNumber";
      lblVersionNumber.Size = new System.Drawing.Size (45, 13);
      lblVersionNumber.TabIndex = 3;
      lblVersionNumber.Text = "#.#.#.#";
      // 
      // FmAbout
      // 
      AcceptButton = sBtnOK;
      AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size (289, 131);
      Controls.Add (lblVersionNumber);
      Controls.Add (sBtnOK);
      Controls.Add (lblVersion);
      Controls.Add (lblCopyright);
      Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
      MaximizeBox = false;
      MaximumSize = new System.Drawing.Size (297, 158);
      MinimizeBox = false;
      MinimumSize = new System.Drawing.Size (297, 158);
      Name = "FmAbout";
      SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      Text = "About Shopping Manager";
      Load += new System.EventHandler (FmAbout_Load);
      ResumeLayout (false);
      PerformLayout ();
    }

    #endregion Private Methods

    #region Constructors and Destructor

    /// <summary>
    /// Default Constructor
    /// </summary>
    public FmAbout()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because that method sets its own title and icon, which
      // these lines overwrite.
      Text = LifeMgrPaths.ProductName + Strings.TrademarkSymbol;
      Icon = ImagesShopMgr.ClickShoppingOrganizerIcon;
    }

    #endregion Constructors and Destructor

    #region Event Handling


    private void sBtnOK_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void FmAbout_Load(object sender, EventArgs e)
    {
      try
      {
        // If reading the version throws, the exception is logged and the label keeps its "#.#.#.#"
        // placeholder.
        lblVersionNumber.Text = Global.AppVersionNumber.ToString ();
      }
      catch (Exception exc)
      {
        Log.LogException (exc);
      }
    }

    #endregion Event Handling
  }
}
