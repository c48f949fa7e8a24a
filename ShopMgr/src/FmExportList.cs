/*
 * Modal dialog that gathers where and how a list is exported: a destination folder, a base file
 * name, which formats to write, which of those to open afterwards, and whether to overwrite
 * existing files. On load it fills the controls from application settings and from ListName, which
 * the caller sets before showing the form. Save validates the input, stores the folder in FilePath
 * and the cleaned name back into ListName, persists the settings, and closes with
 * DialogResult.Yes. Cancel also persists the checkbox states. The two checked lists are parallel
 * by index: 0 to 4 map to PDF, RTF, HTML, MHT and JPG in both.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

namespace ShopMgr
{
  public class FmExportList : ShopMgrBaseClassXtraForm
  {
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.ButtonEdit btnSavePath;
    private DevExpress.XtraEditors.LabelControl lblSavePath;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.CheckedListBoxControl chkListTypes;
    /// <summary>
    /// Its items have no captions. Row i sets "open after save" for the format in row i of
    /// chkListTypes, so the item order and count must match that list.
    /// </summary>
    private DevExpress.XtraEditors.CheckedListBoxControl chkListOpenAfterSave;
    private DevExpress.XtraEditors.LabelControl lblSaveType;
    private DevExpress.XtraEditors.LabelControl lblOpenAfterSave;
    private DevExpress.XtraEditors.TextEdit txteFileName;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.CheckEdit chkeOverWriteExisting;

    // this string is used to hold the name of the report that
    // will be exported and prepoluate the save filename
    // the filename must be stored and that is why the property 
    // is set by the calling user
    private string mListName = string.Empty;

    // this string is used to hold the filepath and filename set by the user
    private string mFilePath = string.Empty;


    public FmExportList()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.btnSavePath = new DevExpress.XtraEditors.ButtonEdit();
      this.lblSavePath = new DevExpress.XtraEditors.LabelControl();
      this.btnSave = new DevExpress.XtraEditors.SimpleButton();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.chkListTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.chkListOpenAfterSave = new DevExpress.XtraEditors.CheckedListBoxControl();
      this.lblSaveType = new DevExpress.XtraEditors.LabelControl();
      this.lblOpenAfterSave = new DevExpress.XtraEditors.LabelControl();
      this.txteFileName = new DevExpress.XtraEditors.TextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.chkeOverWriteExisting = new DevExpress.XtraEditors.CheckEdit();
      ((System.ComponentModel.ISupportInitialize)(this.btnSavePath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkListTypes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkListOpenAfterSave)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txteFileName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkeOverWriteExisting.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // btnSavePath
      // 
      this.btnSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSavePath.Location = new System.Drawing.Point(12, 22);
      this.btnSavePath.Name = "btnSavePath";
      this.btnSavePath.OldEditValue = null;
      this.btnSavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.btnSavePath.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
      this.btnSavePath.Size = new System.Drawing.Size(420, 20);
      this.btnSavePath.TabIndex = 1;
      this.btnSavePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnSavePath_ButtonClick);
      this.btnSavePath.EditValueChanged += new System.EventHandler(this.btnSavePath_EditValueChanged);
      // 
      // lblSavePath
      // 
      this.lblSavePath.Location = new System.Drawing.Point(12, 3);
      this.lblSavePath.Name = "lblSavePath";
      this.lblSavePath.Size = new System.Drawing.Size(49, 13);
      this.lblSavePath.TabIndex = 2;
      this.lblSavePath.Text = "Save path";
      // 
      // btnSave
      // 
      this.btnSave.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
      this.btnSave.Appearance.BackColor2 = System.Drawing.Color.FromArgb(212, 255, 212);
      this.btnSave.Appearance.Options.UseBackColor = true;
      this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.btnSave.Location = new System.Drawing.Point(238, 132);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 3;
      this.btnSave.Text = "Save";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
      this.btnCancel.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 225, 225);
      this.btnCancel.Appearance.Options.UseBackColor = true;
      this.btnCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.btnCancel.Location = new System.Drawing.Point(350, 132);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 4;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // chkListTypes
      // 
      this.chkListTypes.CheckOnClick = true;
      this.chkListTypes.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("PDF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("RTF"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("HTML"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("MHT"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("JPG")});
      this.chkListTypes.Location = new System.Drawing.Point(10, 67);
      this.chkListTypes.Name = "chkListTypes";
      this.chkListTypes.Size = new System.Drawing.Size(61, 95);
      this.chkListTypes.TabIndex = 10;
      // 
      // chkListOpenAfterSave
      // 
      this.chkListOpenAfterSave.CheckOnClick = true;
      this.chkListOpenAfterSave.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null)});
      this.chkListOpenAfterSave.Location = new System.Drawing.Point(67, 67);
      this.chkListOpenAfterSave.Name = "chkListOpenAfterSave";
      this.chkListOpenAfterSave.Size = new System.Drawing.Size(22, 95);
      this.chkListOpenAfterSave.TabIndex = 11;
      // 
      // lblSaveType
      // 
      this.lblSaveType.Location = new System.Drawing.Point(12, 48);
      this.lblSaveType.Name = "lblSaveType";
      this.lblSaveType.Size = new System.Drawing.Size(29, 13);
      this.lblSaveType.TabIndex = 12;
      this.lblSaveType.Text = "Types";
      // 
      // lblOpenAfterSave
      // 
      this.lblOpenAfterSave.Location = new System.Drawing.Point(67, 48);
      this.lblOpenAfterSave.Name = "lblOpenAfterSave";
      this.lblOpenAfterSave.Size = new System.Drawing.Size(79, 13);
      this.lblOpenAfterSave.TabIndex = 13;
      this.lblOpenAfterSave.Text = "Open after save";
      // 
      // txteFileName
      // 
      this.txteFileName.Location = new System.Drawing.Point(205, 67);
      this.txteFileName.Name = "txteFileName";
      this.txteFileName.OldEditValue = null;
      this.txteFileName.Size = new System.Drawing.Size(220, 20);
      this.txteFileName.TabIndex = 14;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(205, 48);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(46, 13);
      this.labelControl1.TabIndex = 15;
      this.labelControl1.Text = "File Name";
      // 
      // chkeOverWriteExisting
      // 
      this.chkeOverWriteExisting.Location = new System.Drawing.Point(203, 93);
      this.chkeOverWriteExisting.Name = "chkeOverWriteExisting";
      this.chkeOverWriteExisting.OldEditValue = false;
      this.chkeOverWriteExisting.Properties.Caption = "Over-write existing";
      this.chkeOverWriteExisting.Size = new System.Drawing.Size(222, 19);
      this.chkeOverWriteExisting.TabIndex = 16;
      // 
      // FmExportList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(437, 167);
      this.Controls.Add(this.chkeOverWriteExisting);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.txteFileName);
      this.Controls.Add(this.lblOpenAfterSave);
      this.Controls.Add(this.lblSaveType);
      this.Controls.Add(this.chkListOpenAfterSave);
      this.Controls.Add(this.chkListTypes);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.lblSavePath);
      this.Controls.Add(this.btnSavePath);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FmExportList";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Export List";
      this.Load += new System.EventHandler(this.FmExportList_Load);
      ((System.ComponentModel.ISupportInitialize)(this.btnSavePath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkListTypes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkListOpenAfterSave)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txteFileName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkeOverWriteExisting.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// If ListName is null, the Replace call throws and the exception is only logged, leaving the
    /// file name and checkboxes unfilled.
    /// </summary>
    private void FmExportList_Load(object sender, EventArgs e)
    {
      try
      {
        // An empty setting falls back to the per-user product folder under My Documents, with any
        // trailing backslash trimmed.
        if (ShopMgr.Properties.Settings.Default.SaveAsPath == string.Empty)
        {
          btnSavePath.Text = LifeMgrUtils.LifeMgrPaths.MyDocumentsCurrentUserProductName.TrimEnd('\\');
        }
        else
        {
          btnSavePath.Text = ShopMgr.Properties.Settings.Default.SaveAsPath;
        }

        // Slashes become dashes before the remaining invalid characters are stripped, so "Orders
        // 1/2" becomes "Orders 1-2" instead of losing the separator.
        string fileName = mListName.Replace("/", "-");
        fileName = LifeMgrUtils.FileUtils.RemoveInvalidFileNameChars(fileName);
        
        txteFileName.Text = fileName;

        // Each setting must be a CheckState name such as "Checked", as written by
        // SaveCheckboxStates. A value that fails to parse jumps to the catch, so every item after
        // it keeps its designer default.
        chkListTypes.Items[0].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.SaveAsPdf);
        chkListTypes.Items[1].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.SaveAsRtf);
        chkListTypes.Items[2].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.SaveAsHtml);
        chkListTypes.Items[3].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.SaveAsMht);
        chkListTypes.Items[4].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.SaveAsJpg);

        chkListOpenAfterSave.Items[0].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.OpenAfterSavePdf);
        chkListOpenAfterSave.Items[1].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.OpenAfterSaveRtf);
        chkListOpenAfterSave.Items[2].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.OpenAfterSaveHtml);
        chkListOpenAfterSave.Items[3].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.OpenAfterSaveMht);
        chkListOpenAfterSave.Items[4].CheckState = (CheckState)Enum.Parse(typeof(CheckState), ShopMgr.Properties.Settings.Default.OpenAfterSaveJpg);
      }
      catch (Exception ex)
      {
        Log.LogException(ex);
      }
    }

    #region properties

    /// <summary>
    /// After a successful Save this holds the typed name without its extension, not the original
    /// list name.
    /// </summary>
    public string ListName
    {
      get { return mListName; }
      set { mListName = value; }
    }

    /// <summary>
    /// Holds the folder only, not a full file path. It stays empty unless Save passed validation.
    /// </summary>
    public string FilePath
    {
      get { return mFilePath; }
    }

    /// <summary>
    /// Read live from the checkbox, so it reflects whatever the user left checked, even after
    /// Cancel.
    /// </summary>
    public bool OverWriteExisting
    {
      get { return chkeOverWriteExisting.Checked; }
    }
    #endregion



    private void btnSavePath_EditValueChanged(object sender, EventArgs e)
    {

    }

    private void btnSavePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // create brand new dialog each use, or it will remember previous params.
      using (FolderBrowserDialog dlg = new FolderBrowserDialog())
      {
        dlg.RootFolder = Environment.SpecialFolder.Personal;
        dlg.ShowNewFolderButton = true;

        // GetDirectoryName treats the current text as a file path, so "C:\Exports\Lists" starts
        // the browser at "C:\Exports". A cancelled dialog leaves the text unchanged.
        if (btnSavePath.Text.Length > 0)
        {
          dlg.SelectedPath = Path.GetDirectoryName(btnSavePath.Text);
        }

        if (dlg.ShowDialog() == DialogResult.OK)
        {
          btnSavePath.Text = dlg.SelectedPath;
        }
      }            
    }

    /// <summary>
    /// Stores each state as its enum name, which FmExportList_Load parses back. The final Save()
    /// writes every pending setting, including a SaveAsPath assigned just before the call.
    /// </summary>
    private void SaveCheckboxStates()
    {
      ShopMgr.Properties.Settings.Default.SaveAsPdf = chkListTypes.Items[0].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.SaveAsRtf = chkListTypes.Items[1].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.SaveAsHtml = chkListTypes.Items[2].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.SaveAsMht = chkListTypes.Items[3].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.SaveAsJpg = chkListTypes.Items[4].CheckState.ToString();

      ShopMgr.Properties.Settings.Default.OpenAfterSavePdf = chkListOpenAfterSave.Items[0].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.OpenAfterSaveRtf = chkListOpenAfterSave.Items[1].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.OpenAfterSaveHtml = chkListOpenAfterSave.Items[2].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.OpenAfterSaveMht = chkListOpenAfterSave.Items[3].CheckState.ToString();
      ShopMgr.Properties.Settings.Default.OpenAfterSaveJpg = chkListOpenAfterSave.Items[4].CheckState.ToString();

      ShopMgr.Properties.Settings.Default.Save();
    }

    /// <summary>
    /// The checks run in order: folder, name, then formats. Each failure shows a warning and
    /// returns with the form still open and no settings written.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // validate the path and/or filename
      if (!Directory.Exists(btnSavePath.Text))
      {
        XtraMessageBox.Show(
            "Invalid file path!",
            "Invalid file path",
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
        return;
      }

      // A result of -1 means no invalid character was found. An empty name passes this check.
      if (txteFileName.Text.IndexOfAny(Path.GetInvalidFileNameChars()) > -1)
      {
        XtraMessageBox.Show(
            "Invalid file name!",
            "Invalid file name",
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
        return;
      }

      // validate that at least one of the export file types has been checked
      if (chkListTypes.Items[0].CheckState == CheckState.Unchecked &&
          chkListTypes.Items[1].CheckState == CheckState.Unchecked &&
          chkListTypes.Items[2].CheckState == CheckState.Unchecked &&
          chkListTypes.Items[3].CheckState == CheckState.Unchecked &&
          chkListTypes.Items[4].CheckState == CheckState.Unchecked)
      {
        XtraMessageBox.Show(
            "You need to select at least one file type to save as!",
            "Must select file type",
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
        return;
      }


      mFilePath = btnSavePath.Text;

      // try to handle the scenario where the user entered the extension instead of just the filename
      mListName = Path.GetFileNameWithoutExtension(txteFileName.Text);

      // This is assigned before SaveCheckboxStates so that the Save() call inside it persists the
      // path as well.
      ShopMgr.Properties.Settings.Default.SaveAsPath = mFilePath;

      SaveCheckboxStates();

      // The form returns Yes rather than OK, so callers must test for Yes to detect a confirmed
      // export.
      this.DialogResult = DialogResult.Yes;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      // Cancel still writes the checkbox choices to settings, but not the folder, and FilePath
      // stays as it was.
      this.DialogResult = DialogResult.Cancel;
      SaveCheckboxStates();
      this.Close();
    }

    private void checkEdit5_CheckedChanged(object sender, EventArgs e)
    {

    }
  }
}
