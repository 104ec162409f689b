/*
 * Two evaluation dialog panes: evaluation information is value 0 and entering a license is value
 * 1.
 */
namespace LogicNP.CryptoLicensingWithSource
{
    public enum EvaluationDialogPane
    {
        EnterLicense = 1,
        EvaluationInfo = 0
    }
}
