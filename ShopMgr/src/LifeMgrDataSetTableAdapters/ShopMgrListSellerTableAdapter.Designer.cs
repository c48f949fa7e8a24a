#pragma warning disable 1591

namespace ShopMgr.LifeMgrDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public class ShopMgrListSellerTableAdapter : ListSellerTableAdapter{
    
		private System.EventHandler mDataTable_Filled;
		
		public override int Fill(LifeMgrDataSet.ListSellerDataTable pDataTable) 
		{
			DataSetInterface.fetchingTable = true;
			pDataTable.FillingTable = true;
			int ret = base.Fill (pDataTable);
			pDataTable.FillingTable = false;
			DataSetInterface.fetchingTable = false;
			// raise the 'DataTable_Filled ' event if other callbacks are connected
			if (mDataTable_Filled != null) 
				mDataTable_Filled(this,System.EventArgs.Empty);
			return ret;
		}

		public event System.EventHandler DataTable_Filled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {mDataTable_Filled += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {mDataTable_Filled -= value;}
		}
    }
    

}

#pragma warning restore 1591
