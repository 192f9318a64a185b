/*
 * Stores the native open model pointer given at construction; no method here uses it.
 */
using System.Security;

internal unsafe class EAROpenMixedModel : WindowsUI.IEAROpenManagedModel
{
    private IEAROpenNativeModel* m_pEAROpenNativeModel;

    // Constructor
    public EAROpenMixedModel(IEAROpenNativeModel* model)
    {
        m_pEAROpenNativeModel = model;
    }
}
