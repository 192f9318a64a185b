/*
 * Holds the native edit-filter model pointer for a managed interface; nothing here uses it.
 */
using System.Security;

internal unsafe class IFOEditFilterModelInterop : WindowsUI.IIFOFilterManagedModelWrapper
{
    private IIFOEditFilterModelWrapper* mNativeModel;

    public IFOEditFilterModelInterop(IIFOEditFilterModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
