/*
 * Stores the native list message box model pointer behind a managed interface; no member here
 * reads it.
 */
using System.Security;

internal unsafe class GenericListMessageBoxModelInterop : WindowsUI.IGenericListMessageBoxManagedModelWrapper
{
    private IGenericListMessageBoxModelWrapper* mNativeModel;

    public GenericListMessageBoxModelInterop(IGenericListMessageBoxModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
