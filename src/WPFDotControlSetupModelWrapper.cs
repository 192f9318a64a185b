/*
 * Holds the native dot-control setup model wrapper pointer behind a managed interface; nothing
 * here uses it.
 */
using System.Security;

internal unsafe class WPFDotControlSetupModelWrapper : WindowsUI.IWPFDotControlSetupModelWrapper
{
    private IDotControlSetupNativeModelWrapper* m_pNativeModelWrapper;
    public WPFDotControlSetupModelWrapper(IDotControlSetupNativeModelWrapper* cppmodelWrapper)
    {
        this.m_pNativeModelWrapper = cppmodelWrapper;
    }
}
