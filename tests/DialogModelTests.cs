using System;
using System.Reflection;
using Xunit;
using WindowsUI;
using WindowsUI.Scripting;

// Jobs 7-8: the script workspace and the other dialogs' models handed to WindowsUI.
public unsafe class DialogModelTests
{
    [Fact]
    public void ClosingAScriptWindowHandsFocusOnThroughTheNativeSide()
    {
        var native = new IEditWorkspaceModel();
        IEditWorkspaceManagedModel model = new EditWorkspaceManagedModel(&native);
        model.ClosingWindow(new IntPtr(0x1010), new IntPtr(0x2020));
        Assert.Equal(0x2020L, (long)EditWorkspaceInterop.sFocusWindow);
    }

    [Fact]
    public void ScriptingObjectsGiveBackTheirNativeObjects()
    {
        var nativeScripting = new IScriptingModel();
        IScripting scripting = new ScriptingManagedModel(&nativeScripting);
        Assert.True(scripting.ValidatePin(1234));

        var result = new global::ISearchResult();
        var run = new global::ITextRun();
        var script = new global::IScript();
        var window = new IWindowModel();
        WindowsUI.Scripting.ISearchResult managedResult = new ManagedSearchResult(&result);
        WindowsUI.Scripting.ITextRun managedRun = new ManagedTextRun(&run);
        WindowsUI.Scripting.IScript managedScript = new ManagedScript(&script);
        IWindow managedWindow = new ManagedWindowModel(&window);
        Assert.True(((ManagedSearchResult)managedResult).GetResult() == &result);
        Assert.True(((ManagedTextRun)managedRun).GetRun() == &run);
    }

    [Fact]
    public void DialogModelsHandUploadStateAndTransfersOn()
    {
        var upload = new IUploadNativeModel();
        ICommonUploadModel uploadModel = new CommonUploadManagedModel(&upload);
        Assert.False(uploadModel.UploadStarted());

        var transfer = new IContainerDataTransferModelWrapper();
        IContainerDataTransferManagedModelWrapper transferModel = new ContainerDataTransferModelInterop(&transfer);
        transferModel.DoTransfer();
        Assert.Equal(1, transfer.mTransfers);
    }

    [Fact]
    public void DisposingTheFieldPickerModelDropsItsNativeModel()
    {
        var native = new IFieldPickerMixedModel();
        var model = new FieldPickerManagedModel(&native);
        ((IDisposable)model).Dispose();
        object field = typeof(FieldPickerManagedModel).GetField("m_pFieldPickerMixedModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);
        Assert.True(Pointer.Unbox(field) == null);
    }

    [Fact]
    public void ThePlainWrappersAreHandedOnAsTheirWindowsUIInterfaces()
    {
        object[] wrappers =
        {
            new ColorPickerWPFModelWrapper(null), new CustomDeviceGuideSizeModelInterop(null), new CustomFontSizeModelInterop(null),
            new DiskFullExtInfoModelInterop(null), new EARNewPasswordMixedModel(null), new EAROpenMixedModel(null),
            new EditBaseDirectoryModelInterop(null), new GenericListMessageBoxModelInterop(null), new IClearTagManagedSetter(null),
            new IFOEditFilterModelInterop(null), new ImportMappingMixedModel(null), new ImportSummaryMixedModel(null),
            new InsertFileOptionsModelInterop(null), new InsertFromIndexMixedModel(null), new LicenseAgreementMixedModel(null),
            new ServerFolderManagedModel(null), new WPFDeviceOptionsModelWrapper(null), new WPFDotControlSetupModelWrapper(null),
        };
        Type[] interfaces =
        {
            typeof(IColorPickerManagedModel), typeof(ICustomDeviceGuideSizeManagedModelWrapper), typeof(ICustomFontSizeManagedModelWrapper),
            typeof(IDiskFullExtInfoManagedModelWrapper), typeof(IEARNewPasswordManagedModel), typeof(IEAROpenManagedModel),
            typeof(IEditBaseDirectoryManagedModelWrapper), typeof(IGenericListMessageBoxManagedModelWrapper), typeof(IClearTagSetter),
            typeof(IIFOFilterManagedModelWrapper), typeof(WindowsUI.DataImport.IImportMappingManagedModel), typeof(WindowsUI.DataImport.IImportSummaryManagedModel),
            typeof(IInsertFileOptionsManagedModelWrapper), typeof(IInsertFromIndexManagedModel), typeof(WindowsUI.LicenseAgreement.ILicenseAgreementManagedModel),
            typeof(WindowsUI.UploadtoServer.IServerFolderModel), typeof(IWPFDeviceOptionsModelWrapper), typeof(IWPFDotControlSetupModelWrapper),
        };
        for (int i = 0; i < wrappers.Length; i++)
            Assert.IsAssignableFrom(interfaces[i], wrappers[i]);
    }
}
