/*
 * Stores the native color-picker model pointer given at construction; no member here calls through
 * it.
 */
using System.Security;

internal unsafe class ColorPickerWPFModelWrapper : WindowsUI.IColorPickerManagedModel
{
    private IColorPickerNativeModelWrapper* m_pNativeModel;
    public ColorPickerWPFModelWrapper(IColorPickerNativeModelWrapper* cppmodelWrapper)
    {
        this.m_pNativeModel = cppmodelWrapper;
    }
}
