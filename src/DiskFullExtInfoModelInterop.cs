/*
 * Stores the native disk-full info model pointer behind a managed interface; no member here reads
 * it.
 */
using System.Security;

internal unsafe class DiskFullExtInfoModelInterop : WindowsUI.IDiskFullExtInfoManagedModelWrapper
{
    private IDiskFullExtInfoModelWrapper* mNativeModel;

    public DiskFullExtInfoModelInterop(IDiskFullExtInfoModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
