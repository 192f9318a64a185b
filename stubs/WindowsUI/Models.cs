// Stand-in for the application's WindowsUI assembly (the maker's WPF user interface, not in
// this repository): the model interfaces that this library's wrappers implement, with the
// members that the wrappers offer.

namespace WindowsUI
{
    public interface ICommonUploadModel
    {
        bool UploadStarted();
    }

    public interface IContainerDataTransferManagedModelWrapper
    {
        void DoTransfer();
    }

    public interface IDataTransferSummaryManagedModel
    {
        string GetDialogPreface();
        bool IsSuccess();
        string GetStatusValue();
        string GetTransferredValue();
        string GetSkippedValue();
        string GetDialogEpilogue();
        bool HasAssociatedLogFile();
    }

    public interface IFMBrowserSettingsManagedModel
    {
        void commitChanges();
        void abortChanges();
        int numberOfFiles();
        bool getIsEditable(int index);
        int getSharingState(int index);
        void setSharingState(int index, int state);
        bool getFileHidden(int index);
        void setFileHidden(int index, bool isHidden);
    }

    public interface IColorPickerManagedModel { }
    public interface ICustomDeviceGuideSizeManagedModelWrapper { }
    public interface ICustomFontSizeManagedModelWrapper { }
    public interface IDiskFullExtInfoManagedModelWrapper { }
    public interface IEARNewPasswordManagedModel { }
    public interface IEAROpenManagedModel { }
    public interface IEditBaseDirectoryManagedModelWrapper { }
    public interface IGenericListMessageBoxManagedModelWrapper { }
    public interface IIFOFilterManagedModelWrapper { }
    public interface IInsertFileOptionsManagedModelWrapper { }
    public interface IInsertFromIndexManagedModel { }
    public interface IClearTagSetter { }
    public interface IWPFDeviceOptionsModelWrapper { }
    public interface IWPFDotControlSetupModelWrapper { }
    public interface IManagedHUDNotificationSubject { }
}

namespace WindowsUI.SecurityAccess
{
    public interface ISecurityAccessManagedModel
    {
        bool FinishInitialization();
        bool IsWarningFilterMenuDescription();
        bool IsSetFilterMenuSelectedIndexAsync(int menuIndex);
        int GetFilterMenuSelectedIndex();
        void SetFilterMenuSelectedIndex(int menuIndex);
        bool IsAccountTypeColumnVisible();
        bool HasUserMadeChanges();
        bool IsCurrentUserTeamManager();
        bool IsFullAccessMode();
        bool CanManageAdvancedSecurity();
    }
}

namespace WindowsUI.Scripting
{
    public interface IEditWorkspaceManagedModel
    {
        void ClosingWindow(System.IntPtr hwnd, System.IntPtr hwndToFocus);
    }

    public interface IScripting
    {
        bool ValidatePin(int pin);
    }

    public interface IScript { }
    public interface ISearchResult { }
    public interface ITextRun { }
    public interface IWindow { }
}

namespace WindowsUI.FieldPicker
{
    public interface IFieldPickerManagedModel
    {
        void Disconnect();
    }
}

namespace WindowsUI.DataImport
{
    public interface IImportMappingManagedModel { }
    public interface IImportSummaryManagedModel { }
}

namespace WindowsUI.LicenseAgreement
{
    public interface ILicenseAgreementManagedModel { }
}

namespace WindowsUI.UploadtoServer
{
    public interface IServerFolderModel { }
}
