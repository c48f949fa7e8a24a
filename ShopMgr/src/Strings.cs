/*
 * Holds app-wide string values as statics: the primary key column name of each global database
 * table, plus fixed labels and symbols for the screen. InitDBfieldNames reads the first column
 * name of each DataTable in DB.GlobalDBaccess into private fields, and read-only getters expose
 * them. Until InitDBfieldNames runs, every key-name getter returns an empty string, so it must be
 * called after those tables exist and have their columns. The display labels are set at load, but
 * SellerName, ListName and TripName are not readonly and can be reassigned anywhere.
 */
using System;
using System.Collections.Generic;

namespace ShopMgr
{
    class Strings
    {        
        //Initialize the Table.ColumnName strings
        public static void InitDBfieldNames()
        {
            // Columns[0] is taken as each table's primary ID column, so the ID must stay the first
            // column. A table with no columns makes the indexer throw, and a null table throws
            // before any later field is set.
            mDBBrandTypeTablePrimaryIDfield = DB.GlobalDBaccess.gBrandTypeTable.Columns[0].ColumnName;
            mDBDepartmentTablePrimaryIDfield = DB.GlobalDBaccess.gDepartmentTable.Columns[0].ColumnName;
            mDBListTablePrimaryIDfield = DB.GlobalDBaccess.gShoppingListTable.Columns[0].ColumnName;
            mDBProductTablePrimaryIDfield = DB.GlobalDBaccess.gProductTable.Columns[0].ColumnName;
            mDBSellerTablePrimaryIDfield = DB.GlobalDBaccess.gSellerTable.Columns[0].ColumnName;
            mDBSellerAisleTablePrimaryIDfield = DB.GlobalDBaccess.gSellerAisleTable.Columns[0].ColumnName;
            mDBSellerBrandTypeUnitTablePrimaryIDfield = DB.GlobalDBaccess.gSellerBrandTypeUnitTable.Columns[0].ColumnName;
            mDBShoppingItemTablePrimaryIDfield = DB.GlobalDBaccess.gShoppingItemTable.Columns[0].ColumnName;
            // The tag key name is read from the shopping item tag table.
            mDBTagTablePrimaryIDfield = DB.GlobalDBaccess.gShoppingItemTagTable.Columns[0].ColumnName;

            // Trip and unit keys follow the same first-column rule.
            mDBTripTablePrimaryIDfield = DB.GlobalDBaccess.gShoppingTripTable.Columns[0].ColumnName;
            mDBUnitsTablePrimaryIDfield = DB.GlobalDBaccess.gUnitsTable.Columns[0].ColumnName;
            // The view table is treated like the base tables: its first column is taken as its ID,
            // so the view must list its key column first.
            mDBShoppingItemViewTablePrimaryIDfield = DB.GlobalDBaccess.gShoppingItemViewTable.Columns[0].ColumnName;
        }

        /// <summary>
        /// Each backing field starts empty and is written only by InitDBfieldNames. Its getter
        /// returns the stored value as is, so code that reads a key name too early gets an empty
        /// column name rather than an error.
        /// </summary>
        static string mDBBrandTypeTablePrimaryIDfield = string.Empty;
        public static string DBBrandTypeTablePrimaryIDfield
        {
            get
            {
                return mDBBrandTypeTablePrimaryIDfield;
            }
        }

        static string mDBDepartmentTablePrimaryIDfield = string.Empty;
        public static string DBDepartmentTablePrimaryIDfield
        {
            get
            {
                return mDBDepartmentTablePrimaryIDfield;
            }
        }

        static string mDBListTablePrimaryIDfield = string.Empty;
        public static string DBListTablePrimaryIDfield
        {
            get
            {
                return mDBListTablePrimaryIDfield;
            }
        }

        static string mDBProductTablePrimaryIDfield = string.Empty;
        public static string DBProductTablePrimaryIDfield
        {
            get
            {
                return mDBProductTablePrimaryIDfield;
            }
        }

        static string mDBSellerTablePrimaryIDfield = string.Empty;
        public static string DBSellerTablePrimaryIDfield
        {
            get
            {
                return mDBSellerTablePrimaryIDfield;
            }
        }

        static string mDBSellerAisleTablePrimaryIDfield = string.Empty;
        public static string DBSellerAisleTablePrimaryIDfield
        {
            get
            {
                return mDBSellerAisleTablePrimaryIDfield;
            }
        }

        static string mDBSellerBrandTypeUnitTablePrimaryIDfield = string.Empty;
        public static string DBSellerBrandTypeUnitTablePrimaryIDfield
        {
            get
            {
                return mDBSellerBrandTypeUnitTablePrimaryIDfield;
            }
        }

        static string mDBShoppingItemTablePrimaryIDfield = string.Empty;
        public static string DBShoppingItemTablePrimaryIDfield
        {
            get
            {
                return mDBShoppingItemTablePrimaryIDfield;
            }
        }

        static string mDBTagTablePrimaryIDfield = string.Empty;
        public static string DBTagTablePrimaryIDfield
        {
            get
            {
                return mDBTagTablePrimaryIDfield;
            }
        }

        static string mDBTripTablePrimaryIDfield = string.Empty;
        public static string DBTripTablePrimaryIDfield
        {
            get
            {
                return mDBTripTablePrimaryIDfield;
            }
        }

        static string mDBUnitsTablePrimaryIDfield = string.Empty;
        public static string DBUnitsTablePrimaryIDfield
        {
            get
            {
                return mDBUnitsTablePrimaryIDfield;
            }
        }

        static string mDBShoppingItemViewTablePrimaryIDfield = string.Empty;
        public static string DBShoppingItemViewTablePrimaryIDfield
        {
            get
            {
                return mDBShoppingItemViewTablePrimaryIDfield;
            }
        }

        //SCREEN DISPLAY DECODES
        public static readonly string ProductUIName = "Product";
        public static readonly string BrandTypeUIName = "Brand/Type";
        /// <summary>
        /// Records of the department table are labelled "Product Group" on screen, while seller
        /// aisle departments get the "Department" label below.
        /// </summary>
        public static readonly string DepartmentName = "Product Group";
        public static readonly string SellerAisleDeptName = "Department";
        /// <summary>
        /// Unlike the labels above, these three are writable, so any code can change the text shown
        /// for sellers, lists and trips.
        /// </summary>
        public static string SellerName = "Seller";
        public static string ListName = "List";
        public static string TripName = "Trip";

        /// <summary>
        /// Symbols put into display text: a trademark sign and a check mark, alone or with "'d"
        /// added.
        /// </summary>
        public static readonly string TrademarkSymbol = "™";
        public static readonly string CheckedSymbol = "√";
        public static readonly string CheckedAcronym = "√'d";

        /// <summary>
        /// Help text explaining when default departments per seller are worth creating.
        /// </summary>
        public static readonly string AssignDefaultDepartments_Help = "(Recommendation: Create default departments for sellers where you get a large number of items (like department stores  and grocery stores.)";
    }
}
