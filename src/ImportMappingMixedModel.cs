/*
 * Stores the native import-mapping model pointer given at construction; no member here reads it.
 */
using System.Security;

internal unsafe class ImportMappingMixedModel : WindowsUI.DataImport.IImportMappingManagedModel
{
    private ImportMappingModel* mNativeModel;

    public ImportMappingMixedModel(ImportMappingModel* model)
    {
        this.mNativeModel = model;
    }
}
