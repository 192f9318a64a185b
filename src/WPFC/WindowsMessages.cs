/*
 * Holds Win32 message codes, SetWindowPos and RedrawWindow flag values, and a parameterless
 * callback type for native window calls.
 */
using System;

namespace WPFC
{
    // Windows messages that the controls send to their native windows
    public static class WindowsMessages
    {
        public const uint WM_SETFOCUS = 0x0007;
        public const uint WM_PAINT = 0x000F;
        public const uint WM_COMMAND = 0x0111;
        public const uint WM_UPDATEUISTATE = 0x0128;
    }

    /// <summary>
    /// Flags makes these bit values combinable, e.g. SWP_NOSIZE | SWP_NOMOVE yields 0x0003.
    /// </summary>
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004
    }

    /// <summary>
    /// Combining RDW_INVALIDATE | RDW_ERASE yields 0x0005.
    /// </summary>
    [Flags]
    public enum RedrawWindowFlags : uint
    {
        RDW_INVALIDATE = 0x0001,
        RDW_ERASE = 0x0004
    }

    public delegate void RefreshDelegate();
}
