using System;

namespace ShopMgr.Custom_Binding_Source
{
    /// <summary>
    /// Keeps a binding source's entries in step with database tables. A subclass fills the list
    /// from its tables in Perform_DBsynchronization and, in Bind_ToTableData, hooks the tables'
    /// change events so that a change only marks the list for reload (ReloadBindingSource); the
    /// owner runs the reload when it suits it, or on NeedToReloadBindingSource.
    /// </summary>
    public abstract class Cbs_DBinterfaceBase
    {
        protected CbsBase mBindingSource;
        private bool mReloadBindingSource;
        private bool mSuspendDBsyncronization;

        /// <summary>
        /// Raised each time a table change marks the list for reload.
        /// </summary>
        public event EventHandler NeedToReloadBindingSource;

        /// <summary>
        /// Assigning a different binding source binds it to the tables (and loads it when they
        /// already hold rows). Null unbinds.
        /// </summary>
        public CbsBase BindingSource
        {
            get { return mBindingSource; }
            set
            {
                if (mBindingSource == value)
                    return;
                mBindingSource = value;
                if (mBindingSource != null)
                    Bind_ToTableData();
            }
        }

        /// <summary>
        /// While true, table changes are not flagged and reloads are skipped, so code that writes
        /// the tables and updates the list itself is not undone by a reload.
        /// </summary>
        public bool SuspendDBsyncronization
        {
            get { return mSuspendDBsyncronization; }
            set { mSuspendDBsyncronization = value; }
        }

        /// <summary>
        /// True when the list no longer matches the tables. Setting it true raises
        /// NeedToReloadBindingSource; a completed reload sets it false.
        /// </summary>
        public bool ReloadBindingSource
        {
            get { return mReloadBindingSource; }
            set
            {
                mReloadBindingSource = value;
                if (mReloadBindingSource && NeedToReloadBindingSource != null)
                    NeedToReloadBindingSource(this, EventArgs.Empty);
            }
        }

        protected abstract void Bind_ToTableData();

        public abstract void Perform_DBsynchronization();
    }
}
