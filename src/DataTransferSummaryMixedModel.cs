using System;
using System.Security;

/// <summary>
/// Read-only summary. Each getter forwards to Module1, passing the stored native pointer.
/// </summary>
internal unsafe class DataTransferSummaryMixedModel : WindowsUI.IDataTransferSummaryManagedModel
{
    /// <summary>
    /// This class does not own the model and never frees it. The pointer does not keep the native
    /// object alive.
    /// </summary>
    private DataTransferSummaryModel* m_pDataTransferSummaryNativeModel;

    // Constructor
    public DataTransferSummaryMixedModel(DataTransferSummaryModel* model)
    {
        m_pDataTransferSummaryNativeModel = model;
    }

    // Method to get dialog preface
    public virtual string GetDialogPreface()
    {
        // The native string is converted to a managed string before KeepAlive. This keeps the
        // wrapper reachable while the native result is still being read.
        string result = TypeConverter.ConvertFromUnistring(Module1.DataTransferSummaryModel_GetDialogPreface(m_pDataTransferSummaryNativeModel));
        GC.KeepAlive(this);
        return result;
    }

    // Method to determine whether the operation was a success
    public virtual bool IsSuccess()
    {
        // Keeps the wrapper reachable until the native call returns, the same as in every getter
        // here.
        bool result = Module1.DataTransferSummaryModel_IsSuccess(m_pDataTransferSummaryNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to get status value
    public virtual string GetStatusValue()
    {
        string result = TypeConverter.ConvertFromUnistring(Module1.DataTransferSummaryModel_GetStatusValue(m_pDataTransferSummaryNativeModel));
        GC.KeepAlive(this);
        return result;
    }

    // Method to get transferred value
    public virtual string GetTransferredValue()
    {
        string result = TypeConverter.ConvertFromUnistring(Module1.DataTransferSummaryModel_GetTransferredValue(m_pDataTransferSummaryNativeModel));
        GC.KeepAlive(this);
        return result;
    }

    // Method to get skipped value
    public virtual string GetSkippedValue()
    {
        string result = TypeConverter.ConvertFromUnistring(Module1.DataTransferSummaryModel_GetSkippedValue(m_pDataTransferSummaryNativeModel));
        GC.KeepAlive(this);
        return result;
    }

    // Method to get dialog epilogue
    public virtual string GetDialogEpilogue()
    {
        string result = TypeConverter.ConvertFromUnistring(Module1.DataTransferSummaryModel_GetDialogEpilogue(m_pDataTransferSummaryNativeModel));
        GC.KeepAlive(this);
        return result;
    }

    // Method to check if associated log file exists
    public virtual bool HasAssociatedLogFile()
    {
        // Reports only what the native model says. No file check happens in this wrapper.
        bool result = Module1.DataTransferSummaryModel_HasAssociatedLogFile(m_pDataTransferSummaryNativeModel);
        GC.KeepAlive(this);
        return result;
    }
}
