/*
 * Shows license data fetched from a license server in a grid, in one of three views chosen by the
 * launch argument: server, device or license. Each server call runs on a thread-pool thread by
 * calling BeginInvoke on a private event wired to one handler in the constructor. That handler
 * stores the reply's DataSetLicenseSummary XML in dataTableXml, and a completion callback posts
 * FormLicensesSummary_delegateThatUpdatesTheGui back to the UI thread, which reloads the table
 * from that string. feedbackWorking disables the form and starts the progress animation before a
 * request, and the GUI update undoes this. Window size and two warning options are stored in the
 * registry.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Data.Common;
using System.Security;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using Microsoft.Win32;


namespace LicenseManagementConsoleGUI {
    public partial class FormLicensesSummary : Form {
        /// <summary>
        /// Internal, so other types in the assembly can use it; this form uses it only to find the
        /// help file.
        /// </summary>
        internal const String REGISTRY_KEY_SERVER = @"Software\Intermec\SmartSystem\Server";
        internal const String REGISTRY_VALUE_SERVER_PATH = @"RootPath";

        /// <summary>
        /// The RootPath value under this machine key is the base folder that copied certificate
        /// files go into.
        /// </summary>
        private const String REGISTRY_KEY_SSLIB = @"SOFTWARE\Intermec\SmartSystem\Server\Software Store";
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE that holds both warning flags as DWORD 0 or 1.
        /// </summary>
        private const String REGISTRY_KEY_LICENSE_MANAGER = @"SOFTWARE\Intermec\SmartSystem\SS_LicenseManager";
        private const String REGISTRY_VALUE_WARN_ON_MISSING_CONFIGLET = @"LicenseSubSystemBlink";
        private const String REGISTRY_VALUE_WARN_ON_ROGUE_DEVICE = @"RogueDeviceBlink";

        /// <summary>
        /// Key under HKEY_CURRENT_USER that holds the saved window width and height.
        /// </summary>
        private const String REGISTRY_KEY_LICENSEGUI_OPTIONS = @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI";
        private const String REGISTRY_VALUE_WIDTH = @"SummaryDialogWidth";
        private const String REGISTRY_VALUE_HEIGHT = @"SummaryDialogHeight";

        // constant command to perform a re-read
        private const String COMMAND_REREAD = "reread";

        /// <summary>
        /// Captured when the form is built, so setCursorToDefault goes back to this cursor rather
        /// than to whatever cursor was set last.
        /// </summary>
        private Cursor defaultCursor = Cursors.Default;

        /// <summary>
        /// One dialog instance is created here and configured once in initializeSettings, then
        /// reused by each Load Activation Certificates click.
        /// </summary>
        private OpenFileDialog openFileDialog = new OpenFileDialog();
        private SaveFileDialog saveFileDialog = new SaveFileDialog();

        /// <summary>
        /// Set to true before the load, reread and remove requests, and cleared only by the GUI
        /// update that follows them; the mouse-enter handler reads it to pick the cursor. The
        /// hide/show notify path never sets it.
        /// </summary>
        private bool updateInProgress;

        /// <summary>
        /// The raw command-line argument, such as "/device:ABC"; its prefix picks the view and the
        /// text after the first colon names the instance.
        /// </summary>
        private string launchContext;
        /// <summary>
        /// Written by the background request handlers and read on the UI thread after the
        /// completion callback posts the update. It stays null until a reply carries a
        /// DataSetLicenseSummary node, and keeps its last value when a later reply lacks one.
        /// </summary>
        private string dataTableXml;

        /// <summary>
        /// Lets the caller hide the Hidden checkbox column; FormLicensesSummary_Load may still hide
        /// that column later in the device and license views.
        /// </summary>
        public bool HideHiddenColumn {
            get {
                return hideHiddenColumn;
            }
            set {
                hideHiddenColumn = value;

                ColumnHide.Visible = !hideHiddenColumn;
            }
        }

        /// <summary>
        /// Re-entrancy guard for dataGridViewSummary_CellValueChanged: it is true while that
        /// handler writes to the other rows with the same product name.
        /// </summary>
        private bool updatingHiddenRows;
        private bool hideHiddenColumn;


        /// <summary>
        /// Each private event gets exactly one handler here. Calling BeginInvoke on a delegate with
        /// more than one target throws, so adding a second subscriber to any of these events would
        /// break the asynchronous calls.
        /// </summary>
        public FormLicensesSummary(string arg) {
            // cache our launch context
            launchContext = arg;

            // if we put the InitializeComponent() method after the delegate assignment, VS designer goes crazy... GRRR...
            //   this way, the designer actually works
            InitializeComponent();

            // set up our delegate for updating the GUI
            delegateThatUpdatesTheGui += new HandlerUpdates(FormLicensesSummary_delegateThatUpdatesTheGui);

            // set up the delegate for the threaded object to request table data
            threadThatRequestsTableData += new HandlerDataRequest(FormLicensesSummary_threadThatRequestsTableData);

            // set up our delegate for the threaded object to set up a remove license request
            threadThatRequestsRemove += new HandlerMessage(FormLicensesSummary_threadThatRequestsRemove);

            // set up our delegate for the treaded object to display a messagebox
            delegateThatDisplaysMessage += new HandlerMessageDisplay(FormLicensesSummary_delegateThatDisplaysMessage);

            // set up our delegate for the treaded object to reread the certificate information
            threadThatRequestsReread += new HandlerMessage(FormLicensesSummary_threadThatRequestsReread);

            // set up our delegate for the treaded object to set the hide column notifications
            threadThatSendsNotify += new HandlerMessage(FormLicensesSummary_threadThatSendsNotify);

            // initialize some class variables
            initializeSettings();
        }


        #region Initialization

        /// <summary>
        /// The dialog accepts several .lic files at once and opens in the user's documents folder.
        /// </summary>
        private void initializeSettings() {
            // people might freak out when they find their certificates folder, so
            //   set the directory to be something hip
            openFileDialog.Title = "Load Activation Certificates";
            openFileDialog.DefaultExt = ".lic";
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "License files (*.lic)|*.lic";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Restores the window size before the form is shown, then sets the two option
            // checkmarks from the machine registry.
            initializeFormSize();
            initializeCheckboxes();
        }

        /// <summary>
        /// Reads the size saved by saveFormSizeToRegistry. Any registry or parsing error is
        /// swallowed and leaves the designer size of 652x266.
        /// </summary>
        private void initializeFormSize() {
            // load the previous form value from the registry
            try {
                // The key is opened for write access even though this method only reads it; if
                // opening fails, the catch keeps the default size.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_LICENSEGUI_OPTIONS, true);

                if (key != null) {
                    object previousWidth = key.GetValue(REGISTRY_VALUE_WIDTH);
                    object previousHeight = key.GetValue(REGISTRY_VALUE_HEIGHT);

                    // A DWORD value comes back as int. A string value is parsed, and a non-numeric
                    // string throws FormatException into the empty catch, so in that case Height
                    // is not restored either.
                    if (previousWidth != null) {
                        if (previousWidth is int) {
                            this.Width = (int)previousWidth;
                        } else if (previousWidth is string) {
                            this.Width = Convert.ToInt32((string)previousWidth);
                        }
                    }

                    if (previousHeight != null) {
                        if (previousHeight is int) {
                            this.Height = (int)previousHeight;
                        } else if (previousHeight is string) {
                            this.Height = Convert.ToInt32((string)previousHeight);
                        }
                    }
                    key.Close();
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Sets the two warning menu checkmarks. A missing value counts as enabled, and only a
        /// value whose trimmed text is "0" turns a checkmark off; for example, DWORD 0 gives "0"
        /// and is unchecked, while 1 or "yes" stays checked.
        /// </summary>
        private void initializeCheckboxes() {
            // initialize the value of the two license notification checkboxes
            try {
                // Opening HKEY_LOCAL_MACHINE for writing can throw for users without rights; the
                // empty catch then leaves both items unchecked, as set in the designer.
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_LICENSE_MANAGER, true);

                if (key != null) {
                    object missingConfigValue = key.GetValue(REGISTRY_VALUE_WARN_ON_MISSING_CONFIGLET);
                    object rogueDeviceValue = key.GetValue(REGISTRY_VALUE_WARN_ON_ROGUE_DEVICE);

                    if (missingConfigValue == null) {
                        warnOnMissingLicenseConfigletToolStripMenuItem.Checked = true;
                    } else if (missingConfigValue.ToString().Trim() == "0") {
                        warnOnMissingLicenseConfigletToolStripMenuItem.Checked = false;
                    } else {
                        warnOnMissingLicenseConfigletToolStripMenuItem.Checked = true;
                    }

                    if (rogueDeviceValue == null) {
                        warnOnDisplacedDeviceToolStripMenuItem.Checked = true;
                    } else if (rogueDeviceValue.ToString().Trim() == "0") {
                        warnOnDisplacedDeviceToolStripMenuItem.Checked = false;
                    } else {
                        warnOnDisplacedDeviceToolStripMenuItem.Checked = true;
                    }
                    key.Close();
                }
            } catch (Exception) {
            }
        }

        #endregion


        #region Messaging and Delegate Functions

        /// <summary>
        /// Also used as the parameter type of endRequest, to wrap an EndInvoke call.
        /// </summary>
        private delegate void HandlerUpdates();
        private event HandlerUpdates delegateThatUpdatesTheGui;

        /// <summary>
        /// Raised only through BeginInvoke, so its handler runs off the UI thread.
        /// </summary>
        private delegate void HandlerDataRequest();
        private event HandlerDataRequest threadThatRequestsTableData;

        /// <summary>
        /// Shared by the remove, reread and hide/show notify events, which all send one string to
        /// the server.
        /// </summary>
        private delegate void HandlerMessage(String message);
        private event HandlerMessage threadThatRequestsRemove;

        private event HandlerMessage threadThatRequestsReread;

        private event HandlerMessage threadThatSendsNotify;

        /// <summary>
        /// Always raised on the UI thread through Control.BeginInvoke, because the request handlers
        /// run on pool threads and must not call MessageBox with this form as owner.
        /// </summary>
        private delegate void HandlerMessageDisplay(String text, String title, MessageBoxIcon icon);
        private event HandlerMessageDisplay delegateThatDisplaysMessage;

        /// <summary>
        /// Runs on a pool thread and sends "hide:Name" or "show:Name" without reading a reply, so
        /// the grid is not reloaded afterwards.
        /// </summary>
        private void FormLicensesSummary_threadThatSendsNotify(String message) {
            SsapiHelper comLibrary = new SsapiHelper();

            comLibrary.sendMessage(message, null, null);
            comLibrary.closeConnection();
        }

        /// <summary>
        /// Runs on a pool thread. Sends the "reread" command and, when the reply holds a
        /// DataSetLicenseSummary node, stores its outer XML for the GUI update that callBackReread
        /// posts next.
        /// </summary>
        private void FormLicensesSummary_threadThatRequestsReread(String message) {
            SsapiHelper comLibrary = new SsapiHelper();
            String reply = comLibrary.requestInfo(message);
            comLibrary.closeConnection();

            XmlDocument response = new XmlDocument();
            // A null resolver stops the parser from fetching external resources named in the
            // reply.
            response.XmlResolver = null;

            try {
                // An empty or malformed reply throws XmlException here and ends in the error
                // message below; dataTableXml then keeps its previous value.
                response.LoadXml(reply);

                if (reply != String.Empty) {
                    // verify that this is a valid LicenseSummary XML response
                    XmlNode licenseSummaryRoot = response.SelectSingleNode("//LicenseSummary/DataSetLicenseSummary");

                    if (licenseSummaryRoot != null) {
                        dataTableXml = licenseSummaryRoot.OuterXml;
                    }
                }
            } catch (XmlException) {
                // this line isn't really used unless the response document is not a valid XML document
                String messageString = "The response from the license server cannot be parsed.\r\n\r\nResponse: " + reply;
                String titleString = "Error";

                // BeginInvoke is asynchronous, so this pool thread returns without waiting for the
                // user to close the box.
                this.BeginInvoke(delegateThatDisplaysMessage, new object[] {messageString, titleString,
                                                                            MessageBoxIcon.Error});
            }
        }

        private void FormLicensesSummary_delegateThatDisplaysMessage(String message, String title, MessageBoxIcon icon) {
            MessageBox.Show(this, message, title, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Runs on a pool thread with the RemoveLicenses XML built in
        /// removeSelectedLicensesToolStripMenuItem_Click. Keeps any refreshed table XML from the
        /// reply, then gathers each RemoveError node into one warning.
        /// </summary>
        private void FormLicensesSummary_threadThatRequestsRemove(String message) {
            SsapiHelper comLibrary = new SsapiHelper();
            String reply = comLibrary.requestInfo(message);
            comLibrary.closeConnection();

            XmlDocument response = new XmlDocument();
            response.XmlResolver = null;

            try {
                response.LoadXml(reply);

                if (reply != String.Empty) {
                    // verify that this is a valid LicenseSummary XML response
                    XmlNode licenseSummaryRoot = response.SelectSingleNode("//LicenseSummary/DataSetLicenseSummary");

                    if (licenseSummaryRoot != null) {
                        dataTableXml = licenseSummaryRoot.OuterXml;
                    }

                    XmlNode errorNode = response.SelectSingleNode("//LicenseSummary/Errors/RemoveError");

                    if (errorNode != null) {
                        // The SelectSingleNode check above only proves that at least one
                        // RemoveError exists; this list holds all of them.
                        XmlNodeList errorNodeList = response.SelectNodes("//LicenseSummary/Errors/RemoveError");
                        String messageString = String.Empty;
                        String errorString = String.Empty;

                        foreach (XmlNode node in errorNodeList) {
                            // An attribute missing from a RemoveError node leaves its variable
                            // null, and .Value then throws an exception that is not an
                            // XmlException; it reaches EndInvoke in callBackRemoveRequest and is
                            // shown by endRequest.
                            XmlAttribute uniqueIdAttribute = node.Attributes["UniqueId"];
                            XmlAttribute featureAttribute = node.Attributes["Feature"];
                            XmlAttribute versionAttribute = node.Attributes["Version"];
                            XmlAttribute expirationAttribute = node.Attributes["Expiration"];
                            String additionalInformation = node.InnerText;

                            // Example: Feature "Scan", Version "2", Expiration "2025", UniqueId
                            // "D1" and text "in use" give "[Scan 2 2025] could not be removed from
                            // D1 because: in use.  ".
                            errorString = "[" + featureAttribute.Value + " " + versionAttribute.Value + " " + expirationAttribute.Value +
                                          "] could not be removed from " + uniqueIdAttribute.Value + " because: " + additionalInformation + ".  ";

                            messageString = messageString + errorString + "\r\n";
                        }

                        String titleString = "Some Licenses Not Removed";
                        String displayString = "The license server reports that it could not remove the license from all of the selected devices.  " +
                                               "Here is a summary of the errors:\r\n" + messageString;

                        this.BeginInvoke(delegateThatDisplaysMessage, displayString, titleString, MessageBoxIcon.Warning);
                    }
                }
            } catch (XmlException) {
                // this line isn't really used unless the response document is not a valid XML document
                String messageString = "The response from the license server cannot be parsed.\r\n\r\nResponse: " + reply;
                String titleString = "Error";

                this.BeginInvoke(delegateThatDisplaysMessage, messageString, titleString, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a pool thread when the form loads. Builds one LicenseSummary request from the
        /// launch prefix and keeps the DataSetLicenseSummary XML from the reply. The connection is
        /// closed in the finally block even if parsing throws.
        /// </summary>
        private void FormLicensesSummary_threadThatRequestsTableData() {
            SsapiHelper comLibrary = new SsapiHelper();
            String requestString = null;

            // build the appropriate parameter string to send
            if (launchContext.StartsWith("/server")) {
                // we're trying to load the server view
                requestString = "<LicenseSummary Type=\"Server\" Instance=\"\"></LicenseSummary>";
            } else if (launchContext.StartsWith("/device")) {
                // we're trying to load the device view
                String deviceId = launchContext.Substring(launchContext.IndexOf(":") + 1);

                // The device id is escaped so that quotes or angle brackets in it cannot break the
                // attribute. For "/device:ABC", IndexOf gives 7 and Substring(8) gives "ABC"; with
                // no colon, IndexOf gives -1 and the whole argument is used.
                requestString = "<LicenseSummary Type=\"Device\" Instance=\"" + SecurityElement.Escape(deviceId) + "\"></LicenseSummary>";
            } else if (launchContext.StartsWith("/license")) {
                // we're trying to load the license view
                String licenseName = launchContext.Substring(launchContext.IndexOf(":") + 1);

                requestString = "<LicenseSummary Type=\"License\" Instance=\"" + SecurityElement.Escape(licenseName) + "\"></LicenseSummary>";
            }

            // If the argument matches none of the three prefixes, requestString stays null and
            // that null is what gets passed.
            String reply = comLibrary.requestInfo(requestString);

            XmlDocument response = new XmlDocument();
            response.XmlResolver = null;

            try {
                try {
                    response.LoadXml(reply);

                    // verify that this is a valid LicenseSummary XML response
                    XmlNode licenseSummaryRoot = response.SelectSingleNode("//LicenseSummary/DataSetLicenseSummary");

                    if (licenseSummaryRoot != null) {
                        dataTableXml = licenseSummaryRoot.OuterXml;
                    }
                } catch (XmlException) {
                    // this line isn't really used unless the response document is not a valid XML document
                    String messageString = "The response from the license server cannot be parsed.\r\n\r\nResponse: " + reply;
                    String titleString = "Error";

                    this.BeginInvoke(delegateThatDisplaysMessage, messageString, titleString, MessageBoxIcon.Error);
                }
            } finally {
                comLibrary.closeConnection();
            }
        }


        /// <summary>
        /// Copies each chosen .lic file into the server's Licenses folder, then asks the server to
        /// reread so the grid shows the new certificates.
        /// </summary>
        private void loadActivationCertificateToolStripMenuItem_Click(object sender, EventArgs e) {
            DialogResult result = openFileDialog.ShowDialog(this);

            if (result == DialogResult.OK) {
                // Null when the registry key is absent; concatenating null with a name yields just
                // the file name, so the destination then becomes a relative path.
                String licensesPath = getLicensesFolderPath();
                String[] selectedFiles = openFileDialog.FileNames;

                foreach (String file in selectedFiles) {
                    if (System.IO.File.Exists(file)) {
                        FileInfo selectedFileInfo = new FileInfo(file);
                        String destinationFile = licensesPath + selectedFileInfo.Name;

                        // File.Copy without the overwrite flag throws when the target exists, so
                        // an existing file of the same name is deleted first.
                        if (File.Exists(destinationFile)) {
                            File.Delete(destinationFile);
                        }

                        File.Copy(file, destinationFile);
                    }
                }

                // tell it to reread stuffs
                if (selectedFiles.Length > 0) {
                    // The form is disabled before the asynchronous call starts; callBackReread
                    // posts the GUI update that enables it again.
                    feedbackWorking();
                    updateInProgress = true;
                    threadThatRequestsReread.BeginInvoke(COMMAND_REREAD, new AsyncCallback(callBackReread), threadThatRequestsReread);
                }
            }
        }

        /// <summary>
        /// Runs on the pool thread when the reread finishes. EndInvoke is wrapped so a failure
        /// becomes a message box, and the grid refresh is posted whether or not the call failed.
        /// </summary>
        private void callBackReread(IAsyncResult iar) {
            endRequest(delegate { threadThatRequestsReread.EndInvoke(iar); });

            // refresh the form
            this.BeginInvoke(delegateThatUpdatesTheGui);
        }


        /// <summary>
        /// Removes grid rows one at a time from the front, then clears the bound DataTable so the
        /// following ReadXml starts from an empty table.
        /// </summary>
        private void clearTable() {
            // yo, man, we are sooooo cleanin' that nasty table up!
            while (dataGridViewSummary.Rows.Count > 0) {
                dataGridViewSummary.Rows.RemoveAt(0);
            }
            // Mono's grid leaves the removed rows in the bound table, so empty the table too
            dataTableLicenseSummary.Clear();
        }


        /// <summary>
        /// Builds "&lt;RootPath&gt;Components\LicenseManager\Licenses\"; RootPath is expected to
        /// end with a separator, since none is added before "Components".
        /// </summary>
        private String getLicensesFolderPath() {
            String licensesPath = null;

            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_SSLIB, false)) {
                if (key != null) {
                    licensesPath = (String)key.GetValue(REGISTRY_VALUE_SERVER_PATH) + @"Components\LicenseManager\Licenses\";
                }
            }

            return licensesPath;
        }


        private void tempAddFakeEntries() {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Same parsing as the device branch in Load: the text after the first colon of the launch
        /// argument.
        /// </summary>
        private String parseDeviceId() {
            return launchContext.Substring(launchContext.IndexOf(":") + 1);
        }


        /* this function handles the 'remove selected licenses' right clicking mouse for the
         *   grid datagrid */
        private void removeSelectedLicensesToolStripMenuItem_Click(object sender, EventArgs e) {
            // The grid uses FullRowSelect, so selecting any cell selects its whole row.
            DataGridViewSelectedRowCollection selectedRows = dataGridViewSummary.SelectedRows;
            List<DataGridViewRow> nonExportedRows = new List<DataGridViewRow>();
            int exportedCounter = 0;

            foreach (DataGridViewRow row in selectedRows) {
                // we cannot remove exported rows
                object exportedObject = row.Cells[ColumnExported.Name].Value;

                // A row whose Exported value is null is neither queued nor counted. A non-null
                // value is cast straight to bool, which the bool DataColumn with AllowDBNull false
                // provides.
                if (exportedObject != null) {
                    bool exported = (bool)exportedObject;

                    if (!exported) {
                        nonExportedRows.Add(row);
                    } else {
                        // deselect it
                        row.Selected = false;
                        exportedCounter++;
                    }
                }
            }

            // take out the rows that can't be removed
            if (nonExportedRows.Count > 0) {
                string confirmationMessage = "Are you sure you wish to remove these licenses from this device?";

                // Chooses the wording from the two counts. For example, three selected rows with
                // one exported give 2 and 1, which selects the plural "some already exported"
                // text; two rows with none exported keep the default plural text.
                if ((nonExportedRows.Count == 1) && (exportedCounter == 0)) {
                    confirmationMessage = "Are you sure you wish to remove this license from this device?";
                } else if ((nonExportedRows.Count == 1) && (exportedCounter > 0)) {
                    confirmationMessage = "Some of the selected licenses have already been exported and cannot be removed.  Are you sure you wish to remove the remaining selected license?";
                } else if ((nonExportedRows.Count > 1) && (exportedCounter > 0)) {
                    confirmationMessage = "Some of the selected licenses have already been exported and cannot be removed.  Are you sure you wish to remove the remaining selected licenses?";
                }

                // The default button is No (Button2), so pressing Enter cancels the removal.
                DialogResult result = MessageBox.Show(this, confirmationMessage, 
                                                             "Confirmation", MessageBoxButtons.YesNo, 
                                                              MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes) {

                    // prepare the XML literal for removing these instances of the licenses from this device
                    String messageString = "<RemoveLicenses>";

                    // Builds one DeviceLicense element per row with every attribute escaped, for
                    // example <RemoveLicenses><DeviceLicense Feature="A" Version="1"
                    // Expiration="X" Device="D"></DeviceLicense></RemoveLicenses>. The device
                    // always comes from the launch argument, and this menu item is visible only in
                    // the device view.
                    foreach (DataGridViewRow row in nonExportedRows) {
                        // get the version and feature columns
                        String feature = (String) row.Cells[columnProductNameDataGridViewTextBoxColumn.Name].Value;
                        String version = (String) row.Cells[ColumnVersion.Name].Value;
                        String expiration = (String) row.Cells[columnExpirationDataGridViewTextBoxColumn.Name].Value;
                        String deviceId = parseDeviceId();

                        messageString = messageString + @"<DeviceLicense Feature=""" + SecurityElement.Escape(feature) + @""" Version=""" +
                                        SecurityElement.Escape(version) + @""" Expiration=""" + SecurityElement.Escape(expiration) + @""" Device=""" + SecurityElement.Escape(deviceId) + @"""></DeviceLicense>";
                    }

                    messageString += "</RemoveLicenses>";

                    feedbackWorking();
                    updateInProgress = true;
                    // Processes pending messages so the disabled form and progress bar are painted
                    // before the request starts.
                    Application.DoEvents();
                    threadThatRequestsRemove.BeginInvoke(messageString, new AsyncCallback(callBackRemoveRequest), threadThatRequestsRemove);

                    return;
                }
            } else {
                MessageBox.Show("Please select at least one non-exported license before choosing this option.", "No Valid Rows Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same finish as callBackReread: report any failure, then post the grid reload that clears
        /// updateInProgress.
        /// </summary>
        private void callBackRemoveRequest(IAsyncResult iar) {
            endRequest(delegate { threadThatRequestsRemove.EndInvoke(iar); });

            // refresh the form
            this.BeginInvoke(delegateThatUpdatesTheGui);
        }

        // this function handles when the 'hide' checkbox is clicked for the gridview
        private void dataGridViewSummary_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // determine which checkbox was checked
            int columnIndex = e.ColumnIndex;
            // Header cells raise this event with index -1, which the guard below ignores.
            int rowIndex = e.RowIndex;

            // only do work when updatingHiddenRows is false.  When it is true, it means that we are badly in the middle
            //   of an update to multiple rows, causing this event to continually fire
            if (!updatingHiddenRows && columnIndex >= 0 && rowIndex >= 0) {
                DataGridViewRow selectedRow = dataGridViewSummary.Rows[e.RowIndex];

                if (columnIndex == ColumnHide.Index) {
                    // this is a change regarding the 'hide' column, so determine if all the rows having the same product name
                    //   need to have their checkbox checked or not checked

                    // parse some settings from the checkbox
                    bool isChecked = (bool) selectedRow.Cells[ColumnHide.Name].Value;
                    String productName = (String) selectedRow.Cells[columnProductNameDataGridViewTextBoxColumn.Name].Value;

                    // find all other rows with the same product name
                    List<DataGridViewRow> rowsWithSameName = new List<DataGridViewRow>();
                    foreach (DataGridViewRow row in dataGridViewSummary.Rows) {
                        String nameValue = (String) row.Cells[columnProductNameDataGridViewTextBoxColumn.Name].Value;

                        if (productName == nameValue) {
                            rowsWithSameName.Add(row);
                        }
                    }

                    // set the checked value for these rows
                    updatingHiddenRows = true;
                    foreach (DataGridViewRow row in rowsWithSameName) {
                        row.Cells[ColumnHide.Name].Value = isChecked;
                    }
                    updatingHiddenRows = false;

                    // send a message verifying the change
                    string message = "hide:" + productName;
                    if (!isChecked) {
                        message = "show:" + productName;
                    }

                    // The server is told about one product per click. No feedbackWorking is shown
                    // and no reload follows, because the grid already shows the new state.
                    threadThatSendsNotify.BeginInvoke(message, new AsyncCallback(callbackSendNotify), threadThatSendsNotify);
                }
            }
        }

        private void callbackSendNotify(IAsyncResult iar) {
            endRequest(delegate { threadThatSendsNotify.EndInvoke(iar); });
        }

        // ends a request to the license server, telling the user when it failed
        private void endRequest(HandlerUpdates endInvoke) {
            try {
                endInvoke();
            } catch (Exception e) {
                this.BeginInvoke(delegateThatDisplaysMessage, "The request to the license server failed.\r\n\r\nReason: " + e.Message,
                                 "Error", MessageBoxIcon.Error);
            }
        }		

		// this function handles when the form is first shown...
		private void FormLicensesSummary_Load(object sender, EventArgs e) {
            // The request starts before the view is set up below, but its result cannot reach the
            // grid until Load returns, because the update is posted to this UI thread's message
            // queue.
            updateInProgress = true;
            feedbackWorking();
			threadThatRequestsTableData.BeginInvoke(new AsyncCallback(callBackTableDataRequest), null);

            // determine what context we are and where to go with that
            if (launchContext.StartsWith("/server")) {
                // this is the server view
                this.Text = "Licenses Summary";
                removeSelectedLicensesToolStripContextMenuItem.Visible = false;
                removeSelectedLicensesToolStripMenuItem.Visible = false;
                ColumnExported.Visible = false;
            } else if (launchContext.StartsWith("/device")) {
                // this is the device view
                String deviceId = launchContext.Substring(launchContext.IndexOf(":") + 1);
                this.Text = "Device License Summary for " + deviceId;
                loadActivationCertificateToolStripMenuItem.Visible = false;
                warnOnDisplacedDeviceToolStripMenuItem.Visible = false;
                warnOnMissingLicenseConfigletToolStripMenuItem.Visible = false;
                ColumnHide.Visible = false;
            } else if (launchContext.StartsWith("/license")) {
                // this is the license view
                String licenseName = launchContext.Substring(launchContext.IndexOf(":") + 1);
                this.Text = "License Summary for " + licenseName;
                optionsToolStripMenuItem.Visible = false;
                warnOnDisplacedDeviceToolStripMenuItem.Visible = false;
                warnOnMissingLicenseConfigletToolStripMenuItem.Visible = false;
                removeSelectedLicensesToolStripMenuItem.Visible = false;
                removeSelectedLicensesToolStripContextMenuItem.Visible = false;
                loadActivationCertificateToolStripMenuItem.Visible = false;
                ColumnExported.Visible = false;
                ColumnHide.Visible = false;
            }
		}

		/// <summary>
		/// Runs on the pool thread after the initial table request; it mirrors callBackReread.
		/// </summary>
		private void callBackTableDataRequest(IAsyncResult iar) {
            endRequest(delegate { threadThatRequestsTableData.EndInvoke(iar); });

            // refresh the form
            this.BeginInvoke(delegateThatUpdatesTheGui);
		}

		/// <summary>
		/// Runs on the UI thread after every load, reread or remove request. It rebuilds the table
		/// from dataTableXml, updates the entry count and ends the working state.
		/// </summary>
		private void FormLicensesSummary_delegateThatUpdatesTheGui() {
            // strip the rows off the table
            clearTable();

            // house some table data all up in this mutha!
            try {
                // When dataTableXml is still null, the StringReader constructor throws and the
                // empty catch leaves the table empty, so the label then reads "0 entries.".
                dataTableLicenseSummary.ReadXml(new StringReader(dataTableXml));
            }
            catch (Exception) {
            }

            updateInProgress = false;

            int rowCount = dataGridViewSummary.Rows.Count;
            // Singular only for exactly one row; zero gives "0 entries.".
            if (rowCount == 1) {
                labelSummary.Text = "1 entry.";
            }
            else {
                labelSummary.Text = rowCount + " entries.";
            }

            // force the datagrid to redraw itself and fix its rows not being colored right...
            // LEAVE THIS CODE IN THE MEMORY BANK :)...
            dataGridViewSummary.Width += 1;
            dataGridViewSummary.Width -= 1;
            // feedback that we're all done loading
            feedbackReady();
            // refresh the form
            this.Refresh();
		}

        /// <summary>
        /// Undoes feedbackWorking except for the label, which the caller has already set to the
        /// entry count.
        /// </summary>
        private void feedbackReady() {
            setCursorToDefault();
            panelMain.Enabled = true;
            menuStripSummary.Enabled = true;
            stopProgressBar();
        }

        /// <summary>
        /// Disables both the grid panel and the menu so no second request can start while one is
        /// running.
        /// </summary>
        private void feedbackWorking() {
            setCursorToWait();
            panelMain.Enabled = false;
            menuStripSummary.Enabled = false;
            labelSummary.Text = "Communicating with the license server...";
            startProgressBar();
        }

        private void setCursorToDefault() {
            Cursor = defaultCursor;
        }

        private void setCursorToWait() {
            Cursor = Cursors.WaitCursor;
        }

        #endregion


        /* this little function right here will only make the
         *   cursor the default state when we're not updating the
         *   main screen so that the cursor will stay the 'working'
         *   cursor...
         */

        #region More GUI Updating Functions

        private void FormLicensesSummary_MouseEnter(object sender, EventArgs e) {
            // Keeps the wait cursor after the mouse re-enters the form during a request, and
            // restores the default one otherwise.
            if (!updateInProgress) {
                setCursorToDefault();
            }

            if (updateInProgress) {
                setCursorToWait();
            }
        }

        private void stopProgressBar() {
            progressBarSummary.Visible = false;
            timerProgress.Stop();
        }

        /// <summary>
        /// Restarts from zero; the timer then animates the bar while the request runs.
        /// </summary>
        private void startProgressBar() {
            progressBarSummary.Value = 0;
            progressBarSummary.Visible = true;
            timerProgress.Start();
        }

        /// <summary>
        /// Fires every 70 ms. The designer leaves Maximum at its default of 100, so the bar wraps
        /// about every 101 ticks, roughly 7 seconds.
        /// </summary>
        private void timerProgress_Tick(object sender, EventArgs e) {
            if (progressBarSummary.Value == progressBarSummary.Maximum) {
                progressBarSummary.Value = 0;
            } else {
                progressBarSummary.Value += 1;
            }
        }

        /// <summary>
        /// Without this commit a checkbox edit stays pending until the cell loses focus, and
        /// CellValueChanged would not fire on the click.
        /// </summary>
        private void dataGridViewSummary_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Commit non committed data in grid.
            dataGridViewSummary.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        #endregion


        #region Registry Changing Events

        /// <summary>
        /// Runs on every close, including Exit from the menu.
        /// </summary>
        private void FormLicensesSummary_FormClosing(object sender, FormClosingEventArgs e) {
            // save the dimensions of this window so that when a user re-opens it, it will pop open in the last size
            saveFormSizeToRegistry();
        }

        /// <summary>
        /// Creates the user key when missing. SetValue with an int stores a DWORD, which
        /// initializeFormSize reads back as int. Errors are swallowed, so a failed save does not
        /// stop the form from closing.
        /// </summary>
        private void saveFormSizeToRegistry() {
            try {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_LICENSEGUI_OPTIONS, true);

                if (key == null) {
                    key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY_LICENSEGUI_OPTIONS);
                }

                key.SetValue(REGISTRY_VALUE_WIDTH, this.Width);
                key.SetValue(REGISTRY_VALUE_HEIGHT, this.Height);
                key.Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped the checkmark before Click runs, so the new state is
        /// written here as DWORD 1 or 0. Failures, such as missing rights to write
        /// HKEY_LOCAL_MACHINE, are ignored and the menu keeps its new state.
        /// </summary>
        private void saveWarnOnMissingConfigSetting() {
            try {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_LICENSE_MANAGER, true);

                if (key == null) {
                    key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY_LICENSE_MANAGER);
                }

                if (warnOnMissingLicenseConfigletToolStripMenuItem.Checked) {
                    key.SetValue(REGISTRY_VALUE_WARN_ON_MISSING_CONFIGLET, 1, RegistryValueKind.DWord);
                } else {
                    key.SetValue(REGISTRY_VALUE_WARN_ON_MISSING_CONFIGLET, 0, RegistryValueKind.DWord);
                }
                key.Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same pattern as saveWarnOnMissingConfigSetting, for the displaced-device flag.
        /// </summary>
        private void saveWarnOnRogueDeviceSetting() {
            try {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_LICENSE_MANAGER, true);

                if (key == null) {
                    key = Registry.LocalMachine.CreateSubKey(REGISTRY_KEY_LICENSE_MANAGER);
                }

                if (warnOnDisplacedDeviceToolStripMenuItem.Checked) {
                    key.SetValue(REGISTRY_VALUE_WARN_ON_ROGUE_DEVICE, 1, RegistryValueKind.DWord);
                } else {
                    key.SetValue(REGISTRY_VALUE_WARN_ON_ROGUE_DEVICE, 0, RegistryValueKind.DWord);
                }
                key.Close();
            } catch (Exception) {
            }
        }

        #endregion


        #region Help on File Menu

        /// <summary>
        /// Opens home.chm from the server root folder at the License Management topic. A missing
        /// key makes regKey null, and the resulting exception is swallowed, so nothing happens.
        /// </summary>
        private void licenseHelpToolStripMenuItem_Click(object sender, EventArgs args) {
            try {
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(REGISTRY_KEY_SERVER)) {
                    String fileName = (String)regKey.GetValue(REGISTRY_VALUE_SERVER_PATH);
                    String helpFile = fileName + "home.chm";
                    String url = "License Management.htm";

                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, url);
                }
            } catch (Exception) {
            }
        }

        #endregion


        #region Options Menu Events

        /// <summary>
        /// Saves to the registry on each toggle; no message is sent to the server.
        /// </summary>
        private void warnOnMissingLicenseConfigletToolStripMenuItem_Click(object sender, EventArgs e) {
            saveWarnOnMissingConfigSetting();
        }

        private void warnOnDisplacedDeviceToolStripMenuItem_Click(object sender, EventArgs e) {
            saveWarnOnRogueDeviceSetting();
        }

        #endregion
    }
}
