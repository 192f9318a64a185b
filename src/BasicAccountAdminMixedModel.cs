/*
 * Exposes a native account-admin model to managed UI code through an interface. Each method passes
 * the stored native pointer to a matching Module1 function and returns that result unchanged. The
 * pointer is set once in the constructor and never checked for null, so every call assumes the
 * native model is still alive. After each native call, GC.KeepAlive(this) keeps the wrapper
 * reachable until the call has returned.
 */
using System;
using System.Security;

internal unsafe class BasicAccountAdminMixedModel : WindowsUI.SecurityAccess.ISecurityAccessManagedModel
{
    /// <summary>
    /// Pointer to the native model; this class never allocates or frees it, so whoever passes it in
    /// controls how long it lives.
    /// </summary>
    private BasicAccountAdminModel* m_pBasicAccountAdminNativeModel;

    // Constructor
    public BasicAccountAdminMixedModel(BasicAccountAdminModel* model)
    {
        m_pBasicAccountAdminNativeModel = model;
    }

    // Method to finish initialization
    public virtual bool FinishInitialization()
    {
        bool result = Module1.BasicAccountAdminModel_FinishInitialization(m_pBasicAccountAdminNativeModel);
        // KeepAlive comes after the call so this object cannot be collected while the native
        // function is still using its pointer. Every method below follows the same pattern.
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsWarningFilterMenuDescription()
    {
        bool result = Module1.BasicAccountAdminModel_IsWarningFilterMenuDescription(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// menuIndex is passed through with no range check; the bool answer comes entirely from the
    /// native side.
    /// </summary>
    public virtual bool IsSetFilterMenuSelectedIndexAsync(int menuIndex)
    {
        bool result = Module1.BasicAccountAdminModel_IsSetFilterMenuSelectedIndexAsync(m_pBasicAccountAdminNativeModel, menuIndex);
        GC.KeepAlive(this);
        return result;
    }

    // Method to get the currently selected index of the filter menu
    public virtual int GetFilterMenuSelectedIndex()
    {
        int result = Module1.BasicAccountAdminModel_GetFilterMenuSelectedIndex(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the filter menu selection
    public virtual void SetFilterMenuSelectedIndex(int menuIndex)
    {
        // Nothing is returned, so how an out-of-range index is handled is left to the native
        // function.
        Module1.BasicAccountAdminModel_SetFilterMenuSelectedIndex(m_pBasicAccountAdminNativeModel, menuIndex);
        GC.KeepAlive(this);
    }

    // Method to check if account type column is visible
    public virtual bool IsAccountTypeColumnVisible()
    {
        bool result = Module1.BasicAccountAdminModel_IsAccountTypeColumnVisible(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to check if user has made changes
    public virtual bool HasUserMadeChanges()
    {
        bool result = Module1.BasicAccountAdminModel_HasUserMadeChanges(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsCurrentUserTeamManager()
    {
        bool result = Module1.BasicAccountAdminModel_IsCurrentUserTeamManager(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsFullAccessMode()
    {
        bool result = Module1.BasicAccountAdminModel_IsFullAccessMode(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool CanManageAdvancedSecurity()
    {
        bool result = Module1.BasicAccountAdminModel_CanManageAdvancedSecurity(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }
}
