[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LicenseManagementConsoleGUI.Tests
{
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The license summaries: /server, /device:ID and /license:NAME.
    /// </summary>
    public class LicensesSummaryTests : LicenseServerData
    {
        private const string SCANNER = "Scanner.d|Permanent|" + CURRENT + "|Current|5|3|";
        private const string SCANNER_EXPIRED = "Scanner.d|2030-12-31|" + EXPIRED + "|Expired|3|2|";
        private const string PRINTER = "Printer.t|Permanent|" + CURRENT + "|Current|2|1|";

        /// <summary>
        /// Reads the grid's rows as "product|expiration|version|maintenance|total|available|hidden|exported".
        /// </summary>
        private static string[] Rows(Ui ui, Form window)
        {
            return ui.Rows(window, "dataGridViewSummary");
        }

        private static DataGridView Grid(Form window)
        {
            return Ui.Field<DataGridView>(window, "dataGridViewSummary");
        }

        [Fact]
        public void ServerViewListsEveryLicenceWithItsCountsAndMaintenanceStatus()
        {
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.Equal("Licenses Summary", window.Text);
                Assert.Equal(new[] { PRINTER + "False|False", SCANNER + "False|False", SCANNER_EXPIRED + "False|False" }, Rows(ui, window));
                Assert.Equal("3 entries.", ui.On(() => Ui.Field<ToolStripStatusLabel>(window, "labelSummary").Text));
            });
        }

        [Fact]
        public void HidingARowHidesEveryRowOfItsProductAndStaysHidden()
        {
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                ui.On(() => Grid(window).Rows[2].Cells["ColumnHide"].Value = true);
                Assert.Equal(new[] { PRINTER + "False|False", SCANNER + "True|False", SCANNER_EXPIRED + "True|False" }, Rows(ui, window));
                Thread.Sleep(1000);
            });
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.Equal(new[] { PRINTER + "False|False", SCANNER + "True|False", SCANNER_EXPIRED + "True|False" }, Rows(ui, window));
                ui.On(() => Grid(window).Rows[1].Cells["ColumnHide"].Value = false);
                Thread.Sleep(1000);
            });
            Ui.Run("/server", ui => Assert.All(Rows(ui, ui.Ready<FormLicensesSummary>()), row => Assert.EndsWith("False|False", row)));
        }

        [Fact]
        public void LoadedActivationCertificatesAreCopiedToTheLicensesFolderAndListed()
        {
            string certificate = Path.Combine(this.RootPath, "reader.lic");
            File.WriteAllText(certificate, "<License SerialNumber='3001' Feature='Reader.d' Version='" + CURRENT + "' Expiration='Permanent' Quantity='4' />");
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                ui.Click(window, "loadActivationCertificateToolStripMenuItem");
                ui.Choose(Ui.Field<FileDialog>(window, "openFileDialog"), certificate);
                ui.WaitUntil(() => Grid(window).Rows.Count == 4, "the new licence");
                Assert.Contains("Reader.d|Permanent|" + CURRENT + "|Current|4|4|False|False", Rows(ui, window));
            });
            Assert.True(File.Exists(Path.Combine(this.LicensesFolder, "reader.lic")));
        }

        [Fact]
        public void WarningOptionsAreStoredAndShownWhenTheWindowOpensAgain()
        {
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Intermec\SmartSystem\SS_LicenseManager").Close();
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                ui.Click(window, "warnOnMissingLicenseConfigletToolStripMenuItem");
                ui.Click(window, "warnOnDisplacedDeviceToolStripMenuItem");
                ui.Click(window, "warnOnDisplacedDeviceToolStripMenuItem");
                ui.WaitUntil(() => Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Intermec\SmartSystem\SS_LicenseManager", "RogueDeviceBlink", null) != null, "the option");
            });
            Assert.Equal(0, Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Intermec\SmartSystem\SS_LicenseManager", "LicenseSubSystemBlink", null));
            Assert.Equal(1, Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Intermec\SmartSystem\SS_LicenseManager", "RogueDeviceBlink", null));
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.False(ui.On(() => Ui.Field<ToolStripMenuItem>(window, "warnOnMissingLicenseConfigletToolStripMenuItem").Checked));
                Assert.True(ui.On(() => Ui.Field<ToolStripMenuItem>(window, "warnOnDisplacedDeviceToolStripMenuItem").Checked));
            });
        }

        [Fact]
        public void WindowSizeIsKeptForTheNextWindow()
        {
            Ui.Run("/server", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                ui.On(() => window.Size = new Size(720, 430));
            });
            Ui.Run("/server", ui => Assert.Equal(new Size(720, 430), ui.On(() => ui.Ready<FormLicensesSummary>().Size)));
        }

        [Fact]
        public void DeviceViewRemovesTheSelectedLicenceAfterConfirmation()
        {
            Ui.Run("/device:DEV-1", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.Equal("Device License Summary for DEV-1", window.Text);
                Assert.Equal(new[] { SCANNER + "False|False", PRINTER + "False|False" }, Rows(ui, window));
                ui.Select(window, "dataGridViewSummary", "Printer.t");
                ui.Click(window, "removeSelectedLicensesToolStripMenuItem");
                Assert.Equal("Are you sure you wish to remove this license from this device?", ui.Answer("Confirmation", DialogResult.Yes));
                ui.WaitUntil(() => Grid(window).Rows.Count == 1, "the refreshed list");
                Assert.Equal(new[] { SCANNER + "False|False" }, Rows(ui, ui.Ready<FormLicensesSummary>()));
            });
        }

        [Fact]
        public void DeviceViewRemovesNoExportedLicence()
        {
            Ui.Run("/device:DEV-2", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.Equal(new[] { "Scanner.d|Permanent|" + CURRENT + "|Current|5|3|False|True" }, Rows(ui, window));
                ui.Select(window, "dataGridViewSummary", "Scanner.d");
                ui.Click(window, "removeSelectedLicensesToolStripContextMenuItem");
                Assert.StartsWith("Please select at least one non-exported license", ui.Answer("No Valid Rows Selected", DialogResult.OK));
                Assert.Equal(1, ui.On(() => Grid(window).Rows.Count));
            });
        }

        [Fact]
        public void DeviceViewShowsWhyTheServerRefusedARemoval()
        {
            Ui.Run("/device:DEV-1", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                this.Devices("<DeviceLicense Device='DEV-1' Feature='Scanner.d' Version='" + CURRENT + "' Expiration='Permanent' Exported='false' />");
                ui.Select(window, "dataGridViewSummary", "Printer.t");
                ui.Click(window, "removeSelectedLicensesToolStripMenuItem");
                ui.Answer("Confirmation", DialogResult.Yes);
                Assert.Contains("[Printer.t " + CURRENT + " Permanent] could not be removed from DEV-1 because: the device does not hold this license",
                    ui.Answer("Some Licenses Not Removed", DialogResult.OK));
                Assert.Equal(new[] { "Scanner.d|Permanent|" + CURRENT + "|Current|5|4|False|False" }, Rows(ui, ui.Ready<FormLicensesSummary>()));
            });
        }

        [Fact]
        public void LicenseViewListsOnlyThatProductWithoutTheOptionsMenu()
        {
            Ui.Run("/license:Scanner.d", ui =>
            {
                Form window = ui.Ready<FormLicensesSummary>();
                Assert.Equal("License Summary for Scanner.d", window.Text);
                Assert.Equal(new[] { SCANNER + "False|False", SCANNER_EXPIRED + "False|False" }, Rows(ui, window));
                Assert.False(ui.On(() => Ui.Field<ToolStripMenuItem>(window, "optionsToolStripMenuItem").Available));
                ui.On(() =>
                {
                    Ui.Field<ToolStripMenuItem>(window, "licenseHelpToolStripMenuItem").PerformClick();
                    return true;
                });
            });
        }

        [Fact]
        public void AnUnreadableServerReplyIsShown()
        {
            File.WriteAllText(Path.Combine(this.LicensesFolder, "broken.lic"), "not a certificate");
            Ui.Run("/server", ui =>
            {
                Assert.StartsWith("The response from the license server cannot be parsed.\r\n\r\nResponse: The license server could not answer",
                    ui.Answer("Error", DialogResult.OK));
                Assert.Equal(0, ui.On(() => Grid(ui.Ready<FormLicensesSummary>()).Rows.Count));
            });
        }
    }
}
