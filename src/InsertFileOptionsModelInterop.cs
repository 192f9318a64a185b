/// <summary>
/// Holds the native insert-file-options model pointer given at construction; no member here calls
/// it.
/// </summary>
internal unsafe class InsertFileOptionsModelInterop : WindowsUI.IInsertFileOptionsManagedModelWrapper
{
    private IInsertFileOptionsModelWrapper* mNativeModel;

    public InsertFileOptionsModelInterop(IInsertFileOptionsModelWrapper* model)
    {
        this.mNativeModel = model;
    }
}
