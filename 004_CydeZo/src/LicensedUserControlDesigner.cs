/*
 * Adds a design-time menu verb to a control in the Windows Forms designer. Choosing the verb runs
 * OnRegister, which opens a licensing dialog on its license-entry pane.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using LogicNP.CryptoLicensing;

namespace CydeZo
{
    public class LicensedUserControlDesigner : ControlDesigner
    {
        public override DesignerVerbCollection Verbs
        {
            get
            {
                DesignerVerbCollection dvc = new DesignerVerbCollection();
                // Verbs builds a new collection on every read, so this single verb is the only one
                // offered.
                dvc.Add(new DesignerVerb("License Activator...", new EventHandler(OnRegister)));

                return dvc;
            }
        }

        public void OnRegister(object sender, EventArgs e)
        {
            ReportDesigner.LicenseRunDesignBoth.ShowEvaluationInfoDialog("CydeZo",
                "http://www.seldaren.example", LogicNP.CryptoLicensingWithSource.EvaluationDialogPane.EnterLicense);
        }

    }
}
