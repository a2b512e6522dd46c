namespace LicenseManagementConsoleGUI.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The devices a licence is assigned to: /assigned:FEATURE.
    /// </summary>
    public class DevicesLicenseAssignedToTests : LicenseServerData
    {
        /// <summary>
        /// Reads the grid's rows as "device|licence expiration|maintenance expiration|exported|count".
        /// </summary>
        private static string[] Rows(Ui ui, Form window)
        {
            return ui.Rows(window, "dataGridViewDevices");
        }

        private static DataGridView Grid(Form window)
        {
            return Ui.Field<DataGridView>(window, "dataGridViewDevices");
        }

        /// <summary>
        /// Selects the devices' rows and asks to remove the licence from them.
        /// </summary>
        private static void Remove(Ui ui, Form window, params string[] devices)
        {
            ui.Select(window, "dataGridViewDevices", devices);
            ui.Click(window, "removeToolStripMenuItem");
        }

        [Fact]
        public void ListsEveryDeviceHoldingTheFeature()
        {
            Ui.Run("/assigned:Scanner.d", ui =>
            {
                Form window = ui.Ready<FormDevicesLicenseAssignedTo>();
                Assert.Equal("Devices Scanner.d Has Been Assigned To", window.Text);
                Assert.Equal(new[]
                {
                    "DEV-1|Permanent|" + CURRENT + "|False|1",
                    "DEV-2|Permanent|" + CURRENT + "|True|1",
                    "DEV-3|2030-12-31|" + EXPIRED + "|False|1",
                }, Rows(ui, window));
                Assert.Equal("3 entries.", ui.On(() => Ui.Field<ToolStripStatusLabel>(window, "labelSummary").Text));
                ui.Click(window, "licenseHelpToolStripMenuItem");
                ui.Click(window, "exitToolStripMenuItem");
            });
        }

        [Fact]
        public void RemovesTheLicenceFromTheSelectedUnexportedDevicesAfterConfirmation()
        {
            Ui.Run("/assigned:Scanner.d", ui =>
            {
                Form window = ui.Ready<FormDevicesLicenseAssignedTo>();
                Remove(ui, window, "DEV-1");
                Assert.Equal("Are you sure you wish to remove this license from this device?", ui.Answer("Confirmation", DialogResult.No));
                Remove(ui, window, "DEV-1", "DEV-3");
                Assert.Equal("Are you sure you wish to remove this license from these devices?", ui.Answer("Confirmation", DialogResult.No));
                Remove(ui, window, "DEV-1", "DEV-2", "DEV-3");
                Assert.StartsWith("Some of the licenses selected have already been exported", ui.Answer("Confirmation", DialogResult.No));
                Remove(ui, window, "DEV-1", "DEV-2");
                Assert.StartsWith("Some of the selected licenses have already been exported", ui.Answer("Confirmation", DialogResult.Yes));
                ui.WaitUntil(() => Grid(window).Rows.Count == 2, "the refreshed list");
                Assert.Equal(new[] { "DEV-2|Permanent|" + CURRENT + "|True|1", "DEV-3|2030-12-31|" + EXPIRED + "|False|1" },
                    Rows(ui, ui.Ready<FormDevicesLicenseAssignedTo>()));
            });
        }

        [Fact]
        public void RemovesNoExportedLicence()
        {
            Ui.Run("/assigned:Scanner.d", ui =>
            {
                Form window = ui.Ready<FormDevicesLicenseAssignedTo>();
                Remove(ui, window, "DEV-2");
                Assert.StartsWith("The license feature has already been exported", ui.Answer("Cannot Remove Exported Licenses", DialogResult.OK));
                Assert.Equal(3, ui.On(() => Grid(window).Rows.Count));
            });
        }

        [Fact]
        public void ShowsWhyTheServerRefusedARemoval()
        {
            Ui.Run("/assigned:Printer.t", ui =>
            {
                Form window = ui.Ready<FormDevicesLicenseAssignedTo>();
                this.Devices();
                Remove(ui, window, "DEV-1");
                ui.Answer("Confirmation", DialogResult.Yes);
                Assert.Contains("[Printer.t " + CURRENT + " Permanent] could not be removed from DEV-1 because: the device does not hold this license",
                    ui.Answer("Some Licenses Not Removed", DialogResult.OK));
                Assert.Equal(0, ui.On(() => Grid(ui.Ready<FormDevicesLicenseAssignedTo>()).Rows.Count));
            });
        }
    }
}
