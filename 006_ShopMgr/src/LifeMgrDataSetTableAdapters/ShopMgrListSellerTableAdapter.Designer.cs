#pragma warning disable 1591

namespace ShopMgr.LifeMgrDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public class ShopMgrListSellerTableAdapter : ListSellerTableAdapter{
    
		private System.EventHandler hs;
		
		public override int Fill(LifeMgrDataSet.ListSellerDataTable pDataTable) 
		{
			DataSetInterface.fetchingTable = true;
			pDataTable.FillingTable = true;
			int ret = base.Fill (pDataTable);
			pDataTable.FillingTable = false;
			DataSetInterface.fetchingTable = false;
			// raise the 'DataTable_Filled ' event if other callbacks are connected
			if (hs != null) 
				hs(this,System.EventArgs.Empty);
			return ret;
		}

		public event System.EventHandler DataTable_Filled
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {hs += value;}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {hs -= value;}
		}
    }
    

}

#pragma warning restore 1591
