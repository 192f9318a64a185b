/*
 * Forwards the managed transfer request to the native model's DoTransfer through the stored
 * pointer, without a null check.
 */
using System.Security;

internal unsafe class ContainerDataTransferModelInterop : WindowsUI.IContainerDataTransferManagedModelWrapper
{
    private IContainerDataTransferModelWrapper* mNativeModel;

    public ContainerDataTransferModelInterop(IContainerDataTransferModelWrapper* model)
    {
        this.mNativeModel = model;
    }

    public virtual void DoTransfer()
    {
        mNativeModel->DoTransfer();
    }
}
