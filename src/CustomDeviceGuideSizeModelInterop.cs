/*
 * Holds the native device-guide-size model pointer behind a managed interface; no member here uses
 * it.
 */
using System.Security;

internal unsafe class CustomDeviceGuideSizeModelInterop : WindowsUI.ICustomDeviceGuideSizeManagedModelWrapper
{
    private ICustomDeviceGuideSizeModelWrapper* mNativeModel;

    public CustomDeviceGuideSizeModelInterop(ICustomDeviceGuideSizeModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
