/*
 * Bridges native handle slots to the add-on creation dialog and its managed model. Each slot is a
 * 64-bit value in native memory that holds a GCHandle. The getters cast its target back, the
 * setter retargets it, the copier duplicates it and the free methods release it. The file also has
 * two pointer pass-throughs and an allocator for arrays of Draco.unistring elements.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Casts the handle target to the model type. A zeroed slot makes the IntPtr-to-GCHandle
    /// conversion throw InvalidOperationException, and a target of another type throws
    /// InvalidCastException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::AddonCreationDialogManagedModel GetAddonCreationModel(AddonModelHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::AddonCreationDialogManagedModel)_handle.Target;
    }
    
    /// <summary>
    /// Frees the handle, then writes 0 to the slot, so a later get or free through this slot throws
    /// in the conversion instead of using a released handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAddonModelHandle(AddonModelHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.AddonCreation.AddonCreationDialog GetAddonCreationDialog(AddonDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.AddonCreation.AddonCreationDialog)_handle.Target;
    }
    
    /// <summary>
    /// Changes the target of the handle already in the slot without allocating one, so the slot
    /// must already hold a live handle. The same slot pointer is returned.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe AddonDialogHandle* SetAddonCreationDialog(AddonDialogHandle* _this, global::WindowsUI.AddonCreation.AddonCreationDialog _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeAddonDialogHandle(AddonDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates a second, independent handle to the source's target. Source and copy must each be
    /// freed on their own, and whatever _this held before is overwritten without being read.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AddonDialogHandle* CopyAddonDialogHandle(AddonDialogHandle* _this, AddonDialogHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    /// <summary>
    /// Returns the pointer unchanged; the method below does the same for its type.
    /// </summary>
    internal static unsafe IAddonCreationModel** PassThroughAddonModelPointer(IAddonCreationModel** _Arg)
    {
        return _Arg;
    }
    internal static unsafe std._Ref_count_base** PassThroughRefCountPointer(std._Ref_count_base** _Arg)
    {
        return _Arg;
    }
    internal static unsafe Draco.unistring* AllocateUnistringArray(std.fs* _this, ulong _Count)
    {
        // Keeps _Count * 32 inside ulong: this limit times 32 is 2^64 − 32, the largest multiple
        // of 32 that fits.
        if (_Count > 576460752303423487)
        {
            ThrowLengthError();
        }
        ulong _Bytes = _Count * 32;
        void* ptr;
        // 4096 bytes or more go to NewAligned, smaller nonzero sizes go to @new, and zero returns
        // null with no allocation call. For example, 200 elements are 6400 bytes and take the
        // first path, while 10 elements are 320 bytes and take the second.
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
        return (Draco.unistring*)ptr;
    }
}
