using System.Security;

internal unsafe class IClearTagManagedSetter : WindowsUI.IClearTagSetter
{
    private IClearTagNativeSetter* m_pUploadNativeSetter;
    public IClearTagManagedSetter(IClearTagNativeSetter* setter)
    {
        m_pUploadNativeSetter = setter;
    }
}
