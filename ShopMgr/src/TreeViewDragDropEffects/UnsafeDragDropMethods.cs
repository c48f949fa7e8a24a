using System;
using System.Runtime.InteropServices;

namespace TreeViewDragDropEffects
{
    /// <summary>
    /// The Win32 image-list drag calls (comctl32) that draw the drag image. Where comctl32 cannot be
    /// loaded (Mono on Linux), there is no drag image: the calls do nothing and BeginDrag answers true,
    /// so the drag itself still goes ahead.
    /// </summary>
    public static class UnsafeDragDropMethods
    {
        private static bool mNativeUnavailable;

        [DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")]
        private static extern bool NativeBeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")]
        private static extern bool NativeDragMove(int x, int y);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")]
        private static extern void NativeEndDrag();

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        private static extern bool NativeDragLeave(IntPtr hwndLock);

        /// <summary>
        /// Runs a native call; false when comctl32 is missing here (the call is not tried again).
        /// </summary>
        private static bool TryNative(Action pCall)
        {
            if (mNativeUnavailable)
                return false;
            try
            {
                pCall();
                return true;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                mNativeUnavailable = true;
                return false;
            }
        }

        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            bool started = false;
            if (!TryNative(() => started = NativeBeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot)))
                return true;
            return started;
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            bool moved = false;
            return TryNative(() => moved = NativeDragMove(x, y)) && moved;
        }

        public static void ImageList_EndDrag()
        {
            TryNative(NativeEndDrag);
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            bool left = false;
            return TryNative(() => left = NativeDragLeave(hwndLock)) && left;
        }
    }
}
