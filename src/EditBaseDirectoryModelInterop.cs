/*
 * Holds the native base-directory model pointer for its managed interface; no member here calls
 * through it.
 */
using System.Security;

internal unsafe class EditBaseDirectoryModelInterop : WindowsUI.IEditBaseDirectoryManagedModelWrapper
{
    private IEditBaseDirectoryModelWrapper* mNativeModel;

    public EditBaseDirectoryModelInterop(IEditBaseDirectoryModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
