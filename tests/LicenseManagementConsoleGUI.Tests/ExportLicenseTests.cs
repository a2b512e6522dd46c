namespace LicenseManagementConsoleGUI.Tests
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The export of device licences: /export:FEATURE.d.
    /// </summary>
    public class ExportLicenseTests : LicenseServerData
    {
        /// <summary>
        /// Waits for the question which maintenance/licence expiration to export, takes the pair at the index,
        /// and returns the export window once it shows that licence.
        /// </summary>
        private static Form Choose(Ui ui, int pair)
        {
            FormChooseLicenseVersion question = ui.Window<FormChooseLicenseVersion>();
            ui.WaitUntil(() => question.Visible, "the question");
            ui.Start(() =>
            {
                Ui.Field<ComboBox>(question, "comboBoxVersions").SelectedIndex = pair;
                Ui.Field<Button>(question, "buttonOk").PerformClick();
            });
            return ui.Ready<FormExportLicense>();
        }

        /// <summary>
        /// Reads the grid's rows as "device|exported|type|family|model".
        /// </summary>
        private static string[] Rows(Ui ui, Form window)
        {
            return ui.Rows(window, "dataGridViewExport");
        }

        private static string Text(Ui ui, Form window, string label)
        {
            return ui.On(() => Ui.Field<Label>(window, label).Text);
        }

        private static void Load(Ui ui, Form window, string file)
        {
            ui.Click(window, "loadFileToolStripMenuItem");
            ui.Choose(Ui.Field<FileDialog>(window, "fileDialogOpen"), file);
        }

        private string DeviceList(string name, params string[] lines)
        {
            string file = Path.Combine(this.RootPath, name);
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void TheChosenPairsDevicesAndUnusedCountAreShown()
        {
            Ui.Run("/export:Scanner.d", ui =>
            {
                FormChooseLicenseVersion question = ui.Window<FormChooseLicenseVersion>();
                ui.WaitUntil(() => question.Visible, "the question");
                Assert.Equal(new[]
                {
                    "Maintenance Expiration:" + CURRENT + " / License Expiration:Permanent",
                    "Maintenance Expiration:" + EXPIRED + " / License Expiration:2030-12-31",
                }, ui.On(() => Ui.Field<ComboBox>(question, "comboBoxVersions").Items.Cast<object>()
                    .Select(i => Ui.Field<ComboBox>(question, "comboBoxVersions").GetItemText(i)).ToArray()));
                Form window = Choose(ui, 1);
                Assert.Equal("Export License Scanner.d " + EXPIRED + "/2030-12-31", window.Text);
                Assert.Equal("Unused Licenses: 2", Text(ui, window, "labelAvailableForExport"));
                Assert.Empty(Rows(ui, window));
            });
            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Assert.Equal("Unused Licenses: 3", Text(ui, window, "labelAvailableForExport"));
                Assert.Equal(new[] { "DEV-2|True|Computer|CK|CK70" }, Rows(ui, window));
            });
        }

        [Fact]
        public void WithOnePairNoQuestionIsAsked()
        {
            Ui.Run("/export:Printer.t", ui =>
            {
                Form window = ui.Ready<FormExportLicense>();
                Assert.Equal("Unused Licenses: 1", Text(ui, window, "labelAvailableForExport"));
                Assert.Equal("0 entries.", ui.On(() => Ui.Field<ToolStripStatusLabel>(window, "labelExport").Text));
            });
        }

        [Fact]
        public void TypedDevicesAreAddedOnceAndCountedAgainstTheUnusedLicences()
        {
            Ui.Run("/export:Printer.t", ui =>
            {
                Form window = ui.Ready<FormExportLicense>();
                ui.Click(window, "addNewUniqueIdToolStripMenuItem");
                FormComposeUID compose = ui.Window<FormComposeUID>();
                System.Action<string> add = device => ui.Start(() =>
                {
                    Ui.Field<TextBox>(compose, "textBoxDeviceId").Text = device;
                    Ui.Field<TextBox>(compose, "textBoxType").Text = "Computer";
                    Ui.Field<TextBox>(compose, "textBoxFamily").Text = "CK";
                    Ui.Field<TextBox>(compose, "textBoxModel").Text = "CK71";
                    Ui.Field<Button>(compose, "buttonAdd").PerformClick();
                });
                add("NEW-1");
                add("NEW-1");
                ui.WaitUntil(() => Ui.Field<TextBox>(compose, "textBoxDeviceId").Text == string.Empty, "the devices to be added");
                Assert.Equal("Devices Added for Export: 1", Text(ui, window, "labelUnexportedCount"));
                add("NEW-2");
                Assert.StartsWith("This will add more devices than the number of available licenses", ui.Answer("Not Enough Licenses", DialogResult.OK));
                ui.WaitUntil(() => Text(ui, window, "labelUnexportedCount") == "Devices Added for Export: 2", "the count");
                Assert.Equal(new[] { "NEW-1|False|Computer|CK|CK71", "NEW-2|False|Computer|CK|CK71" }, Rows(ui, window));
                Assert.Equal(Color.Red, ui.On(() => Ui.Field<Label>(window, "labelUnexportedCount").ForeColor));
            });
        }

        [Fact]
        public void DeviceListsAreLoadedFromCommaSeparatedAndExportFiles()
        {
            string csv = this.DeviceList("devices.csv", "CSV-1, Computer, CK, CK71", "CSV-2,Computer,CK,CK72", "too,short");
            string xml = this.DeviceList("devices.xml", "<DevInfo Action='Set'><Group Name='Device' Type='Printer' Family='PM' Model='PM43'>",
                "<Field Name='HostId'>XML-1</Field><Field Name='Feature'>Scanner.d</Field></Group></DevInfo>");
            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Load(ui, window, csv);
                Load(ui, window, xml);
                Assert.Equal(new[] { "DEV-2|True|Computer|CK|CK70", "CSV-1|False|Computer|CK|CK71", "CSV-2|False|Computer|CK|CK72", "XML-1|False|Printer|PM|PM43" },
                    Rows(ui, window));
                Assert.Equal("Devices Added for Export: 3", Text(ui, window, "labelUnexportedCount"));
            });
        }

        [Fact]
        public void ADeviceListStopsAtTheDevicesPerExportLimit()
        {
            string csv = this.DeviceList("many.csv", Enumerable.Range(1, 101).Select(i => "D" + i + ",Computer,CK,CK71").ToArray());
            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Load(ui, window, csv);
                ui.Answer("Not Enough Licenses", DialogResult.OK);
                Assert.StartsWith("Only 100 devices may be exported at once.", ui.Answer("Devices Per Export Limit Reached", DialogResult.OK));
                ui.WaitUntil(() => Text(ui, window, "labelUnexportedCount") == "Devices Added for Export: 100", "the count");
            });
        }

        [Fact]
        public void OnlyUnexportedDevicesAreRemovedFromTheList()
        {
            string csv = this.DeviceList("devices.csv", "CSV-1,Computer,CK,CK71", "CSV-2,Computer,CK,CK72", "CSV-3,Computer,CK,CK73");
            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Load(ui, window, csv);
                ui.Select(window, "dataGridViewExport", "DEV-2", "CSV-1", "CSV-3");
                ui.Click(window, "removeSelectedUniqueIdToolStripMenuItem");
                Assert.StartsWith("Some of the licenses you selected have already been exported", ui.Answer("Cannot Remove Exported Licenses", DialogResult.OK));
                Assert.Equal(new[] { "DEV-2|True|Computer|CK|CK70", "CSV-2|False|Computer|CK|CK72" }, Rows(ui, window));
                Assert.Equal("Devices Added for Export: 1", Text(ui, window, "labelUnexportedCount"));
            });
        }

        [Fact]
        public void ExportOptionsAreStoredAndReadByTheNextWindow()
        {
            Ui.Run("/export:Printer.t", ui =>
            {
                Form window = ui.Ready<FormExportLicense>();
                ui.Click(window, "optionsToolStripMenuItem");
                FormExportOptions options = ui.Window<FormExportOptions>();
                Assert.False(ui.On(() => Ui.Field<CheckBox>(options, "checkBoxLaunchExplorer").Checked));
                ui.Start(() =>
                {
                    Ui.Field<CheckBox>(options, "checkBoxCloseAfterExport").Checked = true;
                    Ui.Field<Button>(options, "buttonOk").PerformClick();
                });
                ui.WaitUntil(() => options.IsDisposed, "the options to close");
            });
            Assert.Equal("False", Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "ExploreAfterExport", null));
            Assert.Equal("True", Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "CloseAfterExport", null));
            Ui.Run("/export:Printer.t", ui =>
            {
                Form window = ui.Ready<FormExportLicense>();
                ui.Click(window, "optionsToolStripMenuItem");
                FormExportOptions options = ui.Window<FormExportOptions>();
                Assert.True(ui.On(() => Ui.Field<CheckBox>(options, "checkBoxCloseAfterExport").Checked));
                Assert.False(ui.On(() => Ui.Field<CheckBox>(options, "checkBoxLaunchExplorer").Checked));
            });
        }

        [Fact]
        public void ExportLocksTheLicencesToTheDevicesAndSavesTheirFile()
        {
            string csv = this.DeviceList("devices.csv", "CSV-1,Computer,CK,CK71", "CSV-2,Computer,CK,CK72");
            string saved = Path.Combine(this.RootPath, "export.xml");
            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Load(ui, window, csv);
                ui.Click(window, "exportBundleLicenseFileToolStripMenuItem");
                Assert.StartsWith("Exported licenses are permanently locked", ui.Answer("Are you sure?", DialogResult.Yes));
                ui.Choose(Ui.Field<FileDialog>(window, "fileDialogSave"), saved);
                ui.WaitUntil(() => Text(ui, window, "labelAvailableForExport") == "Unused Licenses: 1", "the export");
                Assert.Equal(new[] { "DEV-2|True|Computer|CK|CK70", "CSV-1|True|Computer|CK|CK71", "CSV-2|True|Computer|CK|CK72" }, Rows(ui, window));
            });
            XmlDocument file = new XmlDocument();
            file.Load(saved);
            Assert.Equal("Set", file.SelectSingleNode("/DevInfo/@Action").Value);
            Assert.Equal(new[] { "CSV-1", "CSV-2" }, file.SelectNodes("/DevInfo/Group[@Name='Device' and @Model]/Field[@Name='HostId']").Cast<XmlNode>().Select(n => n.InnerText));

            Ui.Run("/export:Scanner.d", ui =>
            {
                Form window = Choose(ui, 0);
                Assert.Equal(3, Rows(ui, window).Count(row => row.Contains("|True|")));
                Assert.Equal("Unused Licenses: 1", Text(ui, window, "labelAvailableForExport"));
            });
            Ui.Run("/license:Scanner.d", ui =>
            {
                Form summary = ui.Ready<FormLicensesSummary>();
                Assert.Equal("1", ui.On(() => Ui.Field<DataGridView>(summary, "dataGridViewSummary").Rows[0].Cells[5].Value));
            });
        }

        [Fact]
        public void NothingIsSentWithoutDevicesOrWithMoreDevicesThanUnusedLicences()
        {
            string csv = this.DeviceList("devices.csv", "CSV-1,Computer,CK,CK71", "CSV-2,Computer,CK,CK72");
            Ui.Run("/export:Printer.t", ui =>
            {
                Form window = ui.Ready<FormExportLicense>();
                ui.Click(window, "exportBundleLicenseFileToolStripMenuItem");
                Assert.Equal("Please add devices before exporting.", ui.Answer("No Devices Added For Export", DialogResult.OK));
                Load(ui, window, csv);
                ui.Answer("Not Enough Licenses", DialogResult.OK);
                ui.Click(window, "exportBundleLicenseFileToolStripMenuItem");
                Assert.StartsWith("There are 1 licenses available, but there are 2 devices", ui.Answer("Not Enough Licenses Available", DialogResult.OK));
            });
            Ui.Run("/export:Printer.t", ui => Assert.Equal("Unused Licenses: 1", Text(ui, ui.Ready<FormExportLicense>(), "labelAvailableForExport")));
        }

        [Fact]
        public void AnUnreadableServerReplyClosesTheTool()
        {
            File.WriteAllText(Path.Combine(this.LicensesFolder, "broken.lic"), "not a certificate");
            Ui.Run("/export:Scanner.d", ui =>
                Assert.StartsWith("The response from the license server cannot be parsed.", ui.Answer("Error", DialogResult.OK)));
        }
    }
}
