// Stand-in for the native half's engine models and the abstract model interfaces that the
// wrappers hold (not in this repository). Each model keeps its state in fields; the native
// functions that Module1 calls read and write them.

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct BasicAccountAdminModel
{
    internal bool mFinishInitializationResult;   // what finishing the initialization comes to
    internal bool mInitialized;
    internal bool mWarningFilterMenuDescription;
    internal int mAsyncFilterMenuIndex;          // the filter menu item that is set asynchronously
    internal int mFilterMenuSelectedIndex;
    internal bool mAccountTypeColumnVisible;
    internal bool mUserMadeChanges;
    internal bool mCurrentUserTeamManager;
    internal bool mFullAccessMode;
    internal bool mCanManageAdvancedSecurity;
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct DataTransferSummaryModel
{
    internal Draco.unistring mPreface;
    internal Draco.unistring mStatus;
    internal Draco.unistring mTransferred;
    internal Draco.unistring mSkipped;
    internal Draco.unistring mEpilogue;
    internal bool mSuccess;
    internal bool mHasLogFile;
}

// One shared file: its settings, and the edits that wait for a commit.
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal struct FMBrowserFileSetting
{
    internal bool mEditable;
    internal int mSharingState;
    internal bool mHidden;
    internal int mPendingSharingState;
    internal bool mPendingHidden;

    internal FMBrowserFileSetting(bool editable, int sharingState, bool hidden)
    {
        mEditable = editable;
        mSharingState = mPendingSharingState = sharingState;
        mHidden = mPendingHidden = hidden;
    }
}

[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
internal unsafe struct FMBrowserSettingsModel
{
    internal FMBrowserFileSetting* mFiles;
    internal int mNumFiles;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct IContainerDataTransferModelWrapper
{
    internal int mTransfers;

    // The native model runs the container transfer; here it counts the transfers it ran.
    internal void DoTransfer()
    {
        mTransfers++;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ImportMappingModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ImportSummaryModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct InsertFromIndexModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct LicenseAgreementModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct SelectConnectWorkflowModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct NETFramework { private long mVersion; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IAddonCreationModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IClearTagNativeSetter { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IColorPickerNativeModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ICustomDeviceGuideSizeModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ICustomFontSizeModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IDeviceOptionsNativeModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IDiskFullExtInfoModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IDotControlSetupNativeModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IEARNewPasswordNativeModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IEAROpenNativeModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IEditBaseDirectoryModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IEditWorkspaceModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IFieldPickerMixedModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IGenericListMessageBoxModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IIFOEditFilterModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IInsertFileOptionsModelWrapper { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ILayoutNode { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct INativeEventHandler { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IScript { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IScriptNode { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IScriptView { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IScriptingModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ISearchResult { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IServerFolderNativeModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ITextRun { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IUploadNativeModel { private long mVtable; }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct IWindowModel { private long mVtable; }

internal partial class Module1
{
    // BasicAccountAdminModel
    internal static unsafe bool BasicAccountAdminModel_FinishInitialization(BasicAccountAdminModel* m)
    {
        m->mInitialized = m->mFinishInitializationResult;
        return m->mInitialized;
    }
    internal static unsafe bool BasicAccountAdminModel_IsWarningFilterMenuDescription(BasicAccountAdminModel* m) { return m->mWarningFilterMenuDescription; }
    internal static unsafe bool BasicAccountAdminModel_IsSetFilterMenuSelectedIndexAsync(BasicAccountAdminModel* m, int menuIndex) { return menuIndex == m->mAsyncFilterMenuIndex; }
    internal static unsafe int BasicAccountAdminModel_GetFilterMenuSelectedIndex(BasicAccountAdminModel* m) { return m->mFilterMenuSelectedIndex; }
    internal static unsafe void BasicAccountAdminModel_SetFilterMenuSelectedIndex(BasicAccountAdminModel* m, int menuIndex) { m->mFilterMenuSelectedIndex = menuIndex; }
    internal static unsafe bool BasicAccountAdminModel_IsAccountTypeColumnVisible(BasicAccountAdminModel* m) { return m->mAccountTypeColumnVisible; }
    internal static unsafe bool BasicAccountAdminModel_HasUserMadeChanges(BasicAccountAdminModel* m) { return m->mUserMadeChanges; }
    internal static unsafe bool BasicAccountAdminModel_IsCurrentUserTeamManager(BasicAccountAdminModel* m) { return m->mCurrentUserTeamManager; }
    internal static unsafe bool BasicAccountAdminModel_IsFullAccessMode(BasicAccountAdminModel* m) { return m->mFullAccessMode; }
    internal static unsafe bool BasicAccountAdminModel_CanManageAdvancedSecurity(BasicAccountAdminModel* m) { return m->mCanManageAdvancedSecurity; }

    // DataTransferSummaryModel
    internal static unsafe Draco.unistring* DataTransferSummaryModel_GetDialogPreface(DataTransferSummaryModel* m) { return &m->mPreface; }
    internal static unsafe bool DataTransferSummaryModel_IsSuccess(DataTransferSummaryModel* m) { return m->mSuccess; }
    internal static unsafe Draco.unistring* DataTransferSummaryModel_GetStatusValue(DataTransferSummaryModel* m) { return &m->mStatus; }
    internal static unsafe Draco.unistring* DataTransferSummaryModel_GetTransferredValue(DataTransferSummaryModel* m) { return &m->mTransferred; }
    internal static unsafe Draco.unistring* DataTransferSummaryModel_GetSkippedValue(DataTransferSummaryModel* m) { return &m->mSkipped; }
    internal static unsafe Draco.unistring* DataTransferSummaryModel_GetDialogEpilogue(DataTransferSummaryModel* m) { return &m->mEpilogue; }
    internal static unsafe bool DataTransferSummaryModel_HasAssociatedLogFile(DataTransferSummaryModel* m) { return m->mHasLogFile; }

    // FMBrowserSettingsModel
    internal static unsafe int FMBrowserSettingsModel_NumberOfFiles(FMBrowserSettingsModel* m) { return m->mNumFiles; }
    internal static unsafe bool FMBrowserSettingsModel_GetIsEditable(FMBrowserSettingsModel* m, int index) { return m->mFiles[index].mEditable; }
    internal static unsafe int FMBrowserSettingsModel_GetSharingState(FMBrowserSettingsModel* m, int index) { return m->mFiles[index].mPendingSharingState; }
    internal static unsafe void FMBrowserSettingsModel_SetSharingState(FMBrowserSettingsModel* m, int index, int state) { m->mFiles[index].mPendingSharingState = state; }
    internal static unsafe bool FMBrowserSettingsModel_GetFileHidden(FMBrowserSettingsModel* m, int index) { return m->mFiles[index].mPendingHidden; }
    internal static unsafe void FMBrowserSettingsModel_SetFileHidden(FMBrowserSettingsModel* m, int index, bool hidden) { m->mFiles[index].mPendingHidden = hidden; }

    internal static unsafe void FMBrowserSettingsModel_CommitChanges(FMBrowserSettingsModel* m)
    {
        for (int i = 0; i < m->mNumFiles; i++)
        {
            m->mFiles[i].mSharingState = m->mFiles[i].mPendingSharingState;
            m->mFiles[i].mHidden = m->mFiles[i].mPendingHidden;
        }
    }

    internal static unsafe void FMBrowserSettingsModel_AbortChanges(FMBrowserSettingsModel* m)
    {
        for (int i = 0; i < m->mNumFiles; i++)
        {
            m->mFiles[i].mPendingSharingState = m->mFiles[i].mSharingState;
            m->mFiles[i].mPendingHidden = m->mFiles[i].mHidden;
        }
    }
}
