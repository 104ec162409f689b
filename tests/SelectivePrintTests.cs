using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Forms;
using Xunit;

namespace Tests
{
    public class SelectivePrintTests
    {
        [Fact]
        public void SelectedRowsOptionPrintsOnlyTheSelectedMasterRows()
        {
            using (ReportHostFixture fixture = new ReportHostFixture())
            {
                GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = true;
                DataGridView orders = fixture.Host.grdOrders;
                // As Design does before the designer opens: the selection is read again.
                XPrinter.ListOfMasterGridSelectedRows = null;
                orders.ClearSelection();
                orders.Rows[1].Selected = true;
                orders.Rows[4].Selected = true;
                SelectiveGridAndRowForm form = new SelectiveGridAndRowForm(fixture.DesignForm, fixture.DesignForm.Settings, fixture.Host.Adapter);
                form.Show();
                // PerformClick only acts on a control that can be selected, so the form is shown
                // first.
                Private.Field<RadioButton>(form, "rdoPrintSelectedRows").PerformClick();
                form.Close();

                string[] pages = ReportPreviewTests.GeneratePages(fixture.DesignForm);
                // The two selected rows give two pages.
                Assert.Equal(2, pages.Length);
                GnrlVars.IsLicValid1 = GnrlVars.IsLicValid2 = false;
            }
        }

        [Fact]
        public void UncheckingAGridBetweenTwoCheckedOnesIsRefused()
        {
            using (ReportHostFixture fixture = new ReportHostFixture(true))
            {
                SelectiveGridAndRowForm form = new SelectiveGridAndRowForm(fixture.DesignForm, fixture.DesignForm.Settings, fixture.Host.Adapter);
                form.Show();
                CheckedListBox grids = Private.Field<CheckedListBox>(form, "chklstGridsToPrint");
                Assert.Equal(3, grids.CheckedIndices.Count);
                string messages = "";
                Timer answer = new Timer { Interval = 200 };
                answer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != form);
                    // The tick can come before the box is open; it then waits for the next tick.
                    if (box == null) return;
                    // Mono's message box keeps its text in a field of its own.
                    foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)))
                        messages += field.GetValue(box);
                    box.DialogResult = DialogResult.No;
                };
                answer.Start();
                grids.SetItemChecked(1, false);
                // SetItemChecked leaves the selected index unchanged, so the handler is called
                // directly.
                Private.Call(form, "chklstGridsToPrint_SelectedIndexChanged", grids);
                answer.Stop();

                Assert.Contains(CydeZo.Regional.DisplayNames.OnlySubsequentGridsCanBeSelected.Trim(), messages);
                // After the refusal is answered No, only the first grid remains checked, in the
                // list and in the settings.
                Assert.Equal(new[] { 0 }, grids.CheckedIndices.Cast<int>());
                Assert.Equal(new[] { true, false, false }, fixture.DesignForm.Settings.MyGridRowSettings.Select(g => g.Printable));
                form.Close();
            }
        }
    }
}
