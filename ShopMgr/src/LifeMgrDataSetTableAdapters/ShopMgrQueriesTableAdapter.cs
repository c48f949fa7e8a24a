/*
 * Wraps the queries adapter so that calls changing seller, department and aisle assignments also
 * refresh the shared tables in DB.GlobalDBaccess and notify listeners. SetSellerDeptAisle runs the
 * base query, refills the global SellerDeptAisle table when a row was updated or added, then
 * raises that table's row-changed or row-added event for the affected row. Both clone methods run
 * the base clone and then raise DefaultAislesAssigned. The RefetchTables variant refills three
 * global tables first and reports TablesReloaded as true.
 */
namespace ShopMgr.LifeMgrDataSetTableAdapters
{
    using System;
    using System.Data;
    using System.Runtime.CompilerServices;

    public class ShopMgrQueriesTableAdapter : QueriesTableAdapter
    {
        private DefaultAislesAssignedEventHandler mDefaultAislesAssignedEH = null;

        /// <summary>
        /// After the base call, updatedRecord and recordAdded are read with .Value, so they must
        /// come back non-null or an InvalidOperationException is thrown. When either is true,
        /// sellerID and deptID must also have values.
        /// </summary>
        public override int SetSellerDeptAisle(int? sellerID, int? deptID, int? aisleID, ref bool? updatedRecord,
            ref bool? recordAdded, ref bool? isInvalidInput)
        {
            int lRetVal = base.SetSellerDeptAisle(sellerID, deptID, aisleID, ref updatedRecord, ref recordAdded, 
                ref isInvalidInput);

            // The refill has to come before FindBySellerIDDeptID, so that the lookup sees a newly
            // inserted row and any trigger-set values.
            if (updatedRecord.Value || recordAdded.Value)
            {
                // re-fill the table, so that any new values that got set for the row will show up in the table's
                // data.  these changed values could be coming from table triggers.
                DB.GlobalDBaccess.gSellerDeptAisleTableAdapter.Fill(DB.GlobalDBaccess.gSellerDeptAisleTable);
            }

            // The update and insert checks are independent, so if both flags are true the change
            // event and the add event are both raised, in that order.
            if (updatedRecord.Value)
            {
                // we are required to raise an event for Update Commands
                LifeMgrDataSet.SellerDeptAisleRow row = DB.GlobalDBaccess.gSellerDeptAisleTable.
                    FindBySellerIDDeptID(sellerID.Value, deptID.Value);

                DB.GlobalDBaccess.gSellerDeptAisleTable.RaiseSellerDeptAisleRowChanged(row, DataRowAction.Change);
            }

            if (recordAdded.Value)
            {
                // we are required to raise an event for Insert Commands
                LifeMgrDataSet.SellerDeptAisleRow row = DB.GlobalDBaccess.gSellerDeptAisleTable.
                    FindBySellerIDDeptID(sellerID.Value, deptID.Value);

                DB.GlobalDBaccess.gSellerDeptAisleTable.RaiseSellerDeptAisleRowAdded(row, DataRowAction.Add);
            }

            return lRetVal;
        }

        /// <summary>
        /// Passes false because no tables are refilled here; handlers that need current data must
        /// reload it themselves.
        /// </summary>
        public override int CloneSellerDeptAisle_Default(int? sellerIDToCopyTo)
        {
            // dims
            int lRetVal;

            // exec base
            lRetVal = base.CloneSellerDeptAisle_Default(sellerIDToCopyTo);

            RaiseDefaultAislesAssigned(sellerIDToCopyTo, false);

            return lRetVal;
        }

        /// <summary>
        /// The base return value is discarded. The three refills finish before the event is raised,
        /// so handlers that see TablesReloaded as true can read the global tables directly.
        /// </summary>
        public virtual void CloneSellerDeptAisle_Default_RefetchTables(int? sellerIDToCopyTo)
        {
            // exec base
            base.CloneSellerDeptAisle_Default(sellerIDToCopyTo);

            DB.GlobalDBaccess.gSellerAisleTableAdapter.Fill(DB.GlobalDBaccess.gSellerAisleTable);
            DB.GlobalDBaccess.gSellerDeptAisleTableAdapter.Fill(DB.GlobalDBaccess.gSellerDeptAisleTable);
            DB.GlobalDBaccess.gShoppingItemViewTableAdapter.Fill(DB.GlobalDBaccess.gShoppingItemViewTable);

            RaiseDefaultAislesAssigned(sellerIDToCopyTo, true);
        }

        private void RaiseDefaultAislesAssigned(int? sellerIDToCopyTo, bool pTablesReloaded)
        {
            // With no subscribers, or a null seller ID, the clone still runs but no event is
            // raised.
            if (this.mDefaultAislesAssignedEH != null && sellerIDToCopyTo.HasValue)
            {
                DefaultAislesAssignedArgs eventArgs = new DefaultAislesAssignedArgs(
                    sellerIDToCopyTo.Value, pTablesReloaded);

                this.mDefaultAislesAssignedEH(this, eventArgs);
            }
        }

        public event DefaultAislesAssignedEventHandler DefaultAislesAssigned
        {
            // Synchronized locks on this adapter instance, so concurrent add and remove calls on
            // the same adapter don't lose each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mDefaultAislesAssignedEH += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mDefaultAislesAssignedEH -= value;
            }
        }

        public delegate void DefaultAislesAssignedEventHandler(object sender, DefaultAislesAssignedArgs e);

        public class DefaultAislesAssignedArgs : EventArgs
        {
            /// <summary>
            /// The -1 initializer is always overwritten, because the only constructor assigns
            /// pSellerID.
            /// </summary>
            private readonly int mSellerID = -1;
            private readonly bool mTablesReloaded;

            public DefaultAislesAssignedArgs(int pSellerID, bool pTablesReloaded)
            {
                this.mSellerID = pSellerID;
                this.mTablesReloaded = pTablesReloaded;
            }

            public int SellerID
            {
                get
                {
                    return this.mSellerID;
                }
            }

            public bool TablesReloaded
            {
                get
                {
                    return this.mTablesReloaded;
                }
            }
        }
    }
}
