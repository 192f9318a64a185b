/*
 * Stores the native insert-from-index model pointer behind a managed interface; nothing here reads
 * it.
 */
using System.Security;

internal unsafe class InsertFromIndexMixedModel : WindowsUI.IInsertFromIndexManagedModel
{
    private InsertFromIndexModel* mNativeModel;

    public InsertFromIndexMixedModel(InsertFromIndexModel* model)
    {
        this.mNativeModel = model;
    }

}
