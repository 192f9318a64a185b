/*
 * Tests check that the managed wrappers for the script workspace, scripting objects, upload, data
 * transfer and field picker pass calls through to the native structs they wrap. They also check
 * that the wrappers hand back the very addresses they were given. Each native model is a stack
 * local whose address the wrapper keeps.
 */
using System;
using System.Reflection;
using Xunit;
using WindowsUI;
using WindowsUI.Scripting;

// The script workspace and the other dialogs' models handed to WindowsUI.
public unsafe class DialogModelTests
{
    [Fact]
    public void ClosingAScriptWindowHandsFocusOnThroughTheNativeSide()
    {
        var native = new IEditWorkspaceModel();
        IEditWorkspaceManagedModel model = new EditWorkspaceManagedModel(&native);
        // The two handles are arbitrary numbers. The stubbed EditWorkspaceInterop stores the focus
        // handle, so the assertion shows the second argument reached the native side.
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
        // Pointer equality shows each wrapper returns the address it was built with, not a copy.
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
        // A single DoTransfer raises the native transfer count from 0 to 1.
        transferModel.DoTransfer();
        Assert.Equal(1, transfer.mTransfers);
    }

    [Fact]
    public void DisposingTheFieldPickerModelDropsItsNativeModel()
    {
        var native = new IFieldPickerMixedModel();
        var model = new FieldPickerManagedModel(&native);
        ((IDisposable)model).Dispose();
        // Reads the private field by name through reflection, so renaming the field breaks this
        // test. After Dispose the field must hold a null pointer.
        object field = typeof(FieldPickerManagedModel).GetField("m_pFieldPickerMixedModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);
        Assert.True(Pointer.Unbox(field) == null);
    }
}
