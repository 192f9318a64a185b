using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WPFC
{
    public partial class WPFCControlHwndHost : WPFCHwndHost
    {
        // The native controls that a host window holds
        private static readonly HashSet<long> sHostedControls = new HashSet<long>();

        // Moves the native control from its dialog to the host window's top left; its notifications
        // go on to the dialog (mControlParent).
        unsafe protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            HandleRef host = base.BuildWindowCore(hwndParent);
            if (mControlHwnd != null)
            {
                // Read before SetParent replaces it; this dialog keeps getting the control's
                // notifications.
                mControlParent = User32.GetParent(mControlHwnd);
                User32.SetParent(mControlHwnd, mHostHwnd);
                // Moves the control to 0,0 in the host; SWP_NOSIZE and SWP_NOZORDER keep its size
                // and z-order.
                User32.SetWindowPos(mControlHwnd, null, 0, 0, 0, 0, SetWindowPosFlags.SWP_NOZORDER | SetWindowPosFlags.SWP_NOSIZE);
                sHostedControls.Add((long)mControlHwnd);
            }

            GC.KeepAlive(this);
            return host;
        }

        unsafe protected override void SetControlFocus()
        {
            User32.SetFocus(mControlHwnd);
            GC.KeepAlive(this);
        }

        unsafe public static int IsHostedControl(NativeWindow* pWnd)
        {
            // 1 for a handle in the set; 0 for a null pointer or any other handle.
            return (pWnd != null && sHostedControls.Contains((long)pWnd->m_hWnd)) ? 1 : 0;
        }
    }
}
