/*
 * Holds the handle glue between native code and managed WPF objects: calc dialog, edit workspace,
 * button bar and button setup, segments controller, HUD subject, FMWindow, security window,
 * change-folder, signature, bar-code and microphone dialogs, and an HwndSource. Each handle is a
 * 64-bit GCHandle value stored in native memory and follows one cycle. Alloc creates an empty
 * normal handle, Set points it at an object, Get casts the target back, Copy makes a separate
 * second handle, and Free releases it and zeroes the slot. The rest are fixed-result stubs,
 * release calls forwarded to native helpers, an int array allocator, and runtime-class and
 * message-map getters for the interop windows.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Views the calc window as its InteropWindow base and returns the native window handle from
    /// InteropWindow_GetSafeHwnd as a long.
    /// </summary>
    internal static unsafe long GetInteropWindowHandle(CalcInteropWindow* _this) {
        return InteropWindow_GetSafeHwnd((InteropWindow*)_this);
    }

    /// <summary>
    /// Returns null while the handle has no target, as after AllocCalcDialogHandle and before
    /// SetCalcDialog. A zeroed slot throws InvalidOperationException in the conversion.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.Scripting.CalcDialog GetCalcDialogTarget(CalcDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.Scripting.CalcDialog)_handle.Target;
    }
    
    /// <summary>
    /// Performs exactly the steps of GetCalcDialogTarget, so both return the same object for a
    /// given slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.Scripting.CalcDialog GetCalcDialogHandle(CalcDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.Scripting.CalcDialog)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the handle in place without allocating, so AllocCalcDialogHandle or
    /// CopyCalcDialogHandle must have filled the slot first. The slot pointer comes back unchanged.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe CalcDialogHandle* SetCalcDialog(CalcDialogHandle* _this, global::WindowsUI.Scripting.CalcDialog _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Releases the handle and zeroes the slot. Any later Get, Set or Free through this slot then
    /// throws InvalidOperationException instead of touching a released handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeCalcDialogHandle(CalcDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates a new handle to the source slot's target and writes it into _this, overwriting the
    /// old contents unread. The two slots then hold separate handles that must each be freed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CalcDialogHandle* CopyCalcDialogHandle(CalcDialogHandle* _this, CalcDialogHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its 64-bit value, so getters
    /// return null until SetCalcDialog supplies a dialog. A normal handle keeps its target from
    /// being collected until it is freed.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe CalcDialogHandle* AllocCalcDialogHandle(CalcDialogHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    /// <summary>
    /// Reports true without looking at the window. MarshalAs U1 hands the bool to native callers as
    /// a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsScriptingWindowValid(ScriptingInteropWindow* _this) {
        return true;
    }
    internal static unsafe void ReleaseDpObject(std.dp* _this) {
        itz(_this);
    }
    /// <summary>
    /// Reinterprets the pointer as NativeBlock24_18*, so it goes through iui just as
    /// ReleaseNativeBlock24_18 does.
    /// </summary>
    internal static unsafe void ReleaseNativeBlock32_01(std.NativeBlock32_01* _this) {
        iui((std.NativeBlock24_18*)_this);
    }
    internal static unsafe void ReleaseNativeBlock24_06(std.NativeBlock24_06* _this) {
        iub(_this);
    }
    internal static unsafe void ReleaseNativeBlock24_13(std.NativeBlock24_13* _this) {
        iuc(_this);
    }

    /// <summary>
    /// Frees the edit-workspace handle and zeroes the slot, so reuse of the slot fails in the
    /// conversion.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeEditWorkspaceHandle(EditWorkspaceHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Gives _this its own handle to the same EditWorkspace; freeing either slot leaves the other
    /// valid.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe EditWorkspaceHandle* CopyEditWorkspaceHandle(EditWorkspaceHandle* _this, EditWorkspaceHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Returns null if the handle's target is null, and throws InvalidCastException if the target
    /// is not an EditWorkspace.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.Scripting.EditWorkspace GetEditWorkspace(EditWorkspaceHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.Scripting.EditWorkspace)_handle.Target;
    }
    internal static unsafe void ReleaseNativeBlock24_18(std.NativeBlock24_18* _this) {
        iui(_this);
    }
    /// <summary>
    /// Empty body: the range and allocator are left untouched, as in the short-range version below.
    /// </summary>
    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.hl* _Al) {
    }
    internal static unsafe void DestroyShortRange(short* _First, short* _Last, std.hn* _Al) {
    }
    internal static unsafe int* AllocateIntArray(std.hl* _al, ulong _Count)
    {
        // Keeps _Count * 4 inside ulong: this limit times 4 is 2^64 − 4.
        if (_Count > 4611686018427387903)
        {
            ThrowLengthError();
        }
        ulong _Bytes = _Count * 4;
        void* ptr;
        // 1024 ints are 4096 bytes and go to NewAligned, 1023 ints are 4092 bytes and go to @new,
        // and 0 gives null without an allocation call.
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
        return (int*)ptr;
    }
    /// <summary>
    /// Returns null for every window, so this path supplies no native event handler.
    /// </summary>
    internal static unsafe INativeEventHandler* GetNullNativeEventHandler(InteropWnd* _this) {
        return null;
    }
    /// <summary>
    /// Ignores the property value; the call has no effect.
    /// </summary>
    internal static unsafe void NotifyHudProperty(HUDNotificationSubjectInterop* _this, int hudUIProperty) {
    }

    /// <summary>
    /// Casts the handle target to ButtonBarSetupUI; a zeroed slot throws InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.ButtonBarSetupUI GetButtonBarSetup(ButtonBarHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.ButtonBarSetupUI)_handle.Target;
    }
    
    /// <summary>
    /// Frees the button-bar handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeButtonBarHandle(ButtonBarHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Casts the handle target to ButtonSetupUI.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.ButtonSetupUI GetButtonSetup(ButtonSetupHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.ButtonSetupUI)_handle.Target;
    }
    
    /// <summary>
    /// Frees the button-setup handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeButtonSetupHandle(ButtonSetupHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Casts the handle target to the segments interop controller.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::ManagedSegmentsInteropController GetSegmentsController(SegmentsControllerHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::ManagedSegmentsInteropController)_handle.Target;
    }
    
    /// <summary>
    /// Frees the controller handle and zeroes the slot, so the controller is no longer kept alive
    /// by it.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSegmentsControllerHandle(SegmentsControllerHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Returns the target as IManagedHUDNotificationSubject; any object implementing that interface
    /// passes the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.IManagedHUDNotificationSubject GetHudSubjectPrimary(HudSubjectHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.IManagedHUDNotificationSubject)_handle.Target;
    }
    
    /// <summary>
    /// Performs the same steps as GetHudSubjectPrimary, so both return the same object for a slot.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.IManagedHUDNotificationSubject GetHudSubjectSecondary(HudSubjectHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.IManagedHUDNotificationSubject)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the existing HUD handle; AllocHudSubjectHandle must have filled the slot first.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HudSubjectHandle* SetHudSubject(HudSubjectHandle* _this, global::WindowsUI.IManagedHUDNotificationSubject _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the HUD handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHudSubjectHandle(HudSubjectHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Stores a new handle with a null target, so both HUD getters return null until SetHudSubject
    /// runs.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe HudSubjectHandle* AllocHudSubjectHandle(HudSubjectHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Retargets an FMWindow handle in place; AllocFMWindowHandle or CopyFMWindowHandle must have
    /// filled the slot first.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe FMWindowHandle* SetFMWindow(FMWindowHandle* _this, global::WindowsUI.FMWindow _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    /// <summary>
    /// Treats the pointer as a Draco.unistring and passes it to DestroyUnistring.
    /// </summary>
    internal static unsafe void ReleaseIcObject(std.ic* _this) {
        DestroyUnistring((Draco.unistring*)_this);
    }
    internal static unsafe void ReleaseNativeBlock24_01(std.NativeBlock24_01* _this) {
        iwk(_this);
    }
    internal static unsafe void ReleaseNativeBlock24_14(std.NativeBlock24_14* _this) {
        iwl(_this);
    }
    /// <summary>
    /// Reads the slot's 64-bit value and calls iqe only when it is nonzero, so an empty slot is
    /// skipped.
    /// </summary>
    internal static unsafe void ReleaseIhHandle(std.ih* _this) {
        ulong _Myptr = (ulong)(*(long*)_this);
        if (_Myptr != 0)
        {
            iqe(_Myptr);
        }
    }
    
    /// <summary>
    /// Casts the handle target to ManageSecurityWindow.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.SecurityAccess.ManageSecurityWindow GetSecurityAccessWindow(SecurityWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.SecurityAccess.ManageSecurityWindow)_handle.Target;
    }
    
    /// <summary>
    /// Performs the same steps as GetSecurityAccessWindow, so both return the same object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.SecurityAccess.ManageSecurityWindow GetManageSecurityWindow(SecurityWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.SecurityAccess.ManageSecurityWindow)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the existing security-window handle; the slot must already hold a live handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SecurityWindowHandle* SetManageSecurityWindow(SecurityWindowHandle* _this, global::WindowsUI.SecurityAccess.ManageSecurityWindow _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the security-window handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSecurityWindowHandle(SecurityWindowHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates a separate handle to the source's target in _this; each of the two slots must be
    /// freed on its own.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe SecurityWindowHandle* CopySecurityWindowHandle(SecurityWindowHandle* _this, SecurityWindowHandle* handle) {
        IntPtr _pThis = new IntPtr(*(long*)handle);
        IntPtr _thisHandle;
        global::System.Runtime.InteropServices.GCHandle _result = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_result.Target);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    /// <summary>
    /// Returns null, so the change-folder window supplies no native server-folder model here.
    /// </summary>
    internal static unsafe IServerFolderNativeModel* GetNullServerFolderModel(ChangeFolderWnd* _this) {
        return null;
    }
    /// <summary>
    /// Every ...RuntimeClass method in this file returns the same GetBaseRuntimeClass result, so
    /// the change-folder and device-option windows all report one CRuntimeClass.
    /// </summary>
    internal static unsafe CRuntimeClass* GetChangeFolderRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    /// <summary>
    /// Unlike the runtime class, each window type gets its message map from its own base getter;
    /// this one uses GetChangeFolderBaseMessageMap.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetChangeFolderMessageMap(ChangeFolderWnd* _this) {
        return GetChangeFolderBaseMessageMap();
    }
    /// <summary>
    /// Casts the handle target to ChangeFolderDlg; it is null until SetChangeFolderDialog has run
    /// on a handle from AllocChangeFolderHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.UploadtoServer.ChangeFolderDlg GetChangeFolderDialog(ChangeFolderHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.UploadtoServer.ChangeFolderDlg)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the change-folder handle in place and returns the same slot pointer.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ChangeFolderHandle* SetChangeFolderDialog(ChangeFolderHandle* _this, global::WindowsUI.UploadtoServer.ChangeFolderDlg _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the change-folder handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeChangeFolderHandle(ChangeFolderHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Allocates an empty normal handle for the change-folder dialog, ready for
    /// SetChangeFolderDialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ChangeFolderHandle* AllocChangeFolderHandle(ChangeFolderHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Casts the handle target to HwndSource.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::System.Windows.Interop.HwndSource GetHwndSource(HwndSourceHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::System.Windows.Interop.HwndSource)_handle.Target;
    }
    /// <summary>
    /// Empty: pDX is ignored. The three CObject methods below are empty as well.
    /// </summary>
    internal static unsafe void ExchangeDialogData(NativeWindow* _this, CDataExchange* pDX) {
    }
    internal static unsafe void DumpObjectState(CObject* _this, CDumpContext* dc) {
    }
    internal static unsafe void ClearObjectState(CObject* _this) {
    }
    internal static unsafe void SerializeObjectState(CObject* _this, CArchive* ar) {
    }
    /// <summary>
    /// Passes the pointer to the single-argument delete.
    /// </summary>
    internal static unsafe void DeleteBuffer(void* _Ptr) {
        delete(_Ptr);
    }
    /// <summary>
    /// Returns null. The camera video, microphone, bar-code and signature getters below do the
    /// same, so none of the five device-option windows supplies a native model here.
    /// </summary>
    internal static unsafe IDeviceOptionsNativeModelWrapper* GetNullCameraStillOptionsModel(CameraStillOptionsInteropWnd* _this) {
        return null;
    }
    internal static unsafe IDeviceOptionsNativeModelWrapper* GetNullCameraVideoOptionsModel(CameraVideoOptionsInteropWnd* _this) {
        return null;
    }
    internal static unsafe IDeviceOptionsNativeModelWrapper* GetNullMicrophoneOptionsModel(MicrophoneOptionsInteropWnd* _this) {
        return null;
    }
    internal static unsafe IDeviceOptionsNativeModelWrapper* GetNullBarCodeOptionsModel(BarCodeOptionsInteropWnd* _this) {
        return null;
    }
    internal static unsafe IDeviceOptionsNativeModelWrapper* GetNullSignatureOptionsModel(SignatureOptionsInteropWnd* _this) {
        return null;
    }
    /// <summary>
    /// Same shared base runtime class as the change-folder window.
    /// </summary>
    internal static unsafe CRuntimeClass* GetCameraStillRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    /// <summary>
    /// Each device-option window returns the map from its own base getter.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetCameraStillMessageMap(CameraStillOptionsInteropWnd* _this) {
        return GetCameraStillBaseMessageMap();
    }
    internal static unsafe CRuntimeClass* GetCameraVideoRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    internal static unsafe AFX_MSGMAP* GetCameraVideoMessageMap(CameraVideoOptionsInteropWnd* _this) {
        return GetCameraVideoBaseMessageMap();
    }
    internal static unsafe CRuntimeClass* GetMicrophoneRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    internal static unsafe AFX_MSGMAP* GetMicrophoneMessageMap(MicrophoneOptionsInteropWnd* _this) {
        return GetMicrophoneBaseMessageMap();
    }
    internal static unsafe CRuntimeClass* GetBarCodeRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    internal static unsafe AFX_MSGMAP* GetBarCodeMessageMap(BarCodeOptionsInteropWnd* _this) {
        return GetBarCodeBaseMessageMap();
    }
    internal static unsafe CRuntimeClass* GetSignatureRuntimeClass()
    {
        return GetBaseRuntimeClass();
    }
    internal static unsafe AFX_MSGMAP* GetSignatureMessageMap(SignatureOptionsInteropWnd* _this) {
        return GetSignatureBaseMessageMap();
    }

    /// <summary>
    /// Casts the handle target to WPFSignatureOptionsDialog; it is null before
    /// SetSignatureOptionsDialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.WPFSignatureOptionsDialog GetSignatureOptionsDialog(SignatureDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.WPFSignatureOptionsDialog)_handle.Target;
    }
    
    /// <summary>
    /// Performs the same steps as GetSignatureOptionsDialog, so both return the same object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.WPFSignatureOptionsDialog GetSignatureOptionsTarget(SignatureDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.WPFSignatureOptionsDialog)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the signature handle created by AllocSignatureDialogHandle.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SignatureDialogHandle* SetSignatureOptionsDialog(SignatureDialogHandle* _this, global::WindowsUI.WPFSignatureOptionsDialog _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the signature handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeSignatureDialogHandle(SignatureDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Stores a new null-target handle for the signature dialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe SignatureDialogHandle* AllocSignatureDialogHandle(SignatureDialogHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Casts the handle target to WPFBarCodeOptionsDialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.WPFBarCodeOptionsDialog GetBarCodeOptionsDialog(BarCodeDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.WPFBarCodeOptionsDialog)_handle.Target;
    }
    
    /// <summary>
    /// Performs the same steps as GetBarCodeOptionsDialog, so both return the same object.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.WPFBarCodeOptionsDialog GetBarCodeOptionsTarget(BarCodeDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.WPFBarCodeOptionsDialog)_handle.Target;
    }
    
    /// <summary>
    /// Retargets the bar-code handle in place; AllocBarCodeDialogHandle must have filled the slot
    /// first.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe BarCodeDialogHandle* SetBarCodeOptionsDialog(BarCodeDialogHandle* _this, global::WindowsUI.WPFBarCodeOptionsDialog _target) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Target = _target;
        return _this;
    }
    
    /// <summary>
    /// Frees the bar-code handle and zeroes the slot.
    /// </summary>
    [System.Security.SecurityCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeBarCodeDialogHandle(BarCodeDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        _handle.Free();
        *(long*)_this = 0L;
    }
    
    /// <summary>
    /// Stores a new null-target handle for the bar-code dialog.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [global::System.Diagnostics.DebuggerStepThrough]
    internal static unsafe BarCodeDialogHandle* AllocBarCodeDialogHandle(BarCodeDialogHandle* _this) {
        IntPtr _thisHandle;
        _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(null);
        *(long*)_this = (long)_thisHandle.ToPointer();
        return _this;
    }
    
    /// <summary>
    /// Casts the handle target to WPFMicrophoneOptionsDialog; a zeroed slot throws
    /// InvalidOperationException.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe global::WindowsUI.WPFMicrophoneOptionsDialog GetMicrophoneOptionsDialog(MicrophoneDialogHandle* _this) {
        IntPtr _pThis = new IntPtr(*(long*)_this);
        global::System.Runtime.InteropServices.GCHandle _handle = (global::System.Runtime.InteropServices.GCHandle)_pThis;
        return (global::WindowsUI.WPFMicrophoneOptionsDialog)_handle.Target;
    }
}
