/*
 * Creates the native child window that WPF's HwndHost embeds for the element. WPFCControlHwndHost
 * calls this first and then moves a native control into the new window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Threading;

namespace WPFC
{
    public partial class WPFCHwndHost : HwndHost
    {
        /// <summary>
        /// WS_VISIBLE is not among these styles, so the window is created hidden.
        /// </summary>
        private const uint WS_CHILD = 0x40000000;
        private const uint WS_CLIPCHILDREN = 0x02000000;

        // Creates the host window under the parent; it shows on the first timer tick
        unsafe protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // The element's actual size is truncated to whole pixels, for example 120.7 by 30.4
            // becomes 120 by 30, and an element that has not been laid out yet gives 0 by 0.
            mHostHwnd = User32.CreateWindowExW(0, "STATIC", "", WS_CHILD | WS_CLIPCHILDREN,
                                               0, 0, (int)mElement.ActualWidth, (int)mElement.ActualHeight,
                                               (NativeWindowHandle*)hwndParent.Handle, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);

            DispatcherTimer timer = new DispatcherTimer();
            timer.Tick += OnTimer;
            timer.Start();

            GC.KeepAlive(this);
            return new HandleRef(this, (IntPtr)mHostHwnd);
        }
    }
}
