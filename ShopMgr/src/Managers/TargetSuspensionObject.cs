using System;

namespace ShopMgr.Managers
{
    /// <summary>
    /// Counts nested suspensions of a target routine (an event handler, a filter pass, a reload).
    /// Each PreventTargetRun must be paired with one AllowTargetRun; the target may run only while
    /// no suspension is outstanding, and PreventTargetRunEnded is raised when the last one ends.
    /// </summary>
    public class TargetSuspensionObject
    {
        private int mSuspendCount;

        /// <summary>
        /// Raised by the AllowTargetRun that releases the last outstanding suspension.
        /// </summary>
        public event EventHandler PreventTargetRunEnded;

        public void PreventTargetRun()
        {
            mSuspendCount++;
        }

        /// <summary>
        /// An unmatched call (no suspension outstanding) does nothing.
        /// </summary>
        public void AllowTargetRun()
        {
            if (mSuspendCount == 0)
                return;

            mSuspendCount--;
            if (mSuspendCount == 0 && PreventTargetRunEnded != null)
                PreventTargetRunEnded(this, EventArgs.Empty);
        }

        public bool CanTargetRun()
        {
            return mSuspendCount == 0;
        }
    }
}
