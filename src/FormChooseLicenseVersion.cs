/*
 * Lets the user pick one maintenance/license expiration pair from a license server response and
 * reports it by event. The constructor only stores the XML, and the Load handler parses it into
 * the data table bound to the combo box. Ok raises OnVersionExpirationSelected with the selected
 * row's values and closes with DialogResult.OK. XML that cannot be parsed shows an error and
 * closes with DialogResult.Abort.
 */
namespace LicenseManagementConsoleGUI
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormChooseLicenseVersion : Form
    {
        #region delegates
        public delegate void HandlerVersionChosen(object sender, VersionExpirationEventArgs args);
        #endregion

        #region events
        public event HandlerVersionChosen OnVersionExpirationSelected;
        #endregion

        private string rawXml;

        public FormChooseLicenseVersion(string rawXml)
        {
            this.rawXml = rawXml;
            InitializeComponent();
        }

        /// <summary>
        /// This function populates the combo boxes with versions and expirations.
        /// </summary>
        /// <param name="sender">Forced Event Parameter</param>
        /// <param name="e">Forced Event Parameter</param>
        private void FormChooseLicenseVersion_Load(object sender, EventArgs e)
        {
            // Clear empties every table in the set, so rows from an earlier load are not listed
            // twice.
            this.dataSetVersions.Clear();

            XmlDocument xmlDocOriginal = new XmlDocument();
            try
            {
                xmlDocOriginal.LoadXml(this.rawXml);

                XmlNodeList versionNodes = xmlDocOriginal.SelectNodes("//VersionExpiration");
                foreach (XmlNode node in versionNodes)
                {
                    // Each node is reparsed as its own document so the // searches below look only
                    // inside this node; on the original document they would search the whole
                    // response and return the first pair every time.
                    XmlDocument xmlDocVersion = new XmlDocument();
                    xmlDocVersion.LoadXml(node.OuterXml);
                    XmlNode nodeVersion = xmlDocVersion.SelectSingleNode("//Version");
                    XmlNode nodeExpiration = xmlDocVersion.SelectSingleNode("//Expiration");

                    string version = nodeVersion.InnerText;
                    string expiration = nodeExpiration.InnerText;

                    DataRow newRow = this.dataTableVersions.NewRow();

                    newRow[this.dataColumnVersion] = version;
                    newRow[this.dataColumnExpiration] = expiration;
                    // For version X and expiration Y this gives "Maintenance Expiration:X /
                    // License Expiration:Y", which is the column the combo box displays.
                    newRow[this.dataColumnDisplay] = "Maintenance Expiration:" + version + " / License Expiration:" + expiration;

                    this.dataTableVersions.Rows.Add(newRow);
                }
            }
            catch (XmlException)
            {
                string message = "The response from the license server cannot be parsed.\r\n\r\nResponse: " + this.rawXml;
                string caption = "Error";
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Abort;
                this.Dispose();
            }
        }

        /// <summary>
        /// This function fires the Version Expiration Selected Event
        /// </summary>
        /// <param name="sender">Forced Event Parameter</param>
        /// <param name="e">Forced Event Parameter</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The combo box lists the table rows in order, so its selected index is also the row
            // index.
            int index = this.comboBoxVersions.SelectedIndex;
            DataRow row = this.dataTableVersions.Rows[index];
            string version = (string)row[this.dataColumnVersion];
            string expiration = (string)row[this.dataColumnExpiration];

            // The event is raised before Dispose, so handlers run while the form is still open;
            // with no subscribers the choice goes nowhere.
            if (this.OnVersionExpirationSelected != null)
            {
                VersionExpirationEventArgs args = new VersionExpirationEventArgs(version, expiration);
                this.OnVersionExpirationSelected(this, args);
            }

            this.DialogResult = DialogResult.OK;
            this.Dispose();
        }
    }
}
