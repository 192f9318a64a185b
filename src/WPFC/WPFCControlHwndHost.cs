/*
 * Hosts a native Win32 control inside a WPF element and carries focus, clicks, commands and sizing
 * between the two sides. When a Button gains keyboard focus, native focus moves to the control,
 * and a click becomes a WM_COMMAND sent to the control's parent. WM_COMMAND messages that arrive
 * at the host window are relayed to the same parent. Size changes of the element resize the native
 * window. mControlHwnd starts null and is set through SetControlHwnd, and OnRenderSizeChanged
 * skips resizing until it has been set.
 */
using System;

using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Runtime.InteropServices;

namespace WPFC
{
    public partial class WPFCControlHwndHost : WPFCHwndHost
    {
        /// <summary>
        /// Native handle of the hosted control, and the target of focus, UI-state messages and
        /// resizing.
        /// </summary>
        protected unsafe NativeWindowHandle* mControlHwnd;
        /// <summary>
        /// Receives the WM_COMMAND messages built by OnClick and relayed by WndProc.
        /// </summary>
        protected unsafe NativeWindowHandle* mControlParent;

        unsafe public WPFCControlHwndHost(System.Windows.FrameworkElement element) : base(element)
        {
            mControlHwnd = null;
            mControlParent = null;
        }

        unsafe public void SetControlHwnd(NativeWindowHandle* controlHWnd)
        {
            mControlHwnd = controlHWnd;
        }

        unsafe public NativeWindowHandle* GetControlHwnd()
        {
            return mControlHwnd;
        }

        unsafe public NativeWindowHandle* GetHostHwnd()
        {
            return mHostHwnd;
        }

        unsafe public void OnGotKeyboardFocus(Object sender, KeyboardFocusChangedEventArgs e)
        {
            if (sender is Button)
            {
                // When Shift+Tab lands here, focus moves back to the previous WPF element, so
                // reverse tabbing passes over the host. The equality test requires Shift alone, so
                // Ctrl+Shift+Tab takes the other branch.
                if (Keyboard.Modifiers == ModifierKeys.Shift && e.KeyboardDevice.IsKeyDown(Key.Tab))
                {
                    TraversalRequest traversalRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                    mElement.MoveFocus(traversalRequest);
                }
                else
                {
                    // Gives the native control real Win32 focus, then sends two WM_UPDATEUISTATE
                    // messages to update its focus and keyboard-cue state.
                    User32.SetFocus(mControlHwnd);
                    User32.SendMessageW(mControlHwnd, WindowsMessages.WM_UPDATEUISTATE, new IntPtr(0x10002), IntPtr.Zero);
                    User32.SendMessageW(mControlHwnd, WindowsMessages.WM_UPDATEUISTATE, new IntPtr(0x40001), IntPtr.Zero);
                }
            }

            // Keeps this host reachable until the native calls above, which use only raw handle
            // fields, have returned.
            GC.KeepAlive(this);
        }

        unsafe public void OnClick(Object sender, RoutedEventArgs e)
        {
            if (sender is Button)
            {
                NativeWindowHandle* hwnd = mControlHwnd;
                // The WM_COMMAND wParam holds the control ID truncated to 16 bits, with a zero
                // high word. For example, ID 1001 gives wParam 0x3E9, and lParam is the control
                // handle.
                IntPtr WParam = (IntPtr)((UInt16)User32.GetDlgCtrlID(mControlHwnd));

                User32.SendMessageW(mControlParent, WindowsMessages.WM_COMMAND, WParam, hwnd);
            }

            GC.KeepAlive(this);
        }

        unsafe public static int EnableControlHwnd(NativeWindow* pWnd, int enable)
        {
            // Returns 1 after enabling or disabling a window recognised as a hosted control, and 0
            // otherwise.
            if (IsHostedControl(pWnd) != 0)
            {
                pWnd->EnableWindow(enable);
                return 1;
            }

            return 0;
        }

        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            base.DestroyWindowCore(hwnd);
        }

        unsafe protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Command notifications that reach the host window are relayed unchanged to the
            // control's parent, then still passed to the base procedure.
            if (msg == (int)WindowsMessages.WM_COMMAND)
            {
                User32.SendMessageW(mControlParent, WindowsMessages.WM_COMMAND, wParam, lParam);
            }

            GC.KeepAlive(this);
            return base.WndProc(hwnd, msg, wParam, lParam, ref handled);
        }

        unsafe protected override Boolean TabIntoCore(System.Windows.Input.TraversalRequest request)
        {
            Boolean retVal = false;
            // Tabbing in is refused while the native control is disabled. Returning false lets WPF
            // move on to the next element.
            if (User32.IsWindowEnabled(mControlHwnd) != 0) 
            {
                User32.SetFocus(mControlHwnd);
                User32.SendMessageW(mControlHwnd, WindowsMessages.WM_UPDATEUISTATE, new IntPtr(0x10002), IntPtr.Zero);
                
                retVal = true;
            }
            GC.KeepAlive(this);

            return retVal;
        }
        /// <summary>
        /// Returning false tells WPF that no accelerator was consumed here, so normal key
        /// processing continues.
        /// </summary>
        protected override bool TranslateAcceleratorCore(ref MSG msg, ModifierKeys modifiers)
        {
            return false;
        }

        unsafe protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            if (mControlHwnd != null)
            {
                // Element sizes are in device-independent units, and scaling by the DPI factor
                // gives pixels. For example, 100 x 30 at factor 1.5 becomes 150 x 45, truncated
                // toward zero.
                float dpiFactor = User32.GetDpiFactor();
                int height, width;
                height = (int)(mElement.ActualHeight * dpiFactor);
                width = (int)(mElement.ActualWidth * dpiFactor);
                // NOMOVE and NOZORDER make this a pure resize that keeps the control's position
                // and stacking order.
                User32.SetWindowPos(mControlHwnd, null, 0, 0, width, height,
                                        SetWindowPosFlags.SWP_NOZORDER
                                       | SetWindowPosFlags.SWP_NOMOVE);

            }
            GC.KeepAlive(this);
        }
    }
}
