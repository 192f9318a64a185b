/*
 * Declares the user32 functions that the WPFC controls call on native windows, with window handles
 * typed as NativeWindowHandle* so that callers pass their native window pointers straight through.
 * SendMessageW is declared three times for the same export, each with different parameter types
 * for the message arguments. GetDpiFactor turns the system DPI into a scale factor.
 */
using System;
using System.Runtime.InteropServices;

namespace WPFC
{
    // The Windows functions that the controls call on their native windows
    public static class User32
    {
        /// <summary>
        /// wParam and lParam are passed as pointer-sized integers, for messages whose arguments are
        /// plain values.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern IntPtr SendMessageW(NativeWindowHandle* hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This overload passes a second window handle as lParam, so the caller needs no cast to
        /// IntPtr.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern IntPtr SendMessageW(NativeWindowHandle* hWnd, uint msg, IntPtr wParam, NativeWindowHandle* lParam);

        /// <summary>
        /// The ulong wParam overload takes a 64-bit value such as a WM_COMMAND wParam built from a
        /// notification code and a control ID.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern IntPtr SendMessageW(NativeWindowHandle* hWnd, uint msg, ulong wParam, IntPtr lParam);

        /// <summary>
        /// PostMessageW queues the message and returns at once; it returns nonzero when the message
        /// was posted.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern int PostMessageW(NativeWindowHandle* hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        unsafe public static extern NativeWindowHandle* SetFocus(NativeWindowHandle* hWnd);

        [DllImport("user32.dll")]
        unsafe public static extern NativeWindowHandle* GetParent(NativeWindowHandle* hWnd);

        [DllImport("user32.dll")]
        unsafe public static extern NativeWindowHandle* SetParent(NativeWindowHandle* hWndChild, NativeWindowHandle* hWndNewParent);

        [DllImport("user32.dll")]
        unsafe public static extern int GetDlgCtrlID(NativeWindowHandle* hWnd);

        [DllImport("user32.dll")]
        unsafe public static extern int IsWindowEnabled(NativeWindowHandle* hWnd);

        [DllImport("user32.dll")]
        unsafe public static extern int DestroyWindow(NativeWindowHandle* hWnd);

        /// <summary>
        /// Unlike the other declarations, RedrawWindow takes the window handle as a long, so
        /// callers cast their handle pointers.
        /// </summary>
        [DllImport("user32.dll")]
        unsafe public static extern int RedrawWindow(long hWnd, void* lprcUpdate, void* hrgnUpdate, RedrawWindowFlags flags);

        [DllImport("user32.dll")]
        unsafe public static extern int SetWindowPos(NativeWindowHandle* hWnd, NativeWindowHandle* hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags);

        /// <summary>
        /// CharSet.Unicode marshals className and windowName as UTF-16, which is what the W entry
        /// point expects.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        unsafe public static extern NativeWindowHandle* CreateWindowExW(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, NativeWindowHandle* parent, IntPtr menu, IntPtr instance, IntPtr param);

        /// <summary>
        /// The name is an IntPtr so that an integer resource ID can be passed in place of a string
        /// name.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr LoadImageW(IntPtr instance, IntPtr name, uint type, int cx, int cy, uint load);

        [DllImport("user32.dll")]
        public static extern int DestroyIcon(IntPtr icon);

        [DllImport("user32.dll")]
        private static extern uint GetDpiForSystem();

        // The screen's scale: 1.0 at 96 dpi
        public static float GetDpiFactor()
        {
            // For example, 144 dpi gives 1.5 and 120 dpi gives 1.25.
            return GetDpiForSystem() / 96.0f;
        }
    }
}
