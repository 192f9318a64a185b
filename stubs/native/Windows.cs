// Stand-in for the native half's windows (not in this repository): HWNDs, the MFC classes and
// the native interop windows, the native list and combo box controls that WPFC stands in for,
// and the native functions that Module1 calls on them. No windows exist here: each does the
// least that lets its caller go on, keeping in fields what it is told.

using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// An HWND.
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] public struct NativeWindowHandle { private long mUnused; }

// An MFC window (CWnd).
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
public unsafe struct NativeWindow
{
    private static readonly Dictionary<long, IntPtr> sHandleMap = new Dictionary<long, IntPtr>();

    internal NativeWindowHandle* m_hWnd;
    internal int mEnabled;

    // CWnd::FromHandle: the one window object of an HWND, made on first use, with room for the
    // control classes that derive from it.
    public static NativeWindow* FromHandle(NativeWindowHandle* hwnd)
    {
        if (hwnd == null)
            return null;
        IntPtr wnd;
        // MFC's CWnd::FromHandle gives an HWND with no permanent window a temporary CWnd that is
        // deleted at idle time. This stub instead makes one zeroed block per handle, sized for
        // WPFCListCtrl, and keeps it in the map for good, so repeated calls return the same
        // object. It starts with the window marked enabled.
        if (!sHandleMap.TryGetValue((long)hwnd, out wnd))
        {
            wnd = Marshal.AllocHGlobal(sizeof(WPFC.WPFCListCtrl));
            *(WPFC.WPFCListCtrl*)wnd = default(WPFC.WPFCListCtrl);
            ((NativeWindow*)wnd)->m_hWnd = hwnd;
            ((NativeWindow*)wnd)->mEnabled = 1;
            sHandleMap.Add((long)hwnd, wnd);
        }
        return (NativeWindow*)wnd;
    }

    public void EnableWindow(int enable)
    {
        // MFC's CWnd::EnableWindow enables or disables the real window and returns whether it was
        // disabled before. This stub returns nothing and only stores the flag.
        mEnabled = enable;
    }
}

namespace WPFC
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    internal struct WPFCListCtrl
    {
        internal NativeWindow mBase;
        internal int mFirstVisibleRow;
        internal int mMouseDownRow;
        internal int mMouseDownColumn;

        internal enum CURSOR4LISTVIEW { CURSORLISTVIEW_ARROW, CURSORLISTVIEW_DRAG }

        internal void NotifyFirstVisibleRow(int row)
        {
            mFirstVisibleRow = row;
        }

        internal void NotifyMouseDown(int row, int column)
        {
            mMouseDownRow = row;
            mMouseDownColumn = column;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    internal struct WPFCComboBoxCtl
    {
        internal NativeWindow mBase;
        internal int mCurSel;

        internal static unsafe void SetCurSel(WPFCComboBoxCtl* ctl, int index)
        {
            ctl->mCurSel = index;
        }
    }

    internal enum XPEX_IMAGE_TYPE { XPEX_IMG_RESOURCE = 1 }

    internal enum XPAL_RESOURCE_IMAGES { XPAL_SCREEN_IMAGE_LQ_WARNING = 1 }
}

[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_MSGMAP { private long mBaseMap; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CRuntimeClass { private long mClassName; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CObject { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CDumpContext { private long mFile; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CArchive { private long mFile; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CDataExchange { private long mDlgWnd; }

// the native interop windows: each an MFC window, its HWND first
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct InteropWindow { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct CalcInteropWindow { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ScriptingInteropWindow { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct InteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct ChangeFolderWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct CameraStillOptionsInteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct CameraVideoOptionsInteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct MicrophoneOptionsInteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct BarCodeOptionsInteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct SignatureOptionsInteropWnd { internal NativeWindowHandle* m_hWnd; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal unsafe struct HUDNotificationSubjectInterop { internal NativeWindowHandle* m_hWnd; }

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal unsafe struct ManageLayoutsWindow
{
    internal NativeWindowHandle* m_hWnd;
    internal bool mCanInteract;
}

internal unsafe struct EditWorkspaceInterop
{
    // the window that the last closing script window handed the focus to
    internal static NativeWindowHandle* sFocusWindow;

    internal static void ClosingWindow_Static(NativeWindowHandle* hwnd, NativeWindowHandle* hwndToFocus)
    {
        sFocusWindow = hwndToFocus;
    }
}

internal partial class Module1
{
    private static unsafe T* NewStatic<T>() where T : unmanaged
    {
        T* block = (T*)Marshal.AllocHGlobal(sizeof(T));
        *block = default(T);
        return block;
    }

    // the runtime class and message maps of the MFC base classes
    private static readonly unsafe CRuntimeClass* sWndRuntimeClass = NewStatic<CRuntimeClass>();
    private static readonly unsafe AFX_MSGMAP* sChangeFolderBaseMap = NewStatic<AFX_MSGMAP>();
    private static readonly unsafe AFX_MSGMAP* sCameraStillBaseMap = NewStatic<AFX_MSGMAP>();
    private static readonly unsafe AFX_MSGMAP* sCameraVideoBaseMap = NewStatic<AFX_MSGMAP>();
    private static readonly unsafe AFX_MSGMAP* sMicrophoneBaseMap = NewStatic<AFX_MSGMAP>();
    private static readonly unsafe AFX_MSGMAP* sBarCodeBaseMap = NewStatic<AFX_MSGMAP>();
    private static readonly unsafe AFX_MSGMAP* sSignatureBaseMap = NewStatic<AFX_MSGMAP>();

    internal static unsafe CRuntimeClass* GetBaseRuntimeClass() { return sWndRuntimeClass; }
    internal static unsafe AFX_MSGMAP* GetChangeFolderBaseMessageMap() { return sChangeFolderBaseMap; }
    internal static unsafe AFX_MSGMAP* GetCameraStillBaseMessageMap() { return sCameraStillBaseMap; }
    internal static unsafe AFX_MSGMAP* GetCameraVideoBaseMessageMap() { return sCameraVideoBaseMap; }
    internal static unsafe AFX_MSGMAP* GetMicrophoneBaseMessageMap() { return sMicrophoneBaseMap; }
    internal static unsafe AFX_MSGMAP* GetBarCodeBaseMessageMap() { return sBarCodeBaseMap; }
    internal static unsafe AFX_MSGMAP* GetSignatureBaseMessageMap() { return sSignatureBaseMap; }

    // CWnd::GetSafeHwnd
    internal static unsafe long InteropWindow_GetSafeHwnd(InteropWindow* wnd)
    {
        return wnd == null ? 0L : (long)wnd->m_hWnd;
    }

    internal static unsafe void ManageLayoutsWindow_SetCanInteract(ManageLayoutsWindow* wnd, bool canInteract)
    {
        wnd->mCanInteract = canInteract;
    }

    // The native side hands the activation of a closing window on; no windows here to activate.
    internal static unsafe void jhh(NativeWindowHandle* hwnd, long lParam) { }
}
