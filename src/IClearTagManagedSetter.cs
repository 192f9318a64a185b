/*
 * Keeps the native clear-tag setter pointer given at construction; no member here calls it.
 */
using System.Security;

internal unsafe class IClearTagManagedSetter : WindowsUI.IClearTagSetter
{
    private IClearTagNativeSetter* m_pClearTagNativeSetter;
    public IClearTagManagedSetter(IClearTagNativeSetter* setter)
    {
        m_pClearTagNativeSetter = setter;
    }
}
