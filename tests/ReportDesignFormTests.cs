using System;
using System.IO;
using System.Linq;
using CydeZo;
using CydeZo.Toolbox;
using CydeZo.Util;
using Xunit;

namespace Tests
{
    public class ReportDesignFormTests : IDisposable
    {
        private readonly ReportHostFixture fixture = new ReportHostFixture();

        public void Dispose()
        {
            fixture.Dispose();
        }

        private static PrintableControl FirstElement(HeaderFooterDesigner designer)
        {
            return designer.MyDesignerPanel.Controls.OfType<PrintableControl>().Where(c => !c.IsUserLabel).OrderBy(c => c.Name).First();
        }

        [Fact]
        public void LayoutSavedUnderANewNameKeepsItsChangesWhenLoadedAgain()
        {
            ReportDesignForm form = fixture.DesignForm;
            PrintableControl element = FirstElement(form.MyHeaderDesigner);
            string name = element.Name;
            element.Location = new System.Drawing.Point(7, 9);
            new CydeZo.Commands.AddNewPrintableControlCommand { Designer = form.MyHeaderDesigner, MyPanel = form.MyHeaderDesigner.MyDesignerPanel }.Execute();
            Column column = form.Settings.MyGridRowSettings[0].Columns[1];
            column.HeaderText = "Client";
            string mine = Path.Combine(fixture.ReportsFolder, "Mine.cfg");
            form.SaveLayoutAs(mine);

            form.LoadLayout(Path.Combine(fixture.ReportsFolder, "TheBest.cfg"));
            Assert.NotEqual(new System.Drawing.Point(7, 9), FirstElement(form.MyHeaderDesigner).Location);
            Assert.Equal("Customer", form.Settings.MyGridRowSettings[0].Columns[1].HeaderText);

            form.LoadLayout(mine);
            element = FirstElement(form.MyHeaderDesigner);
            Assert.Equal(name, element.Name);
            Assert.Equal(new System.Drawing.Point(7, 9), element.Location);
            Assert.Equal("Client", form.Settings.MyGridRowSettings[0].Columns[1].HeaderText);
            Assert.Contains(form.MyHeaderDesigner.MyDesignerPanel.Controls.OfType<PrintableLabel>(), l => l.Name.StartsWith("ExtraLabel_") && l.Text == "برچسب کمکی");
            Assert.Equal("Mine.cfg", fixture.Host.Adapter.LastReportLayout.LastReportLayoutFileName);
            Assert.Equal(mine, GnrlVars.strReportSettingPathAndFileName);
        }

        private static string[] Rectangles(ReportDesignForm form)
        {
            return form.MyHeaderDesigner.MyDesignerPanel.Controls.OfType<PrintableControl>()
                .Concat(form.MyFooterDesigner.MyDesignerPanel.Controls.OfType<PrintableControl>())
                .Select(c => c.Name.Substring(0, c.Name.LastIndexOf('_')) + " " + c.Bounds).OrderBy(r => r).ToArray();
        }

        [Fact]
        public void DesignerOfANewRunKeepsTheSavedLayoutsElementsWhereTheyWere()
        {
            ReportDesignForm form = fixture.DesignForm;
            string[] theBest = Rectangles(form);
            Assert.Equal(8, theBest.Length);
            form.Settings.MyPrinterPageSettings.Landscape = true;
            form.ApplyPageSettings();
            string wide = Path.Combine(fixture.ReportsFolder, "Wide.cfg");
            form.SaveLayoutAs(wide);
            string[] firstRun = Rectangles(form);
            using (ReportHost.HostForm host = new ReportHost.HostForm())
            {
                host.Adapter.CorporationPath = fixture.Host.Adapter.CorporationPath;
                host.Show();
                System.Windows.Forms.Application.DoEvents();
                ReportDesignForm newRun = host.Adapter.CreateAndGetReportDesignrForm();
                Assert.Equal(firstRun, Rectangles(newRun));
                newRun.LoadLayout(Path.Combine(fixture.ReportsFolder, "TheBest.cfg"));
                Assert.Equal(theBest, Rectangles(newRun));
                newRun.LoadLayout(wide);
                Assert.Equal(firstRun, Rectangles(newRun));
            }
        }

        [Fact]
        public void ClickOnTheEmptyPageAfterABandSelectionClearsTheSelection()
        {
            PanelDesign page = (PanelDesign)fixture.DesignForm.MyHeaderDesigner.MyDesignerPanel;
            Action<string, int, int> mouse = (name, x, y) => typeof(PanelDesign).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(page, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0) });
            mouse("OnMouseDown", 0, 0);
            mouse("OnMouseMove", page.Width, 100);
            mouse("OnMouseUp", page.Width, 100);
            Assert.Equal(4, page.SelectedControls.Length);
            mouse("OnMouseDown", 10, 600);
            mouse("OnMouseUp", 10, 600);
            Assert.Empty(page.SelectedControls);
        }

        [Fact]
        public void EachLastUsedLayoutRecordIsSavedToItsOwnFile()
        {
            string first = Path.Combine(fixture.ReportsFolder, "LastUsed_First.xml"), second = Path.Combine(fixture.ReportsFolder, "LastUsed_Second.xml");
            new CydeZo.Settings.LastUsedReportLayout(first) { LastReportLayoutFileName = "First.cfg" }.Save();
            new CydeZo.Settings.LastUsedReportLayout(second) { LastReportLayoutFileName = "Second.cfg" }.Save();
            CydeZo.Settings.LastUsedReportLayout loaded = CydeZo.Settings.LastUsedReportLayout.Load(first);
            CydeZo.Settings.LastUsedReportLayout.Load(second);
            loaded.LastReportLayoutFileName = "Mine.cfg";
            loaded.Save();
            Assert.Equal("Mine.cfg", CydeZo.Settings.LastUsedReportLayout.Load(first).LastReportLayoutFileName);
            Assert.Equal("Second.cfg", CydeZo.Settings.LastUsedReportLayout.Load(second).LastReportLayoutFileName);
        }

        [Fact]
        public void LandscapePageSetupResizesBothDesignersPages()
        {
            ReportDesignForm form = fixture.DesignForm;
            System.Drawing.Size portrait = form.MyHeaderDesigner.MyDesignerPanel.Size;
            Assert.True(portrait.Height > portrait.Width);
            form.Settings.MyPrinterPageSettings.Landscape = true;
            form.ApplyPageSettings();
            Assert.Equal(new System.Drawing.Size(portrait.Height, portrait.Width), form.MyHeaderDesigner.MyDesignerPanel.Size);
            Assert.Equal(new System.Drawing.Size(portrait.Height, portrait.Width), form.MyFooterDesigner.MyDesignerPanel.Size);
        }
    }
}
