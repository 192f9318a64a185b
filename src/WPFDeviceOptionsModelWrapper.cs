/*
 * Keeps the native device-options model wrapper pointer passed at construction; no member here
 * calls through it.
 */
using System.Security;

internal unsafe class WPFDeviceOptionsModelWrapper : WindowsUI.IWPFDeviceOptionsModelWrapper
{
    private IDeviceOptionsNativeModelWrapper* m_pNativeModelWrapper;
    public WPFDeviceOptionsModelWrapper(IDeviceOptionsNativeModelWrapper* cppmodelWrapper)
    {
        this.m_pNativeModelWrapper = cppmodelWrapper;
    }
}
