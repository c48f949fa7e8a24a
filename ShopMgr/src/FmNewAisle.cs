/*
 * Dialog that collects an aisle name and notes for one seller. The caller sets SellerID, and for
 * an edit also EditMode and EditAisleID, before showing it. Load copies AisleName and AisleNotes
 * into the editors. Done copies the edited text back and closes with OK, and FormClosing then
 * keeps the dialog open if another aisle of that seller already has that name.
 */
using System;
using System.Windows.Forms;
using ShopMgr.DB;

namespace ShopMgr
{
  public partial class FmNewAisle : ShopMgrBaseClassXtraForm
  {
    private int mSellerID;

    public FmNewAisle()
    {
      InitializeComponent();
      Text = "New " + Strings.SellerAisleDeptName;
      // Outside design time the name starts as a new unique name taken from the aisle table.
      if (!Global.DesignTime)
        AisleName = GlobalDBaccess.gSellerAisleTable.Get_Unique_NewName();
    }

    public int EditAisleID
    {
      get { return mEditAisleID; }
      set { mEditAisleID = value; }
    }
    public bool EditMode { get; set; }
    
    public int SellerID
    {
      get { return mSellerID; }
      set { mSellerID = value; }
    }
    public string AisleName
    {
      get { return mAisleName; }
      set { mAisleName = value; }
    }

    public string AisleNotes
    {
      get { return mAisleNotes; }
      set { mAisleNotes = value; }
    }

    /// <summary>
    /// AisleID and EditAisleID both read and write mEditAisleID, which is -1 until one of them is
    /// set.
    /// </summary>
    public int AisleID
    {
      get { return mEditAisleID; }
      set { mEditAisleID = value; }
    }

    string mAisleNotes = string.Empty;
    string mAisleName = string.Empty;
    int mEditAisleID = -1;


    private void FmNewAisle_Load(object sender, EventArgs e)
    {
      Log.HistoryBufferForErrorLog("GUI Thread beginning method 'FmNewAisle_Load'");
      txteAisleName.Text = AisleName;
      memeNotes.Text = AisleNotes;
    }

    private void sBtnDone_Click(object sender, EventArgs e)
    {
      AisleName = txteAisleName.Text;
      AisleNotes = memeNotes.Text;
      DialogResult = DialogResult.OK;
      Close();
    }

    private void sBtnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void FmNewAisle_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (DialogResult == DialogResult.OK)
      {
        // Doubling single quotes keeps the typed text inside the quoted filter literal, e.g.
        // O'Neil becomes O''Neil.
        string tAisleName = txteAisleName.Text.Replace("'", "''");
        string tString = "'";
        // When editing, the filter also excludes the aisle's own row, so saving it under its
        // unchanged name does not count as a duplicate.
        if (EditMode) 
          tString = "' AND NOT(" + Strings.DBSellerAisleTablePrimaryIDfield + " = '" + mEditAisleID.ToString() + "')";
        if (GlobalDBaccess.gSellerAisleTable.Select("AisleName = '" +
                                                        tAisleName + "' AND SellerID = '" + mSellerID.ToString() +
                                                        tString).Length > 0)
        {
          Utilities.ShowDuplicateFieldName(Strings.SellerAisleDeptName);
          txteAisleName.Focus();
          txteAisleName.SelectAll();
          // Cancelling the close keeps the dialog open with the duplicate name selected for
          // correction.
          e.Cancel = true;
        }
      }
    }
  }
}
