using System;
using System.Security;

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
        Module1.luk(m_pNativeModel);
        GC.KeepAlive(this);
    }

    // Method to discard changes
    public virtual void abortChanges()
    {
        Module1.luj(m_pNativeModel);
        GC.KeepAlive(this);
    }

    // Method to get the number of files
    public virtual int numberOfFiles()
    {
        int result = Module1.lui(m_pNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to check if the file at a given index is editable
    public virtual bool getIsEditable(int index)
    {
        bool result = Module1.lug(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to get the sharing state of the file at a given index
    public virtual int getSharingState(int index)
    {
        int result = Module1.luf(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the sharing state of the file at a given index
    public virtual void setSharingState(int index, int state)
    {
        Module1.lue(m_pNativeModel, index, state);
        GC.KeepAlive(this);
    }

    // Method to check if the file at a given index is hidden
    public virtual bool getFileHidden(int index)
    {
        bool result = Module1.luc(m_pNativeModel, index);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the hidden state of the file at a given index
    public virtual void setFileHidden(int index, bool isHidden)
    {
        Module1.lub(m_pNativeModel, index, isHidden);
        GC.KeepAlive(this);
    }
}
