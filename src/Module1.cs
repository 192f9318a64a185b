/*
 * Supplies the handle glue for the about window and its model, plain WPF windows, WPFCWindow,
 * WindowInteropHelper and FMWindow. It uses the same cycle as the other dialogs: a 64-bit GCHandle
 * slot is filled by Alloc or Copy, retargeted by Set, read by Get, and released and zeroed by
 * Free. The file declares P/Invoke entry points for user32 window functions. It also carries
 * fixed-result stubs, release calls forwarded to native helpers, a converter from one open-mode
 * bit set to another, and an allocator for arrays of 96-byte elements.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Reports false for every window; the bool crosses to native callers as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDetached(InteropWindow* _this)
    {
        return false;
    }

    /// <summary>
    /// Casts the handle target to AboutManagedModel; a zeroed slot throws
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::AboutManagedModel GetAboutModel(AboutModelHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::AboutManagedModel)_handle.Target;
    }
    
    /// <summary>
    /// Frees the model handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAboutModelHandle(AboutModelHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Casts the handle target to AboutWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.About.AboutWindow GetAboutWindow(AboutWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.About.AboutWindow)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the about-window handle in place and returns the same slot pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AboutWindowHandle* SetAboutWindow(AboutWindowHandle* _this, global::WindowsUI.About.AboutWindow _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the about-window handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAboutWindowHandle(AboutWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Gives _this its own handle to the source's AboutWindow; both slots must be freed separately.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AboutWindowHandle* CopyAboutWindowHandle(AboutWindowHandle* _this, AboutWindowHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }

    /// <summary>
    /// Retargets the window handle in place; AllocWindowHandle or CopyWindowHandle must have filled
    /// the slot first.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe WindowHandle* SetWindow(WindowHandle* _this, global::System.Windows.Window _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the window handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeWindowHandle(WindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates a separate handle to the source's target and overwrites _this without reading it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe WindowHandle* CopyWindowHandle(WindowHandle* _this, WindowHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Stores a new null-target handle, so GetWindow returns null until SetWindow runs.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe WindowHandle* AllocWindowHandle(WindowHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    /// <summary>
    /// Reads the first 64-bit value at _this and passes it to log.
    /// </summary>
    internal static unsafe void LogHandleValue(msclr.interop.details.ec* _this) {
        log(*(long*)_this);
    }
    internal static unsafe void ResetCallbackBuffer(std.cb* _this)
    {
    }
    
    /// <summary>
    /// Casts the handle target to System.Windows.Window, so any Window subclass passes.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Windows.Window GetWindow(WindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::System.Windows.Window)_handle.Target;
    }
    /// <summary>
    /// Casts the handle target to WPFCWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WPFC.WPFCWindow GetWPFCWindow(WPFCWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WPFC.WPFCWindow)_handle.Target;
    }

    /// <summary>
    /// Returns the parent window, or the owner of a top-level popup, and null when there is
    /// neither.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe NativeWindowHandle* GetParent(NativeWindowHandle* hWnd);

    /// <summary>
    /// Nonzero while the handle still identifies an existing window.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe int IsWindow(NativeWindowHandle* hWnd);

    /// <summary>
    /// Queues the message and returns without waiting for it to be handled; nonzero means it was
    /// posted.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe int PostMessageW(NativeWindowHandle* hWnd, uint msg, ulong wParam, long lParam);

    /// <summary>
    /// Returns only after the target window procedure has processed the message, and passes back
    /// that procedure's result.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe long SendMessageW(NativeWindowHandle* hWnd, uint msg, ulong wParam, long lParam);

    /// <summary>
    /// Returns the focus window attached to the calling thread's message queue, or null.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe NativeWindowHandle* GetFocus();

    /// <summary>
    /// Returns the window that had focus before the call, or null.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe NativeWindowHandle* SetFocus(NativeWindowHandle* hWnd);

    /// <summary>
    /// Works only on windows created by the calling thread; nonzero on success.
    /// </summary>
    [DllImport("user32.dll")]
    internal static extern unsafe int DestroyWindow(NativeWindowHandle* hWnd);
    internal static unsafe void ResetStdBuffer(std.cc._Bxty* _this)
    {
    }
    /// <summary>
    /// Returns long.MaxValue, 9223372036854775807, for every object.
    /// </summary>
    internal static unsafe ulong GetMaximumCount(std.bx* _this)
    {
        return (ulong)long.MaxValue;
    }
    /// <summary>
    /// Treats the stream as a Draco.RefCountedObj and releases it through ReleaseRefCountedObj.
    /// </summary>
    internal static unsafe void ReleaseSwapStream(Draco.SwapIStream* _this) {
        ReleaseRefCountedObj((Draco.RefCountedObj*)_this);
    }
    internal static unsafe void ReleaseFunctionObject(std.NativeBlock24_11* _this) {
        iqd(_this);
    }
    /// <summary>
    /// Passes the pointer itself to iqe, whereas ReleaseIhHandle reads the stored value and skips
    /// zero.
    /// </summary>
    internal static unsafe void ReleaseDnObject(std.dn* _this) {
        iqe(_this);
    }

    /// <summary>
    /// Frees the interop-helper handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeInteropHelperHandle(InteropHelperHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates a separate handle to the source's WindowInteropHelper; each slot is freed on its
    /// own.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe InteropHelperHandle* CopyInteropHelperHandle(InteropHelperHandle* _this, InteropHelperHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Stores a new null-target handle for the interop helper.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe InteropHelperHandle* AllocInteropHelperHandle(InteropHelperHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Frees the FMWindow handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeFMWindowHandle(FMWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Gives _this its own handle to the source's FMWindow, overwriting _this unread.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe FMWindowHandle* CopyFMWindowHandle(FMWindowHandle* _this, FMWindowHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Stores a new null-target handle, ready for SetFMWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FMWindowHandle* AllocFMWindowHandle(FMWindowHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Casts the handle target to WindowInteropHelper.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Windows.Interop.WindowInteropHelper GetWindowInteropHelper(InteropHelperHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::System.Windows.Interop.WindowInteropHelper)_handle.Target;
    }
    
    /// <summary>
    /// Casts the handle target to FMWindow; it is null before SetFMWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.FMWindow GetFMWindow(FMWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.FMWindow)_handle.Target;
    }
    internal static int ConvertOpenModeFlags(int _Mode) {
        // Input bit 1 picks the start value: 0 when it is set, 4 when it is clear.
        int _Cmode = ((_Mode & 1) != 0) ? 0 : 4;
        // Each remaining input bit maps to one output bit. A clear bit 2 adds 2, bit 8 adds 8 and
        // bit 4 adds 16. For example, _Mode 13 (1+4+8) gives 0|2|8|16 = 26, _Mode 0 gives 6, and
        // _Mode 3 gives 0.
        if ((_Mode & 2) == 0)
        {
            _Cmode |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            _Cmode |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            _Cmode |= 16;
        }
        return _Cmode;
    }
    internal static unsafe void ReleaseGbBuffer(std.gb* _this) {
        iqv((std.fw*)_this);
    }
    /// <summary>
    /// Passes the same pointer twice, once as std.fy* and once as std.ga*.
    /// </summary>
    internal static unsafe void ResetFoBuffer(std.fo* _this) {
        irg((std.fy*)_this, (std.ga*)_this);
    }
    internal static unsafe std.fx* AllocateGaArray(std.ga* _al, ulong _Count) {
        // Keeps _Count * 96 inside ulong: this limit times 96 is 18446744073709551552, the largest
        // multiple of 96 that fits.
        if (_Count > 192153584101141162)
        {
            ThrowLengthError();
        }
        ulong _Bytes = _Count * 96;
        void* ptr;
        // 42 elements are 4032 bytes and go to @new, 43 elements are 4128 bytes and go to
        // NewAligned, and 0 returns null.
        if (_Bytes >= 4096)
        {
            ptr = NewAligned(_Bytes);
        }
        else if (_Bytes != 0)
        {
            ptr = @new(_Bytes);
        }
        else
        {
            ptr = null;
        }
        return (std.fx*)ptr;
    }
    /// <summary>
    /// Placement-form delete with an empty body, so nothing passed to it is released.
    /// </summary>
    internal static unsafe void delete(void* _Ptr, void* _Place, m.__clr_placement_new_t _Tag) {
    }
}
