/*
 * Collects the details of one department in a dialog: name, three alternate names, notes and a
 * parent department. Callers set the properties before showing the form, and the Load handler
 * copies them into the editors. Done rejects a blank name, trims the entries, writes them back
 * into the fields and closes with OK, so callers read the properties afterwards. The constructor
 * points the parent picker's binding source at the department table and shares that source with
 * the database interface.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ShopMgr.Custom_Binding_Source;

using LifeMgrUtils;

namespace ShopMgr
{
	public partial class FmNewDepartment : ShopMgrBaseClassXtraForm
	{
		private string nodeDepartmentsFilter = string.Empty;
		private int departmentID = -1;
		private string departmentName = string.Empty;
		private string notes = string.Empty;
		/// <summary>
		/// Starts at -1. Load pushes it into the picker as the selected ID, and Done replaces it
		/// with the picker's current selection.
		/// </summary>
		private int parentDepartmentID = -1;
		private string alternateName1 = string.Empty;
		private string alternateName2 = string.Empty;
		private string alternateName3 = string.Empty;

		/// <summary>
		/// Gets its binding source in the constructor, and it is the same object the parent picker
		/// uses.
		/// </summary>
		private Cbs_DBinterface_Department mDBinterface = new Cbs_DBinterface_Department();

		public string NodeDepartmentsFilter
		{
			get { return nodeDepartmentsFilter; }
			set { nodeDepartmentsFilter = value; }
		}

		public int DepartmentID
		{
			get { return departmentID; }
			set { departmentID = value; }
		}

		public string DepartmentName
		{
			get { return departmentName; }
			set { departmentName = value; }
		}

		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public int ParentDepartmentID
		{
			get { return parentDepartmentID; }
			set { parentDepartmentID = value; }
		}

		public string AlternateName1
		{
			get { return alternateName1; }
			set { alternateName1 = value; }
		}

		public string AlternateName2
		{
			get { return alternateName2; }
			set { alternateName2 = value; }
		}

		public string AlternateName3
		{
			get { return alternateName3; }
			set { alternateName3 = value; }
		}


		public FmNewDepartment()
		{
			InitializeComponent();

			lblDepartmentName.Text = Strings.DepartmentName + " Name:";
			lblParentDepartment.Text = "Parent " + Strings.DepartmentName + ":";

			// The picker wiring runs only at run time, so the visual designer can build the form
			// without it.
			if (!Global.DesignTime)
			{
				cstmPpBrEdtParentDepartment.PopUpControl.BindingSource.PrimaryTableType = Global.TableType.DEPARTMENT;
				cstmPpBrEdtParentDepartment.PopUpControl.BindingSource.Name = "DepartmentBindingSource";
				cstmPpBrEdtParentDepartment.PopUpControl.MultiClickPrevRef = mMultiClickPrevErrors;
				cstmPpBrEdtParentDepartment.PopUpControl.Manager = brMngrNewDepartment;
				mDBinterface.BindingSource = cstmPpBrEdtParentDepartment.PopUpControl.BindingSource;
			}
		}

		private void FmNewDepartment_Load(object sender, EventArgs e)
		{
			try
			{
				// Load fires after the caller has set the properties, so values assigned before
				// showing the form appear in the editors.
				cstmPpBrEdtParentDepartment.PopUpControl.BindingSource.SelectedObjectID = parentDepartmentID;

				txteDepartmentName.Text = departmentName;
				txteAlternateName1.Text = alternateName1;
				txteAlternateName2.Text = alternateName2;
				txteAlternateName3.Text = alternateName3;
				memeNotes.Text = notes;
			}
			catch (Exception err)
			{
				Log.LogException(err);
			}
		}

		#region Buttons
		private void btDone_Click(object sender, EventArgs e)
		{
			try
			{
				// Trimming first means a whitespace-only entry such as "   " has length 0 and is
				// rejected like an empty one.
				string tempStr = string.Copy(txteDepartmentName.Text);
				tempStr = tempStr.Trim();
				if (tempStr.Length == 0)
				{
					XtraMessageBox.Show("Must enter a department name.");
					// Puts back the last accepted name, which is empty for a new department.
					txteDepartmentName.Text = departmentName;
					txteDepartmentName.Focus();
					txteDepartmentName.SelectAll();
					return;
				}

				departmentName = tempStr;
				alternateName1 = txteAlternateName1.Text.Trim();
				alternateName2 = txteAlternateName2.Text.Trim();
				alternateName3 = txteAlternateName3.Text.Trim();
				parentDepartmentID = cstmPpBrEdtParentDepartment.PopUpControl.BindingSource.SelectedObjectID;
				
				// The notes are stored untrimmed, unlike the name fields.
				notes = memeNotes.Text;
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception err)
			{
				Log.LogException(err);
				// Any fields assigned before the exception keep their new values, but the form
				// does not close with OK.
				DialogResult = DialogResult.None;
				Close();
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();		
		}
		#endregion
	}
}
