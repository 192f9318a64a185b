/*
 * Keeps the native import-summary model pointer for its managed interface; nothing here uses it.
 */
using System.Security;

internal unsafe class ImportSummaryMixedModel : WindowsUI.DataImport.IImportSummaryManagedModel
{
    private ImportSummaryModel* mNativeModel;

    public ImportSummaryMixedModel(ImportSummaryModel* model)
    {
        this.mNativeModel = model;
    }
}
