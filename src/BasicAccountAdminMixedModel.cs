using System;
using System.Security;

internal unsafe class BasicAccountAdminMixedModel : WindowsUI.SecurityAccess.ISecurityAccessManagedModel
{
    private BasicAccountAdminModel* m_pBasicAccountAdminNativeModel;

    // Constructor
    public BasicAccountAdminMixedModel(BasicAccountAdminModel* model)
    {
        m_pBasicAccountAdminNativeModel = model;
    }

    // Method to finish initialization
    public virtual bool FinishInitialization()
    {
        bool result = Module1.lto(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsWarningFilterMenuDescription()
    {
        bool result = Module1.lsd(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsSetFilterMenuSelectedIndexAsync(int menuIndex)
    {
        bool result = Module1.lrk(m_pBasicAccountAdminNativeModel, menuIndex);
        GC.KeepAlive(this);
        return result;
    }

    // Method to get the currently selected index of the filter menu
    public virtual int GetFilterMenuSelectedIndex()
    {
        int result = Module1.lsc(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to set the filter menu selection
    public virtual void SetFilterMenuSelectedIndex(int menuIndex)
    {
        Module1.lsb(m_pBasicAccountAdminNativeModel, menuIndex);
        GC.KeepAlive(this);
    }

    // Method to check if account type column is visible
    public virtual bool IsAccountTypeColumnVisible()
    {
        bool result = Module1.lrz(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    // Method to check if user has made changes
    public virtual bool HasUserMadeChanges()
    {
        bool result = Module1.lsi(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsCurrentUserTeamManager()
    {
        bool result = Module1.ltk(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool IsFullAccessMode()
    {
        bool result = Module1.lrq(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }

    public virtual bool CanManageAdvancedSecurity()
    {
        bool result = Module1.lrp(m_pBasicAccountAdminNativeModel);
        GC.KeepAlive(this);
        return result;
    }
}
