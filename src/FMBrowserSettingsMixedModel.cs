using System;
using System.Security;

/// <summary>
/// Per-file settings addressed by index. Each call forwards to Module1, passing the stored pointer.
/// </summary>
internal unsafe class FMBrowserSettingsMixedModel : WindowsUI.IFMBrowserSettingsManagedModel
{
    private FMBrowserSettingsModel* m_pNativeModel;

    // Constructor
    public FMBrowserSettingsMixedModel(FMBrowserSettingsModel* model)
    {
        m_pNativeModel = model;
    }

    // Method to commit changes
    public virtual void commitChanges()
    {
        // Commit and abort are forwarded as is. This wrapper keeps no state of its own to reset.
        Module1.FMBrowserSettingsModel_CommitChanges(m_pNativeModel);
        GC.KeepAlive(this);
    }

    // Method to discard changes
    public virtual void abortChanges()
    {
        Module1.FMBrowserSettingsModel_AbortChanges(m_pNativeModel);
        GC.KeepAlive(this);
    }

    // Method to get the number of files
    public virtual int numberOfFiles()
    {
        int result = Module1.FMBrowserSettingsModel_NumberOfFiles(m_pNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to check if the file at a given index is editable
    public virtual bool getIsEditable(int index)
    {
        // index is not checked against numberOfFiles() here. The native side decides what an
        // out-of-range index does.
        bool result = Module1.FMBrowserSettingsModel_GetIsEditable(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to get the sharing state of the file at a given index
    public virtual int getSharingState(int index)
    {
        int result = Module1.FMBrowserSettingsModel_GetSharingState(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the sharing state of the file at a given index
    public virtual void setSharingState(int index, int state)
    {
        // state is a raw int passed through unchanged. This wrapper does not validate it.
        Module1.FMBrowserSettingsModel_SetSharingState(m_pNativeModel, index, state);
        GC.KeepAlive(this);
    }

    // Method to check if the file at a given index is hidden
    public virtual bool getFileHidden(int index)
    {
        bool result = Module1.FMBrowserSettingsModel_GetFileHidden(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the hidden state of the file at a given index
    public virtual void setFileHidden(int index, bool isHidden)
    {
        // isHidden is forwarded as given, with no range check on index.
        Module1.FMBrowserSettingsModel_SetFileHidden(m_pNativeModel, index, isHidden);
        GC.KeepAlive(this);
    }
}
