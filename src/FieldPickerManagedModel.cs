using System;
using System.Security;

internal unsafe partial class FieldPickerManagedModel : WindowsUI.FieldPicker.IFieldPickerManagedModel, IDisposable
{
    private IFieldPickerMixedModel* m_pFieldPickerMixedModel;

    // Constructor
    public FieldPickerManagedModel(IFieldPickerMixedModel* model)
    {
        m_pFieldPickerMixedModel = model;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Disconnect();
            return;
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
