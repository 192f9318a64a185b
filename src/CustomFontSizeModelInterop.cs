/*
 * Keeps the native font-size model pointer passed at construction; this class makes no calls
 * through it.
 */
using System.Security;

internal unsafe class CustomFontSizeModelInterop : WindowsUI.ICustomFontSizeManagedModelWrapper
{
    private ICustomFontSizeModelWrapper* mNativeModel;

    public CustomFontSizeModelInterop(ICustomFontSizeModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
