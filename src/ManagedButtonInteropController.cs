/*
 * Links a native button controller to a managed button model. While the controller pointer is set,
 * a script-parameter update raises change notifications for two properties on the managed model.
 * Disconnect clears the pointer, so later updates raise nothing.
 */
using System;

internal unsafe class ManagedButtonInteropController : WindowsUI.IManagedButtonController, IDisposable
{
    private ManagedButtonInteropModel mManagedButtonModel;
    private ClientUI_ButtonBar.ButtonController* mCppController;

    // Constructor
    public ManagedButtonInteropController(ManagedButtonInteropModel managedButtonModel, ClientUI_ButtonBar.ButtonController* cppController)
    {
        mManagedButtonModel = managedButtonModel;
        mCppController = cppController;
    }

    // Method to update the script parameter
    public virtual void UpdateScriptParameter()
    {
        // A null controller means Disconnect has run or none was given, so no notifications are
        // sent.
        if (this.mCppController != null)
        {
            // Both the raw and the escaped property are raised, so bindings to either one refresh.
            mManagedButtonModel.OnPropertyChanged("ScriptParameter");
            mManagedButtonModel.OnPropertyChanged("EscapedScriptParameter");
        }

        GC.KeepAlive(this);
    }

    public void Disconnect()
    {
        mCppController = null;
    }


    protected virtual void Dispose(bool disposing)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
