/*
 * Holds a native field-picker model pointer and forgets it on disposal. Dispose(true) calls
 * Disconnect, which sets the pointer to null, and then finalization is suppressed.
 */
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

    // Method to drop the native model
    public void Disconnect()
    {
        m_pFieldPickerMixedModel = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        // When disposing is false nothing happens; the pointer is only dropped here, never freed.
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
