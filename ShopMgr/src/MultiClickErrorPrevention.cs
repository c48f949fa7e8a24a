/*
 * Swallows left-button presses for a short time after a caller arms it, so quick repeat clicks
 * never reach controls. Setting RunMultiClickTimer to true starts a 100 ms timer, and its tick
 * stops the timer and clears the flag. Once added as an application message filter,
 * PreFilterMessage discards left-button-down messages while the flag is set.
 */
namespace ShopMgr
{
    using System.Windows.Forms;

    public class MultiClickErrorPrevention : IMessageFilter
    {
        private const int FWJ_WM_LEFTBUTTONDOWN = 0x0201;

        private readonly Timer mMultiClickStopError = new Timer();

        public MultiClickErrorPrevention()
        {
            mMultiClickStopError.Interval = 100;
            mMultiClickStopError.Tick += mMultiClickStopError_Tick;
        }

        private bool mRunMultiClickTimer;

        public bool RunMultiClickTimer
        {
            get { return mRunMultiClickTimer; }
            set
            {
                // Only a false-to-true change has an effect; assigning false is ignored, so the
                // flag clears only when the timer ticks.
                if (mRunMultiClickTimer != value)
                {
                    if (value)
                    {
                        mRunMultiClickTimer = value;
                        mMultiClickStopError.Start();
                    }
                }
            }
        }

        private void mMultiClickStopError_Tick(object sender, System.EventArgs e)
        {
            mMultiClickStopError.Stop();
            mRunMultiClickTimer = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // 0x0201 is the Windows left-button-down message; returning true stops it from being
            // dispatched.
            if (mRunMultiClickTimer && m.Msg == FWJ_WM_LEFTBUTTONDOWN)
            {
                Log.HistoryBufferForErrorLog(
                    "Preventing accidental user multi click error in application.");
                return true;
            }
            return false;
        }
    }
}
