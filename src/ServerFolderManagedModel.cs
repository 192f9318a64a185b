/*
 * Stores the native server-folder model pointer given at construction; no member here reads it.
 */
using System.Security;

internal unsafe class ServerFolderManagedModel : WindowsUI.UploadtoServer.IServerFolderModel
{
    private IServerFolderNativeModel* m_pFolderNativeModel;
    // Constructor
    public ServerFolderManagedModel(IServerFolderNativeModel* model)
    {
        m_pFolderNativeModel = model;
    }
}
