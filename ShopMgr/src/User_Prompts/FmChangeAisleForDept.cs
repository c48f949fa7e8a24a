/*
 * Dialog for choosing whether a new aisle applies to the current list items or to all items in the
 * department. The caller sets both quantities before showing it. Load puts those counts into the
 * radio captions and preselects the second option. FormClosing then stores the choice in
 * ChangeAisleOption for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ShopMgr.User_Prompts
{
	public partial class FmChangeAisleForDept : ShopMgrBaseClassXtraForm
	{
		private int mFirstOptionQty;
		public int FirstOptionQty
		{
			get { return mFirstOptionQty; }
			set { mFirstOptionQty = value; }
		}
		private int mSecondOptionQty;
		public int SecondOptionQty
		{
			get { return mSecondOptionQty; }
			set { mSecondOptionQty = value; }
		}
		public ChangeAisleOptionEnum ChangeAisleOption;

		/// <summary>
		/// Caption pieces placed around the counts, so a FirstOptionQty of 12 gives "(12) current
		/// list items."
		/// </summary>
		private string mFirstOption1 = "(";
		private string mFirstOption2 = ") current list items.";
		private string mSecondOption1 = "All (";
		private string mSecondOption2 = ") items in this department.";

		public FmChangeAisleForDept()
		{
			InitializeComponent();
			this.Text = "Change " + Strings.SellerAisleDeptName + " for Dept";
		}

		private void FmChangeAisle_Load(object sender, EventArgs e)
		{
			rdGrpChangeAisle.Properties.Items[0].Description = mFirstOption1 + mFirstOptionQty.ToString() + mFirstOption2;
			rdGrpChangeAisle.Properties.Items[1].Description = mSecondOption1 + mSecondOptionQty.ToString() + mSecondOption2;
			rdGrpChangeAisle.SelectedIndex = 1;
		}

		private void sBtnDone_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void sBtnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Runs on every close, Cancel included, so the caller must check DialogResult before using
		/// ChangeAisleOption.
		/// </summary>
		private void FmChangeAisle_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (rdGrpChangeAisle.SelectedIndex)
			{
				case 0: // Current List
					ChangeAisleOption = ChangeAisleOptionEnum.CHANGE_VIEWED_DEPARTMENTS_AISLES;
					break;
				case 1: // All
					ChangeAisleOption = ChangeAisleOptionEnum.CHANGE_ALL_DEPARTMENTS_AISLES;
					break;
			} // switch

		}

		/// <summary>
		/// The values run opposite to the radio indexes, so the switch maps the index instead of
		/// casting it.
		/// </summary>
		public enum ChangeAisleOptionEnum
		{
			CHANGE_ALL_DEPARTMENTS_AISLES = 0,
			CHANGE_VIEWED_DEPARTMENTS_AISLES = 1
		}

	}
}
