/*
 * Keeps the native license-agreement model pointer passed at construction; no member here calls
 * through it.
 */
using System.Security;

internal unsafe class LicenseAgreementMixedModel : WindowsUI.LicenseAgreement.ILicenseAgreementManagedModel
{
    private LicenseAgreementModel* m_pLicenseAgreementModel;
    public LicenseAgreementMixedModel(LicenseAgreementModel* mModel)
    {
        m_pLicenseAgreementModel = mModel;
    }
}
