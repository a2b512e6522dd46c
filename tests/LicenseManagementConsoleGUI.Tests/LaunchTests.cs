namespace LicenseManagementConsoleGUI.Tests
{
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The host ID, the maintenance renewal and the messages of a launch without a window.
    /// </summary>
    public class LaunchTests : LicenseServerData
    {
        [Fact]
        public void HostIdIsShownAndCopiedToTheClipboard()
        {
            Ui.Run("/hostid", ui =>
            {
                Form window = ui.Window<FormServerID>();
                RichTextBox hostId = Ui.Field<RichTextBox>(window, "richTextBoxServerId");
                ui.WaitUntil(() => hostId.Text != "Communicating with license server..." && hostId.Text != string.Empty, "the host ID");
                string shown = ui.On(() => hostId.Text);
                Assert.Contains(shown, NetworkInterface.GetAllNetworkInterfaces().Select(a => a.GetPhysicalAddress().ToString()));
                ui.Start(() => Ui.Field<Button>(window, "buttonCopy").PerformClick());
                Assert.Equal(shown, ui.On(() => Clipboard.GetText()));
                ui.Start(() => Ui.Field<Button>(window, "buttonOk").PerformClick());
                ui.WaitUntil(() => window.IsDisposed, "the window to close");
            });
        }

        [Fact]
        public void RenewalIsRefusedByTheServerWithItsReason()
        {
            foreach (string[] renewal in new[]
            {
                new[] { "1001", "Maintenance on license 1001 is renewed by buying a renewal from Intermec; this license server cannot renew it." },
                new[] { "9999", "No license has the serial number 9999." },
            })
            {
                Ui.Run("/renew:" + renewal[0], ui =>
                {
                    Form window = ui.Window<FormRenewMaintenance>();
                    Assert.Equal(renewal[0], ui.On(() => Ui.Field<TextBox>(window, "textBoxSerialNumber").Text));
                    ui.Start(() => Ui.Field<Button>(window, "buttonRenew").PerformClick());
                    RichTextBox answer = Ui.Field<RichTextBox>(window, "richTextBoxAnswer");
                    ui.WaitUntil(() => answer.Text == renewal[1], "the server's answer");
                });
            }
        }

        [Fact]
        public void LaunchesWithoutAKnownSwitchOpenNoWindow()
        {
            Ui.Run(null, ui => Assert.Equal("This application is not meant to be launched directly.", ui.Answer(string.Empty, DialogResult.OK)));
            Ui.Run("/bogus", ui => Assert.EndsWith(" was launched with an unknown command line.", ui.Answer("Error", DialogResult.OK)));
            Ui.Run("/export:Reader.x", ui => Assert.Equal("Reader.x cannot be exported.  Only licenses that end in .d may be exported.",
                ui.Answer("Cannot Export License", DialogResult.OK)));
        }
    }
}
