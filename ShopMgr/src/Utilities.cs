using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ShopMgr.DB;
using Microsoft.Win32;



namespace ShopMgr
{
	public static class Utilities
	{

		public const int WHEEL_DELTA = 120; // Directly from .net SDK documentation 



		// Allow Mouse wheel scrolling for editor controls not on the focused form

		/// <summary>
		/// This function allows you to pass a control and then the sender and senderPoint data that the event gets from a lower control that isn't in focus.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="sender"></param>
		/// <param name="senderPoint"></param>
		/// <returns></returns>
		public static bool ControlContainsPoint(Control control, object sender, Point senderPoint)
		{
			try
			{

				// Get the logical condition for 'ControlContainsPoint'.
				//
				bool resultCondition = false;
				// A sender that is not a Control cannot be located, so it counts as inside.
				Control tempSenderControl = sender as Control;
				if (tempSenderControl == null)
				{
					resultCondition = true;
				}
				else
				{
					// The point is relative to the sender, so both sides go to screen coordinates
					// to compare controls that sit on different forms.
					Point screenPoint = tempSenderControl.PointToScreen(senderPoint);
					resultCondition = control.RectangleToScreen(control.ClientRectangle).Contains(screenPoint);
				}

				return resultCondition;

			}
			catch (Exception) { return false; }
		} // End of 'ControlContainsPoint'.


		/// <summary>
		/// This function allows you to pass a control and then the sender and mouse event data that the event gets from a lower control that isn't in focus.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="sender"></param>
		/// <param name="mouseEventArgs"></param>
		/// <param name="pControlTopIndex"></param>
		/// <param name="pControlItemCount"></param>
		/// <returns></returns>
		public static int Get_Scrolling_TopIndex(Control control, object sender, MouseEventArgs mouseEventArgs, int pControlTopIndex, int pControlItemCount)
		{
			// Returns -1 when the pointer is outside the control or on error. Callers must treat
			// -1 as leaving the list as it is.
			try
			{

				bool givenControlContainsSender;

				givenControlContainsSender = Utilities.ControlContainsPoint(control, sender, mouseEventArgs.Location);
				if (givenControlContainsSender)
				{
					int intresult = 0;
					int wheelDelta = mouseEventArgs.Delta;
					// Rounding away from zero makes a partial wheel step still move one line.
					// Delta 60 gives 1, delta -240 gives -2, and delta 0 gives 0.
					if (wheelDelta < 0.0F)
					{
						intresult = (int)System.Math.Floor(wheelDelta / (float)WHEEL_DELTA);
					}
					else
					{
						intresult = (int)System.Math.Ceiling(wheelDelta / (float)WHEEL_DELTA);
					}

					// Wheel up (delta 120) gives 1, so the top index goes down by one and the list
					// moves toward its start.
					int newControlTopIndex = pControlTopIndex - intresult;
						// By subtracting instead of adding we reverse the mouse wheels direction to match desired usability.
					if (newControlTopIndex < 0)
					{
						newControlTopIndex = 0;
					}
					else if (newControlTopIndex > (pControlItemCount - 1))
					{
						newControlTopIndex = pControlItemCount - 1;
					}

					return newControlTopIndex;

				}
				else
				{
					return -1;
				}

			}
			catch (Exception excep) { Log.LogException(excep); return -1; }
		} // End of 'Get_Scrolling_TopIndex'.




		public static Bitmap ConvertBitmap_ToGrayscale(Bitmap original)
		{
			//create a blank bitmap the same size as original
			Bitmap newBitmap = new Bitmap(original.Width, original.Height);

			//get a graphics object from the new image
			Graphics g = Graphics.FromImage(newBitmap);

			//create the grayscale ColorMatrix
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
				 new float[][] 
				 {
						 new float[] {.3f, .3f, .3f, 0, 0},
						 new float[] {.59f, .59f, .59f, 0, 0},
						 new float[] {.11f, .11f, .11f, 0, 0},
						 new float[] {0, 0, 0, 1, 0},
						 new float[] {0, 0, 0, 0, 1}
				 });

			//create some image attributes
			 System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

			//set the color matrix attribute
			attributes.SetColorMatrix(colorMatrix);

			//draw the original image on the new image
			//using the grayscale color matrix
			g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
				0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

			//dispose the Graphics object
			g.Dispose();
			return newBitmap;
		}







		public static bool Check_ListName_IsUnique(string pListNameText, int pListID, bool pOnFalseShowMessage)
		{
			// Doubling single quotes lets names with apostrophes sit inside the quoted Select
			// filter literal.
			string ListNameText = pListNameText.Replace("'", "''");
			// Leaves out the list's own ID, so the record being edited is not counted as its own
			// duplicate. The message is only shown when pOnFalseShowMessage is set.
			if (GlobalDBaccess.gShoppingListTable.Select
				  ("NOT(" + Strings.DBListTablePrimaryIDfield + " = '" + pListID.ToString() + "') AND ListName = '" + ListNameText + "'").Length > 0)
			{
				if (pOnFalseShowMessage)
				{
					ShowDuplicateFieldName(Strings.ListName);

				}
				return false;
			}
			return true;
		}


		public static bool Check_TripName_IsUnique(string pTripNameText, int pTripID)
		{
			string TripNameText = pTripNameText.Replace("'", "''");
			// Unlike the list check, this always shows the duplicate message.
			if (GlobalDBaccess.gShoppingTripTable.Select
				  ("NOT(" + Strings.DBTripTablePrimaryIDfield + " = '" + pTripID.ToString() + "') AND TripName = '" + TripNameText + "'").Length > 0)
			{

				ShowDuplicateFieldName(Strings.TripName);
				return false;
			}
			return true;
		}



		public static bool Check_BrandTypeName_IsUnique(string pBrandTypeNameText, int pBrandTypeID, int pProductID)
		{
			string BrandTypeNameText = pBrandTypeNameText.Replace("'", "''");
			// Brand type names only need to be unique within one product, and no message is shown
			// here.
			if (GlobalDBaccess.gBrandTypeTable.Select
				  ("ProductID = '" + pProductID.ToString() + "'" + " AND NOT(BrandTypeID = '" + pBrandTypeID.ToString() + "') AND BrandTypeName = '" + BrandTypeNameText + "'").Length > 0)
			{
				return false;
			}
			return true;
		}






		/// <summary>
		/// Product name is not unique across the whole project, only within each department.
		/// </summary>
		/// <param name="pProductNameText"></param>
		/// <param name="pProductID"></param>
		/// <param name="pDepartmentID"></param>
		/// <returns></returns>
		public static bool Check_ProductName_IsUnique(string pProductNameText, int pProductID, int pDepartmentID)
		{
			string ProductNameText = pProductNameText.Replace("'", "''");
			// The scope is one department, so the same name can exist in another department.
			System.Data.DataRow[] productRows = GlobalDBaccess.gProductTable.Select
				(
				"ProductName = '" + ProductNameText + "'" +
				" AND DepartmentID = '" + pDepartmentID.ToString() + "'" +
				" AND NOT(" + Strings.DBProductTablePrimaryIDfield + " = '" + pProductID.ToString() + "')"

				);

			if (productRows.Length > 0)
			{
				ShowDuplicateFieldName(Strings.ProductUIName);

				return false;
			}
			return true;

		}
		public static void ShowDuplicateFieldName(string fieldName)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show
				("Another " + fieldName + " already has this name.", "Duplicate " + fieldName + " name.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}




		public static bool Check_DepartmentName_IsUnique(string pDepartmentNameText, int pDepartmentID)
		{
			string DepartmentNameText = pDepartmentNameText.Replace("'", "''");
			// Department names are unique across the whole table.
			System.Data.DataRow[] departmentRows = GlobalDBaccess.gDepartmentTable.Select
				(
				"DepartmentName = '" + DepartmentNameText + "'" +
				" AND NOT(" + Strings.DBDepartmentTablePrimaryIDfield + " = '" + pDepartmentID.ToString() + "')"
				);
			if (departmentRows.Length > 0)
			{
				ShowDuplicateFieldName(Strings.DepartmentName);

				return false;
			}
			return true;

		}





		public static string Concatenate_ShoppingItemBrandTypeProductDisplayText(LifeMgrDataSet.BrandTypeRow pBrandTypeRow)
		{

			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Concatenate_ShoppingItemBrandTypeProductDisplayText'");
			try
			{
				string endResult = pBrandTypeRow.BrandTypeName;
				LifeMgrDataSet.ProductRow productRow = GlobalDBaccess.gProductTable.FindByProductID(pBrandTypeRow.ProductID);
				// The separator is only added when both parts are non-blank. "Acme" and "Milk"
				// give "Acme / Milk", and a blank brand gives just "Milk".
				if (endResult.Trim().Length != 0 && productRow.ProductName.Trim().Length != 0)
				{
					endResult = endResult + " / ";
				}
				string pDisplayText = endResult + productRow.ProductName;

				return pDisplayText;

			}
			catch (Exception excep) { Log.LogException(excep); return string.Empty; }

		} // End of Concatenate_ShoppingItemBrandTypeProductDisplayText.





		/// <summary>
		/// Joins the non-empty notes in order with " // ". ("", "b", "p") gives "b // p". The
		/// arguments need to be non-null, since Length is read without checks.
		/// </summary>
		public static string Get_ConcatonatedShopItemBrandTypeProduct_Notes(string pShoppingItemNotes, string pBrandTypeNotes, string pProductNotes)
		{

			string endResult = string.Empty;
			if (pShoppingItemNotes.Length != 0)
			{
				endResult = pShoppingItemNotes;
			}

			if (endResult.Length != 0 && pBrandTypeNotes.Length != 0)
			{
				endResult = endResult + " // " + pBrandTypeNotes;
			}
			else
			{
				endResult = endResult + pBrandTypeNotes;
			}
			if (endResult.Length != 0 && pProductNotes.Length != 0)
			{
				endResult = endResult + " // " + pProductNotes;
			}
			else
			{
				endResult = endResult + pProductNotes;
			}

			return endResult;
		}







		public static void Get_Unique_FileName(string initialFileName, string initialFileExtension, string currentAppDir, ref string newFilePath, ref string fileNameToUse)
		{// Get a unique file name;
			fileNameToUse = initialFileName + initialFileExtension;
			newFilePath = currentAppDir + @"\" + initialFileName + initialFileExtension;
			// Tries "a.txt", then "a(1).txt", "a(2).txt" and so on, stopping at the first path not
			// on disk. fileNameToUse and newFilePath always move together.
			for (int i = 1; System.IO.File.Exists(newFilePath); ++i)
			{
				fileNameToUse = initialFileName + "(" + i.ToString() + ")" + initialFileExtension;
				newFilePath = currentAppDir + @"\" + fileNameToUse;
			}

		} //End of Get_Unique_FileName.


		/// <summary>
		/// This function assumes that the calling function has done the usual null etc. checks before calling it.
		/// </summary>
		/// <param name="fieldValue"></param>
		/// <param name="pDeleted"></param>
		/// <param name="pDeletedText"></param>
		/// <param name="pTable"></param>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public static string Get_Unique_DB_RecordName(string fieldValue, bool pDeleted, string pDeletedText, LifeMgrDataSet.ShopMgrTable pTable, string fieldName)
		{
			Log.HistoryBufferForErrorLog("GUI Thread beginning method 'Get_Unique_DB_RecordName'");
			try
			{
				string queryableTextName = fieldValue.Replace("'", "''");
				string uniqueTextName = queryableTextName;
				// Deleted records get the "(text)" suffix even before any clash, so "Milk" becomes
				// "Milk(Deleted)".
				if (pDeleted)
				{
					uniqueTextName += "(" + pDeletedText + ")";
				}
				int duplicateCount = 0;
				while (true)
				{
					// Deleted names are only compared with deleted rows, and live names only with
					// non-deleted rows, so both sets can hold the same base name.
					if (pDeleted
						&& pTable.Select(fieldName + " = '" + uniqueTextName + "' AND Deleted = 'True'").Length > 0
						)
					{
						// An item already exists with this name, so we need to get a unique name.
						++duplicateCount;
						// Repeats go "Milk(Deleted1)", "Milk(Deleted2)", and so on. Live names go
						// "Milk(1)", "Milk(2)", and so on.
						uniqueTextName = queryableTextName + "(" + pDeletedText + duplicateCount.ToString() + ")";
					}
					else if (!pDeleted && pTable.Select_NonDeleted(fieldName + " = '" + uniqueTextName + "'").Length > 0
						)
					{
						// An item already exists with this name, so we need to get a unique name.
						++duplicateCount;
						uniqueTextName = queryableTextName + "(" + duplicateCount.ToString() + ")";
					}
					else
					{
						break;
					}
				}
				return uniqueTextName.Replace("''", "'");

			}
			catch (Exception excep) { Log.LogException(excep); return string.Empty; }
		} // End of 'Get_Unique_DB_RecordName'.



	}
}
