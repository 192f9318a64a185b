/*
 * Records one registered accelerator: its modifier, WPF key, command id and native window pointer,
 * all set together by the constructor.
 */
using System.Windows.Input;

namespace WPFC
{
    // Helper struct to store registered keys
    struct RegisteredAcceleratorKey
    {
        public int mModifierKey;
        public Key mAcceleratorKey;
        public int mCommandID;
        /// <summary>
        /// A raw native window pointer; this struct neither owns nor frees it.
        /// </summary>
        unsafe public NativeWindowHandle* mHwnd;

        public unsafe RegisteredAcceleratorKey(int modifier, Key key, int cmd, NativeWindowHandle* hwnd)
        {
            mModifierKey = modifier;
            mAcceleratorKey = key;
            mCommandID = cmd;
            mHwnd = hwnd;
        }
    };
}
