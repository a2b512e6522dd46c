namespace LicenseManagementConsoleGUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.Win32;

    /// <summary>
    /// A license server data folder for one test, recorded as the server's RootPath: certificates for
    /// Scanner.d (two, one with expired maintenance) and Printer.t, and devices holding some of them.
    /// The registry values the windows keep are cleared for the test and put back after it.
    /// </summary>
    public class LicenseServerData : IDisposable
    {
        public const string CURRENT = "2099-12-31";
        public const string EXPIRED = "2020-01-31";

        private static readonly string[][] registryValues =
        {
            new[] { "HKEY_LOCAL_MACHINE", @"SOFTWARE\Intermec\SmartSystem\Server\Software Store", "RootPath" },
            new[] { "HKEY_LOCAL_MACHINE", @"SOFTWARE\Intermec\SmartSystem\SS_LicenseManager", "LicenseSubSystemBlink" },
            new[] { "HKEY_LOCAL_MACHINE", @"SOFTWARE\Intermec\SmartSystem\SS_LicenseManager", "RogueDeviceBlink" },
            new[] { "HKEY_CURRENT_USER", @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "SummaryDialogWidth" },
            new[] { "HKEY_CURRENT_USER", @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "SummaryDialogHeight" },
            new[] { "HKEY_CURRENT_USER", @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "ExploreAfterExport" },
            new[] { "HKEY_CURRENT_USER", @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI", "CloseAfterExport" },
        };

        public readonly string RootPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;

        private readonly List<object> savedValues = new List<object>();

        public LicenseServerData()
        {
            foreach (string[] value in registryValues)
            {
                this.savedValues.Add(Registry.GetValue(value[0] + @"\" + value[1], value[2], null));
                Delete(value);
            }
            Registry.SetValue(registryValues[0][0] + @"\" + registryValues[0][1], "RootPath", this.RootPath);

            Directory.CreateDirectory(this.LicensesFolder);
            this.Certificate("scanner-current.lic", "1001", "Scanner.d", CURRENT, "Permanent", 5);
            this.Certificate("scanner-expired.lic", "1002", "Scanner.d", EXPIRED, "2030-12-31", 3);
            this.Certificate("printer.lic", "2001", "Printer.t", CURRENT, "Permanent", 2);
            this.Devices(
                "<DeviceLicense Device='DEV-1' Feature='Scanner.d' Version='" + CURRENT + "' Expiration='Permanent' Exported='false' />",
                "<DeviceLicense Device='DEV-2' Feature='Scanner.d' Version='" + CURRENT + "' Expiration='Permanent' Exported='true' Type='Computer' Family='CK' Model='CK70' />",
                "<DeviceLicense Device='DEV-1' Feature='Printer.t' Version='" + CURRENT + "' Expiration='Permanent' Exported='false' />",
                "<DeviceLicense Device='DEV-3' Feature='Scanner.d' Version='" + EXPIRED + "' Expiration='2030-12-31' Exported='false' />");
        }

        public string LicensesFolder
        {
            get { return Path.Combine(this.RootPath, "Components", "LicenseManager", "Licenses"); }
        }

        public string StateFile
        {
            get { return Path.Combine(this.RootPath, "Components", "LicenseManager", "LicenseServerState.xml"); }
        }

        /// <summary>
        /// Writes a certificate into the server's Licenses folder.
        /// </summary>
        public void Certificate(string fileName, string serialNumber, string feature, string version, string expiration, int quantity)
        {
            File.WriteAllText(Path.Combine(this.LicensesFolder, fileName), "<License SerialNumber='" + serialNumber +
                "' Feature='" + feature + "' Version='" + version + "' Expiration='" + expiration + "' Quantity='" + quantity + "' />");
        }

        /// <summary>
        /// Writes the server's state: the licences the devices hold.
        /// </summary>
        public void Devices(params string[] deviceLicenses)
        {
            File.WriteAllText(this.StateFile, "<LicenseServerState>" + string.Concat(deviceLicenses) + "</LicenseServerState>");
        }

        public void Dispose()
        {
            for (int i = 0; i < registryValues.Length; i++)
            {
                Delete(registryValues[i]);
                if (this.savedValues[i] != null)
                {
                    Registry.SetValue(registryValues[i][0] + @"\" + registryValues[i][1], registryValues[i][2], this.savedValues[i]);
                }
            }
            Directory.Delete(this.RootPath, true);
        }

        private static void Delete(string[] value)
        {
            RegistryKey hive = value[0] == "HKEY_LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
            using (RegistryKey key = hive.OpenSubKey(value[1], true))
            {
                if (key != null)
                {
                    key.DeleteValue(value[2], false);
                }
            }
        }
    }
}
