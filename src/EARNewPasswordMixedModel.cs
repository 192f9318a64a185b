/*
 * Keeps a pointer to the native new-password model for its managed interface; no method here reads
 * it.
 */
using System.Security;

internal unsafe class EARNewPasswordMixedModel : WindowsUI.IEARNewPasswordManagedModel
{
    private IEARNewPasswordNativeModel* m_pEARNewPasswordNativeModel;

    // Constructor
    public EARNewPasswordMixedModel(IEARNewPasswordNativeModel* model)
    {
        m_pEARNewPasswordNativeModel = model;
    }
}
