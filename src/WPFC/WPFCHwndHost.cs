/*
 * Base WPF host for a native window, holding the wrapped WPF element and the native host handle.
 * It destroys that handle when WPF tears the host down. On every WM_PAINT it invalidates itself
 * and posts a paint request to the element's window. OnTimer is a one-shot tick handler that shows
 * the host and calls the overridable SetControlFocus, unless SetNeedInitFocus(false) was called
 * first.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace WPFC
{
    public partial class WPFCHwndHost : HwndHost
    {
        protected FrameworkElement mElement;
        protected unsafe NativeWindowHandle* mHostHwnd;
        /// <summary>
        /// Defaults to true and decides whether OnTimer hands focus to the control.
        /// </summary>
        protected Boolean mInitFocus;

        unsafe public WPFCHwndHost(System.Windows.FrameworkElement element)
        {
            mElement = element;
            mHostHwnd = null;
            mInitFocus = true;
        }

        public void SetNeedInitFocus(Boolean value)
        {
            mInitFocus = value;
        }

        unsafe protected override void DestroyWindowCore(HandleRef hwnd)
        {
            User32.DestroyWindow(mHostHwnd);

            GC.KeepAlive(this);
        }

        unsafe protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == (int)WindowsMessages.WM_PAINT)
            {
                // Invalidates and erases this window, then asks the element's native window to
                // repaint as well, before the base procedure runs.
                User32.RedrawWindow(hwnd.ToInt64(), null, null, RedrawWindowFlags.RDW_INVALIDATE | RedrawWindowFlags.RDW_ERASE);
                User32.PostMessageW(WPFCHelper.GetObjectHwnd(mElement), WindowsMessages.WM_PAINT, IntPtr.Zero, IntPtr.Zero);
            }

            GC.KeepAlive(this);
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        protected virtual void SetControlFocus()
        {
        }

        private void OnTimer(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            // Stopping the timer and detaching the handler makes it run only once per timer.
            timer.Stop();
            timer.Tick -= OnTimer;

            this.Visibility = Visibility.Visible;
            if (mInitFocus)
            {
                SetControlFocus();
            }
        }
    }
}
