namespace LicenseManagementConsoleGUI
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // We should be launched with a command parameter.
            if (args.Length == 0) // no parameters specified
            {
                MessageBox.Show("This application is not meant to be launched directly.");
                return;
            }

            // Just pop the first arg.
            string command = args[0];

            if (command == "/hostid")
            {
                Application.Run(new FormServerID());
            }
            else if (command == "/server")
            {
                Application.Run(new FormLicensesSummary("/server"));
            }
            else if (command.StartsWith("/device")) // show devices, optionally filtered with particular license string e.g. /device:5.2
            {
                Application.Run(new FormLicensesSummary(command));
            }
            else if (command.StartsWith("/license")) // show licenses, optionally filtered with particular device string e.g. /license:EUI64-00158C200001206C
            {
                Application.Run(new FormLicensesSummary(command));
            }
            else if (command.StartsWith("/export"))  // export license certificate
            {
                string feature = command.Substring(command.IndexOf(":") + 1);

                if (!feature.EndsWith(".t") && !feature.EndsWith(".d"))
                {
                    MessageBox.Show(feature + " cannot be exported.  Only licenses that end in .d may be exported.", "Cannot Export License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                Application.Run(new FormExportLicense(feature));
            }
            else if (command.StartsWith("/assigned"))  // see devices license is assigned to
            {
                string feature = command.Substring(command.IndexOf(":") + 1);
                Application.Run(new FormDevicesLicenseAssignedTo(feature));
            }
            else if (command.StartsWith("/renew"))  // renew maintenance on license
            {
                // serial number should be next command line parameter, e.g. /renew:123
                string serialNumber = command.Substring(command.IndexOf(":") + 1);
                Application.Run(new FormRenewMaintenance(serialNumber));
            }
            else
            {
                MessageBox.Show(Application.ExecutablePath + " was launched with an unknown command line.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
