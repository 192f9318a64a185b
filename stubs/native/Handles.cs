// Stand-in for the native half's gcroot handles (not in this repository): each holds the GC
// handle of a managed object, as a long, which Module1's Get/Set/Copy/Free members read and write.

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AboutModelHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AboutWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AddonComponentsHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AddonDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AddonModelHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct BarCodeDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ButtonBarHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ButtonSetupHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CalcDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ChangeFolderHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct DebugWorkspaceHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct EditWorkspaceHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct FMWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct FieldPickerHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct HudSubjectHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct HwndSourceHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IntActionHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct InteropHelperHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct LayoutObjectTreeHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct LicenseEntryHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct LicenseEntryWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct LicenseStatusWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ManageLayoutsHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct MicrophoneDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ObjectsPaneWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct PreferencesHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ProgressDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct QuickOpenModelHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct QuickOpenWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct SecurityWindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct SegmentsControllerHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct SignatureDialogHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct StringActionHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct WindowHandle { private long mHandle; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct WorkflowUIHandle { private long mHandle; }
// the WPFCWindow that a native dialog keeps (WPFCWindow.FromPtr)
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct WPFCWindowHandle { private long mHandle; }
