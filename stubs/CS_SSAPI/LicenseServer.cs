// Stand-in for the SmartSystems license server that CS_SSAPI carries the messages to.
// It answers each message from the server's data folder, recorded as RootPath under
// HKLM\SOFTWARE\Intermec\SmartSystem\Server\Software Store: the licence certificates, *.lic
// files in Components\LicenseManager\Licenses\ (each <License SerialNumber Feature Version
// Expiration Quantity/>), and the server's state beside that folder, LicenseServerState.xml
// (<DeviceLicense Device Feature Version Expiration Exported Type Family Model/> for each licence a
// device holds, <Hidden Product/> for each hidden product). It makes up no licence, checks no
// signature, and refuses every maintenance renewal: those are bought from the maker.
namespace CS_SSAPI
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Xml;
    using System.Xml.Linq;
    using Microsoft.Win32;

    /// <summary>
    /// Answers the messages of the license management windows from the server's data folder.
    /// </summary>
    internal static class LicenseServer
    {
        private const string REGISTRY_KEY_SOFTWARE_STORE = @"SOFTWARE\Intermec\SmartSystem\Server\Software Store";
        private const string REGISTRY_VALUE_ROOT_PATH = "RootPath";

        /// <summary>
        /// Keeps two requests of this process from changing the state file at once.
        /// </summary>
        private static readonly object stateGate = new object();

        /// <summary>
        /// Computes the server's reply to a message.
        /// </summary>
        /// <param name="message">The message of a license management window.</param>
        /// <returns>The reply: XML, or plain text for a host ID, a refusal or a failure such as an unreadable certificate.</returns>
        public static string Answer(string message)
        {
            try
            {
                return Reply(message);
            }
            catch (Exception e)
            {
                return "The license server could not answer: " + e.Message;
            }
        }

        private static string Reply(string message)
        {
            if (message == "Host ID Request")
            {
                return HostId();
            }
            if (message == "reread")
            {
                return Summary("Server", string.Empty, null);
            }
            if (message.StartsWith("hide:") || message.StartsWith("show:"))
            {
                string product = message.Substring(5);
                return WithState(state =>
                {
                    Hidden(state, product).Remove();
                    if (message.StartsWith("hide:"))
                    {
                        state.Add(new XElement("Hidden", new XAttribute("Product", product)));
                    }
                    return string.Empty;
                });
            }

            XElement request;
            try
            {
                request = XElement.Parse(message);
            }
            catch (XmlException)
            {
                return Refusal(message);
            }

            string instance = (string)request.Attribute("Instance");
            XElement first = request.Element("DeviceLicense");
            switch (request.Name.LocalName)
            {
                case "LicenseSummary":
                    return Summary((string)request.Attribute("Type"), instance, null);
                case "DevicesAssignedToLicense":
                    return DevicesAssigned(instance, null);
                case "RemoveLicenses":
                    return Summary("Device", first == null ? null : (string)first.Attribute("Device"), Remove(request));
                case "RemoveLicenseFromDevices":
                    return DevicesAssigned(first == null ? null : (string)first.Attribute("Feature"), Remove(request));
                case "ExportLicenses":
                    return Export(request);
                case "RenewMaintenance":
                    return Renew((string)request.Attribute("SerialNumber"));
                default:
                    return Refusal(message);
            }
        }

        /// <summary>
        /// Computes this machine's host ID: the hardware address of its first network adapter that is up.
        /// </summary>
        private static string HostId()
        {
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(a =>
                a.NetworkInterfaceType != NetworkInterfaceType.Loopback && a.OperationalStatus == OperationalStatus.Up);
            return adapter == null ? "No network adapter of this machine is up." : adapter.GetPhysicalAddress().ToString();
        }

        private static string Refusal(string message)
        {
            return "The license server does not understand this request: " + message;
        }

        /// <summary>
        /// Answers a LicenseSummary: the licences of the server, of one device, or of one product.
        /// </summary>
        private static string Summary(string type, string instance, XElement errors)
        {
            return WithState(state =>
            {
                List<XElement> certificates = Certificates();
                IEnumerable<XElement> rows;
                if (type == "Device")
                {
                    rows = state.Elements("DeviceLicense").Where(d => (string)d.Attribute("Device") == instance)
                        .Select(d => SummaryRow(certificates, state, d, Exported(d)));
                }
                else
                {
                    rows = certificates.GroupBy(Key).Select(g => g.First())
                        .Where(c => type != "License" || (string)c.Attribute("Feature") == instance)
                        .Select(c => SummaryRow(certificates, state, c, false));
                }
                return new XElement("LicenseSummary", new XElement("DataSetLicenseSummary", rows), errors).ToString();
            });
        }

        private static XElement SummaryRow(List<XElement> certificates, XElement state, XElement licence, bool exported)
        {
            string feature = (string)licence.Attribute("Feature");
            string version = (string)licence.Attribute("Version");
            int total = Total(certificates, Key(licence));
            DateTime maintenance;
            bool expired = DateTime.TryParse(version, CultureInfo.InvariantCulture, DateTimeStyles.None, out maintenance)
                && maintenance < DateTime.Today;
            return new XElement("TableLicenseSummary",
                new XElement("ColumnProductName", feature),
                new XElement("ColumnExpiration", (string)licence.Attribute("Expiration")),
                new XElement("ColumnVersion", version),
                new XElement("ColumnMaintenance", expired ? "Expired" : "Current"),
                new XElement("ColumnTotalQuantity", total),
                new XElement("ColumnAvailableQuantity", total - Held(state, Key(licence)).Count()),
                new XElement("ColumnHide", Hidden(state, feature).Any()),
                new XElement("ColumnExported", exported));
        }

        /// <summary>
        /// Answers DevicesAssignedToLicense: a row for each device holding a version of the feature.
        /// </summary>
        private static string DevicesAssigned(string feature, XElement errors)
        {
            return WithState(state => new XElement("DevicesAssignedToLicense",
                new XElement("DataSetDevicesAssigned", state.Elements("DeviceLicense")
                    .Where(d => (string)d.Attribute("Feature") == feature)
                    .GroupBy(d => (string)d.Attribute("Device") + "\n" + Key(d) + "\n" + Exported(d))
                    .Select(g => new XElement("TableDevicesAssigned",
                        new XElement("ColumnUniqueId", (string)g.First().Attribute("Device")),
                        new XElement("ColumnExported", Exported(g.First())),
                        new XElement("ColumnVersion", (string)g.First().Attribute("Version")),
                        new XElement("ColumnExpiration", (string)g.First().Attribute("Expiration")),
                        new XElement("ColumnCount", g.Count())))),
                errors).ToString());
        }

        /// <summary>
        /// Takes each requested licence from its device, unless the device does not hold it or it was exported.
        /// </summary>
        /// <returns>An Errors element with a RemoveError for each licence left, or null.</returns>
        private static XElement Remove(XElement request)
        {
            return WithState(state =>
            {
                List<XElement> errors = new List<XElement>();
                foreach (XElement wanted in request.Elements("DeviceLicense"))
                {
                    string device = (string)wanted.Attribute("Device");
                    XElement held = Held(state, Key(wanted)).FirstOrDefault(d => (string)d.Attribute("Device") == device);
                    if (held != null && !Exported(held))
                    {
                        held.Remove();
                        continue;
                    }
                    errors.Add(new XElement("RemoveError", new XAttribute("UniqueId", device),
                        wanted.Attribute("Feature"), wanted.Attribute("Version"), wanted.Attribute("Expiration"),
                        held == null ? "the device does not hold this license" : "the license has been exported to the device"));
                }
                return errors.Count > 0 ? new XElement("Errors", errors) : null;
            });
        }

        /// <summary>
        /// Answers ExportLicenses: the version/expiration pairs of a feature; the unused count and the
        /// devices already exported to of one licence; or, with the devices, locks the licence to them.
        /// </summary>
        private static string Export(XElement request)
        {
            string feature = (string)request.Attribute("Feature");
            if (request.Attribute("Version") == null)
            {
                return new XElement("ExportLicenses", request.Attribute("Feature"), new XElement("VersionExpirationPairs",
                    Certificates().Where(c => (string)c.Attribute("Feature") == feature).GroupBy(Key).Select(g =>
                        new XElement("VersionExpiration",
                            new XElement("Version", (string)g.First().Attribute("Version")),
                            new XElement("Expiration", (string)g.First().Attribute("Expiration")))))).ToString();
            }

            string key = Key(request);
            return WithState(state =>
            {
                int unused = Total(Certificates(), key) - Held(state, key).Count();
                if (!request.HasElements)
                {
                    return new XElement("ExportLicenses", request.Attributes(), new XAttribute("Available", unused),
                        new XElement("DataSetExport", Held(state, key).Where(Exported).Select(d => new XElement("TableExport",
                            new XElement("ColumnUniqueId", (string)d.Attribute("Device")),
                            new XElement("ColumnExported", true),
                            new XElement("ColumnType", (string)d.Attribute("Type")),
                            new XElement("ColumnFamily", (string)d.Attribute("Family")),
                            new XElement("ColumnModel", (string)d.Attribute("Model")))))).ToString();
                }

                List<XElement> groups = new List<XElement>();
                List<XElement> errors = new List<XElement>();
                foreach (XElement row in request.Descendants("TableExport"))
                {
                    string device = (string)row.Element("ColumnUniqueId");
                    XElement held = Held(state, key).FirstOrDefault(d => (string)d.Attribute("Device") == device);
                    if (held != null && Exported(held))
                    {
                        continue;
                    }
                    if (held == null && unused == 0)
                    {
                        errors.Add(new XElement("ExportLicenseError", "No unused " + feature + " license is left for device " + device + "."));
                        continue;
                    }
                    if (held == null)
                    {
                        held = new XElement("DeviceLicense", new XAttribute("Device", device),
                            request.Attribute("Feature"), request.Attribute("Version"), request.Attribute("Expiration"));
                        state.Add(held);
                        unused--;
                    }
                    held.SetAttributeValue("Exported", true);
                    held.SetAttributeValue("Type", (string)row.Element("ColumnType") ?? string.Empty);
                    held.SetAttributeValue("Family", (string)row.Element("ColumnFamily") ?? string.Empty);
                    held.SetAttributeValue("Model", (string)row.Element("ColumnModel") ?? string.Empty);
                    groups.Add(new XElement("Group", new XAttribute("Name", "Device"),
                        held.Attribute("Type"), held.Attribute("Family"), held.Attribute("Model"),
                        new XElement("Field", new XAttribute("Name", "HostId"), device),
                        new XElement("Field", new XAttribute("Name", "Feature"), feature),
                        new XElement("Field", new XAttribute("Name", "Version"), (string)request.Attribute("Version")),
                        new XElement("Field", new XAttribute("Name", "Expiration"), (string)request.Attribute("Expiration"))));
                }
                return new XElement("ExportLicenseFile", new XElement("ExportFile", groups),
                    errors.Count > 0 ? new XElement("Errors", errors) : null).ToString();
            });
        }

        /// <summary>
        /// Answers RenewMaintenance: a renewal is bought from the maker, so it is always refused.
        /// </summary>
        private static string Renew(string serialNumber)
        {
            string reason = Certificates().Any(c => (string)c.Attribute("SerialNumber") == serialNumber)
                ? "Maintenance on license " + serialNumber + " is renewed by buying a renewal from Intermec; this license server cannot renew it."
                : "No license has the serial number " + serialNumber + ".";
            return new XElement("RenewMaintenance", new XAttribute("SerialNumber", serialNumber),
                new XElement("Errors", new XElement("RenewError", reason))).ToString();
        }

        /// <summary>
        /// Identifies a licence by its feature, version (maintenance expiration) and expiration.
        /// </summary>
        private static string Key(XElement licence)
        {
            return (string)licence.Attribute("Feature") + "\n" + (string)licence.Attribute("Version") + "\n" +
                (string)licence.Attribute("Expiration");
        }

        private static bool Exported(XElement deviceLicense)
        {
            return (bool?)deviceLicense.Attribute("Exported") == true;
        }

        private static int Total(List<XElement> certificates, string key)
        {
            return certificates.Where(c => Key(c) == key).Sum(c => (int)c.Attribute("Quantity"));
        }

        private static IEnumerable<XElement> Held(XElement state, string key)
        {
            return state.Elements("DeviceLicense").Where(d => Key(d) == key);
        }

        private static IEnumerable<XElement> Hidden(XElement state, string product)
        {
            return state.Elements("Hidden").Where(h => (string)h.Attribute("Product") == product);
        }

        /// <summary>
        /// Finds the server's folder Components\LicenseManager\ under the recorded RootPath, recording a
        /// folder of its own where none is, and creates the Licenses folder in it.
        /// </summary>
        private static string LicenseManagerFolder()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY_SOFTWARE_STORE))
            {
                string rootPath = (string)key.GetValue(REGISTRY_VALUE_ROOT_PATH);
                if (rootPath == null)
                {
                    rootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                        "Intermec", "SmartSystem", "Server", "Software Store") + Path.DirectorySeparatorChar;
                    key.SetValue(REGISTRY_VALUE_ROOT_PATH, rootPath);
                }
                string folder = Path.Combine(rootPath, "Components", "LicenseManager");
                Directory.CreateDirectory(Path.Combine(folder, "Licenses"));
                return folder;
            }
        }

        private static List<XElement> Certificates()
        {
            return Directory.GetFiles(Path.Combine(LicenseManagerFolder(), "Licenses"), "*.lic")
                .OrderBy(file => file).Select(XElement.Load).ToList();
        }

        /// <summary>
        /// Runs work on the server's state, holding the state file so that no other request changes it
        /// meanwhile, and saves the state when the work changed it.
        /// </summary>
        private static T WithState<T>(Func<XElement, T> work)
        {
            lock (stateGate)
            {
                string path = Path.Combine(LicenseManagerFolder(), "LicenseServerState.xml");
                using (FileStream stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    XElement state = stream.Length == 0 ? new XElement("LicenseServerState") : XElement.Load(stream);
                    string before = state.ToString();
                    T result = work(state);
                    if (state.ToString() != before)
                    {
                        stream.SetLength(0);
                        state.Save(stream);
                    }
                    return result;
                }
            }
        }
    }
}
