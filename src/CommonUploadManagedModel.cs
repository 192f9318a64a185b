/*
 * Wraps a native upload model pointer and reports upload-started state from a managed flag that
 * the constructor sets to false.
 */
using System.Security;

internal unsafe class CommonUploadManagedModel : WindowsUI.ICommonUploadModel
{
    private IUploadNativeModel* m_pUploadNativeModel;
    bool m_uploadStarted;

    // Constructor
    public CommonUploadManagedModel(IUploadNativeModel* model)
    {
        m_pUploadNativeModel = model;
        m_uploadStarted = false;
    }

    public virtual bool UploadStarted()
    {
        return m_uploadStarted;
    }
}
