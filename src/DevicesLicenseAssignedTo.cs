namespace LicenseManagementConsoleGUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Security;
    using System.Windows.Forms;
    using System.Xml;
    using Microsoft.Win32;

    /// <summary>
    /// Represents the window associated with summarizing which devices a feature has been
    /// assigned to.
    /// </summary>
    public partial class FormDevicesLicenseAssignedTo : Form
    {
        /// <summary>
        /// Represents the delegate that controls what thread gets called.
        /// </summary>
        private event HandlerDeviceListRequest threadThatRequestsDeviceTable = null;

        /// <summary>
        /// Represents the delegate that controls the update method for the GUI.
        /// </summary>
        private event HandlerGuiUpdates delegateThatUpdatesDeviceTable = null;

        /// <summary>
        /// Represents the delegate that controls the method that displays messages from outside
        /// UI threads.
        /// </summary>
        private event HandlerMessageDisplay delegateThatDisplaysMessage = null;

        /// <summary>
        /// Represents the delegate that controls what thread gets called.
        /// </summary>
        private event HandlerMessage threadThatRequestsLicenseRemove = null;

        /// <summary>
        /// Represents what the default cursor should be.
        /// </summary>
        private Cursor defaultCursor = Cursors.Default;

        /// <summary>
        /// Represents whether any requests are being processed.
        /// </summary>
        private bool updateInProgress;

        /// <summary>
        /// Represents the xml string of data for the contents of the device table.
        /// </summary>
        private string xmlDataSetDevices;

        /// <summary>
        /// Represents what feature to request the devices for.
        /// </summary>
        private string feature;

        /// <summary>
        /// Delegate for the method that is called that requests the device structure table.
        /// </summary>
        /// <param name="feature">The feature that to get the devices for.</param>
        private delegate void HandlerDeviceListRequest(string feature);

        /// <summary>
        /// Delegate for the method that is called that updates the GUI.
        /// </summary>
        private delegate void HandlerGuiUpdates();

        /// <summary>
        /// Delegate for the method that is called that requests the license remove.
        /// </summary>
        /// <param name="message">The message to display to the user.</param>
        private delegate void HandlerMessage(string message);

        /// <summary>
        /// Method responsible for displaying messages to the user.
        /// </summary>
        /// <param name="text">Delegate for the message to display to the user.</param>
        /// <param name="title">The title of the message box pop-up.</param>
        /// <param name="icon">The icon for the message box pop-up.</param>
        private delegate void HandlerMessageDisplay(string text, string title,
            MessageBoxIcon icon);

        /// <summary>
        /// Public constructor that takes in a features structure.
        /// </summary>
        /// <param name="arg">The features being requested.</param>
        public FormDevicesLicenseAssignedTo(string arg)
        {
            this.feature = arg;
            InitializeComponent();

            // Add handlers/assign methods to each delegate.
            this.threadThatRequestsDeviceTable += new HandlerDeviceListRequest(
                formDevicesLicenseAssignedTo_threadThatRequestsDeviceTable);
            // Each event gets exactly one handler. Delegate BeginInvoke only works when the
            // delegate has a single target, so adding a second handler to any event that is
            // started with BeginInvoke would make that call throw.
            this.delegateThatUpdatesDeviceTable += new HandlerGuiUpdates(
                formDevicesLicenseAssignedTo_delegateThatUpdatesDeviceTable);
            this.delegateThatDisplaysMessage += new HandlerMessageDisplay(
                formDevicesLicenseAssignedTo_delegateThatDisplaysMessage);
            this.threadThatRequestsLicenseRemove += new HandlerMessage(
                formDevicesLicenseAssignedTo_threadThatRequestsLicenseRemove);
        }

        /// <summary>
        /// Method that updates controls in the feature device table.
        /// </summary>
        private void formDevicesLicenseAssignedTo_delegateThatUpdatesDeviceTable()
        {
            // Clear the table, and refill it.
            if (this.xmlDataSetDevices != null)
            {
                // The table must be emptied before ReadXml, because ReadXml adds rows to the
                // existing ones. If xmlDataSetDevices is still null, the old rows stay and are
                // only recounted.
                this.clearTable();
                this.dataTableDevicesAssigned.ReadXml(
                    new StringReader(this.xmlDataSetDevices));
            }

            // Shows the number of entries in the table.
            int count = this.dataGridViewDevices.Rows.Count;
            // For example, 1 row gives "1 entry.", 0 rows give "0 entries." and 3 rows give "3
            // entries.".
            if (count == 1)
            {
                this.labelSummary.Text = "1 entry.";
            }
            else
            {
                this.labelSummary.Text = dataGridViewDevices.Rows.Count + " entries.";
            }

            // Update is done.
            this.updateInProgress = false;
            // This always runs after a request, even a failed one, and it is the only place that
            // re-enables the panel, menu and status strip.
            this.feedbackReady();
            this.Refresh();
        }

        /// <summary>
        /// Event listener for when the form is loaded.
        /// </summary>
        /// <param name="sender">The object sending the message.</param>
        /// <param name="e">The arguments for the message.</param>
        private void FormDevicesLicenseAssignedTo_Load(object sender, EventArgs e)
        {
            // Set column to invisible.
            this.ColumnCount.Visible = false;

            // Begin the process of updating the form.
            this.updateInProgress = true;
            this.feedbackWorking();
            this.Text = "Devices " + this.feature + " Has Been Assigned To";
            // Delegate BeginInvoke runs the request on a thread-pool thread. The delegate itself
            // is passed as the async state, and callBackTableDataRequest runs on that worker
            // thread when the request finishes, so it must not touch controls directly.
            this.threadThatRequestsDeviceTable.BeginInvoke(this.feature,
                new AsyncCallback(this.callBackTableDataRequest),
                this.threadThatRequestsDeviceTable);
        }

        /// <summary>
        /// Method that clears the contents of the feature device table.
        /// </summary>
        private void clearTable()
        {
            // Rows cannot be deleted through the table itself, so do this here.
            while (this.dataGridViewDevices.Rows.Count > 0)
            {
                // RemoveAt(0) is repeated until the grid is empty, so the loop ends when the row
                // count reaches zero.
                this.dataGridViewDevices.Rows.RemoveAt(0);
            }

            // Mono's grid leaves the removed rows in the bound table, so empty the table too.
            this.dataTableDevicesAssigned.Clear();
        }

        /// <summary>
        /// The thread executed that contacts smart system and requests the structure of the
        /// devices table. 
        /// </summary>
        /// <param name="feature">The feature that to get the devices for.</param>
        private void formDevicesLicenseAssignedTo_threadThatRequestsDeviceTable(string feature)
        {
            // Open the connection and initiate the command, and then close the connection.
            SsapiHelper ssapiPipe = new SsapiHelper();

            // Build the string
            string query = "<DevicesAssignedToLicense Instance=\"" + SecurityElement.Escape(feature) +
                "\"></DevicesAssignedToLicense>";
            // requestInfo blocks this worker thread until the server answers, which leaves the UI
            // thread free to animate the progress bar.
            string response = ssapiPipe.requestInfo(query);
            ssapiPipe.closeConnection();

            // Load the response string into an XML document.
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
            // server's response.
            doc.XmlResolver = null;

            //// Parse out the xml structure
            try
            {
                // An empty response throws XmlException here, so it is reported through the catch
                // below as unparsable.
                doc.LoadXml(response);

                // Check the response was not an empty string
                if (response != string.Empty)
                {
                    // Find the xml structure of the table and save that structure.
                    XmlNode dataSetNode = doc.SelectSingleNode(
                        "//DevicesAssignedToLicense/DataSetDevicesAssigned");
                    if (dataSetNode != null)
                    {
                        // This field is written on the worker thread and read later on the UI
                        // thread. It is only replaced when the node exists, so otherwise the
                        // previous contents stay.
                        this.xmlDataSetDevices = dataSetNode.OuterXml;
                    }
                }
            }
            catch (XmlException)
            {
                // Build the message
                string text = "The response from the license server could not be " +
                    "parsed.\r\n\r\nRespone: " + response;
                string title = "Error";
                // A worker thread cannot show a message box, so the call is queued on the UI
                // thread. The completion callback still posts the table update afterwards.
                this.BeginInvoke(this.delegateThatDisplaysMessage, text, title,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event handler that removes a license from the selected device(s).
        /// </summary>
        /// <param name="sender">The object sending the error.</param>
        /// <param name="e">The arguments for the error.</param>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get the selected row(s).
            DataGridViewSelectedRowCollection rows = this.dataGridViewDevices.SelectedRows;
            List<DataGridViewRow> validRows = new List<DataGridViewRow>();
            int exportedCount = 0;

            // Find only the rows that have not exported.
            foreach (DataGridViewRow row in rows)
            {
                // Start checking the column values.
                object value = row.Cells[this.columnExportedDataGridViewCheckBoxColumn.Name].Value;

                // Make sure that the boolean value column was not null.
                if (value != null)
                {
                    // The cast relies on ColumnExported being a bool column that does not allow
                    // DBNull. Rows whose cell value is null are neither counted nor removed.
                    bool isExported = (bool)value;

                    // Check if it has been exported or not.
                    if (!isExported)
                    {
                        validRows.Add(row);
                    }
                    else
                    {
                        exportedCount++;
                        // Exported rows are deselected so that the grid's selection matches
                        // exactly the rows that will be removed.
                        row.Selected = false;
                    }
                }
            }

            // The string that holds the message to the license server to remove the 
            // license structure.
            string message;
            string uniqueId;
            string version;
            string expiration;

            // Determine if there is at least one row. In other words, do not remove the license
            // from a device that has already exported the license.
            if (validRows.Count > 0)
            {
                string text = "Are you sure you wish to remove this license from " +
                    "these devices?";
                // The default wording covers several valid rows with none exported. The branches
                // below only change the wording for one row or for a mix that includes exported
                // rows.
                if (validRows.Count == 1 && exportedCount == 0)
                {
                    text = "Are you sure you wish to remove this license from " +
                        "this device?";
                }
                else if (validRows.Count == 1 && exportedCount > 0)
                {
                    text = "Some of the selected licenses have already been exported and " +
                        "cannot be removed.  Are you sure you wish to remove the " +
                        "non-exported license from the selected device?";
                }
                else if (validRows.Count > 1 && exportedCount > 0)
                {
                    text = "Some of the licenses selected have already been exported and " +
                        "cannot be removed.  Are you sure you wish to remove the " +
                        "non-exported license from the selected devices?";
                }

                // Ask the user to confirm the selection.
                DialogResult choice = MessageBox.Show(this, text, "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

                // Check their input.
                if (choice == DialogResult.Yes)
                {
                    // Start the message string.
                    message = "<RemoveLicenseFromDevices>";

                    // Build the message string for each row in the table.
                    foreach (DataGridViewRow row in validRows)
                    {
                        // Get the ID, license version, and maintenance expiration for this
                        // particular row.
                        uniqueId = (string)row.Cells[
                            this.columnUniqueIdDataGridViewTextBoxColumn.Name].Value;
                        version = (string)row.Cells[
                            this.columnVersionDataGridViewTextBoxColumn.Name].Value;
                        expiration = (string)row.Cells[this.ColumnExpiration.Name].Value;
                        // SecurityElement.Escape replaces &, <, >, " and ' so that cell values
                        // cannot end the quoted attribute early. Every DeviceLicense element
                        // carries this form's feature together with the row's version, expiration
                        // and device.
                        message = message + "<DeviceLicense Feature=\"" +
                            SecurityElement.Escape(this.feature) +
                            "\" Version=\"" + SecurityElement.Escape(version) +
                            "\" Expiration=\"" + SecurityElement.Escape(expiration) +
                            "\" Device=\"" + SecurityElement.Escape(uniqueId) +
                            "\"></DeviceLicense>";
                    }

                    // Finish the message.
                    message = message + "</RemoveLicenseFromDevices>";

                    // Prepare the form for an update.
                    this.feedbackWorking();
                    // While updateInProgress is true, MouseEnter keeps the wait cursor.
                    this.updateInProgress = true;
                    // DoEvents lets the disabled controls and the wait cursor paint before the
                    // request starts.
                    Application.DoEvents();

                    // Add to the structure and then update while the license server compiles
                    // the xml device structure list.
                    this.threadThatRequestsLicenseRemove.BeginInvoke(message,
                        new AsyncCallback(this.callBackRemoveRequest),
                        this.threadThatRequestsLicenseRemove);
                }
            }
            else
            {
                // This is reached when every selected row is exported, and also when no row is
                // selected at all.
                MessageBox.Show(this, "The license feature has already been " +
                    "exported to the device(s) you selected and cannot be " +
                    "removed.", "Cannot Remove Exported Licenses",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Event listener that disposes of the form.
        /// </summary>
        /// <param name="sender">The object sending the message.</param>
        /// <param name="e">The arguments for the message.</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Method that responds to the thread's call when the summary request
        /// completes.
        /// </summary>
        /// <param name="iar">The interface asynch result.</param>
        private void callBackTableDataRequest(IAsyncResult iar)
        {
            // EndInvoke rethrows any exception the worker method threw. endRequest catches it so
            // that the table update below is still posted. Without that, the exception would
            // escape this thread-pool callback, and the form would stay disabled with the wait
            // cursor showing.
            this.endRequest(delegate { this.threadThatRequestsDeviceTable.EndInvoke(iar); });

            // Update the GUI with a delegate.
            this.BeginInvoke(this.delegateThatUpdatesDeviceTable);
        }

        /// <summary>
        /// Method that responds to the thread's call when the license remove completes.
        /// </summary>
        /// <param name="iar">The interface asynch result.</param>
        private void callBackRemoveRequest(IAsyncResult iar)
        {
            // The remove request ends the same way as the list request. Failures are reported, and
            // the table is refreshed from whatever xmlDataSetDevices holds afterwards.
            this.endRequest(delegate { this.threadThatRequestsLicenseRemove.EndInvoke(iar); });

            // Update the GUI with a delegate.
            this.BeginInvoke(this.delegateThatUpdatesDeviceTable);
        }

        /// <summary>
        /// Method that ends a request to the license server, and tells the user when it failed.
        /// </summary>
        /// <param name="endInvoke">Ends the request.</param>
        private void endRequest(HandlerGuiUpdates endInvoke)
        {
            try
            {
                // This runs the EndInvoke passed in by the callback. It rethrows failures from
                // requestInfo or from the worker's own parsing.
                endInvoke();
            }
            catch (Exception e)
            {
                // This still runs on the worker thread, so the message box is queued on the UI
                // thread.
                this.BeginInvoke(this.delegateThatDisplaysMessage, "The request to the license " +
                    "server failed.\r\n\r\nReason: " + e.Message, "Error", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method that sets the window controls to represent that the form is
        /// ready for input. This includes the menu, the content panel, and the
        /// status strip.
        /// </summary>
        private void feedbackReady()
        {
            this.setCursorToDefault();
            this.panelMain.Enabled = true;
            this.statusStripDevices.Enabled = true;
            this.menuStripDevices.Enabled = true;
            this.stopProgressBar();
        }

        /// <summary>
        /// Method that sets the window controls to represent that the form is
        /// processing a request for information. This includes the menu, the 
        /// content panel, and the status strip.
        /// </summary>
        private void feedbackWorking()
        {
            this.setCursorToWait();
            // Disabling the panel and menu blocks a second request while one is running. Both
            // worker methods write xmlDataSetDevices.
            this.panelMain.Enabled = false;
            this.statusStripDevices.Enabled = false;
            this.menuStripDevices.Enabled = false;
            this.startProgressBar();
        }

        /// <summary>
        /// Method that sets the cursor to the default cursor.
        /// </summary>
        private void setCursorToDefault()
        {
            // Set the mouse cursor to the default cursor.
            this.Cursor = this.defaultCursor;
        }

        /// <summary>
        /// Method that sets the cursor to a wait icon.
        /// </summary>
        private void setCursorToWait()
        {
            // Set the mouse cursor to the wait icon.
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Method that stops the progress bar and its associated timer.
        /// </summary>
        private void stopProgressBar()
        {
            this.progressBarSummary.Visible = false;
            this.timerProgress.Stop();
        }

        /// <summary>
        /// Method that starts the progress bar and its associated timer.
        /// </summary>
        private void startProgressBar()
        {
            // Each request starts with an empty bar, whatever value the previous request stopped
            // at.
            this.progressBarSummary.Value = 0;
            this.progressBarSummary.Visible = true;
            this.timerProgress.Start();
        }

        /// <summary>
        /// Event listener for when the progress bar timer ticks.
        /// </summary>
        /// <param name="sender">The object sending the message.</param>
        /// <param name="e">The arguments for the message.</param>
        private void timerProgress_Tick(object sender, EventArgs e)
        {
            // Increment the counter and see if we should reset to zero.
            if (this.progressBarSummary.Value == this.progressBarSummary.Maximum)
            {
                // At Maximum the bar wraps to zero so that it keeps cycling. With the default
                // Maximum of 100 and a 70 ms interval, one sweep takes about 7 seconds.
                this.progressBarSummary.Value = 0;
            }
            else
            {
                this.progressBarSummary.Value = this.progressBarSummary.Value + 1;
            }
        }

        /// <summary>
        /// Event listener used to determine when to place the cursor back to
        /// the default.
        /// </summary>
        /// <param name="sender">The object sending the message.</param>
        /// <param name="e">The arguments for the message.</param>
        private void FormDevicesLicenseAssignedTo_MouseEnter(object sender, EventArgs e)
        {
            // See if the they are over a clickable region.
            if (this.updateInProgress)
            {
                // The cursor is picked from updateInProgress, so entering the form mid-request
                // still shows the wait cursor.
                this.setCursorToWait();
            }
            else
            {
                this.setCursorToDefault();
            }
        }

        /// <summary>
        /// The thread that executes the license remove from the selected devices.
        /// </summary>
        /// <param name="message">The message that asks to remove the license from the
        /// selected devices.</param>
        private void formDevicesLicenseAssignedTo_threadThatRequestsLicenseRemove(
            string message)
        {
            // Open the connection and initiate the command, and then close the connection.
            SsapiHelper ssapiPipe = new SsapiHelper();
            // The remove response carries the refreshed device table under the same
            // DevicesAssignedToLicense/DataSetDevicesAssigned path as the list request, so no
            // second query is needed.
            string response = ssapiPipe.requestInfo(message);
            ssapiPipe.closeConnection();

            // Load the response string into an XML document.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            //// Parse out the xml structure
            try
            {
                doc.LoadXml(response);

                // Check the response was not an empty string
                if (response != string.Empty)
                {
                    // Find the xml structure of the table and save that structure.
                    XmlNode dataSetNode = doc.SelectSingleNode(
                        "//DevicesAssignedToLicense/DataSetDevicesAssigned");
                    if (dataSetNode != null)
                    {
                        this.xmlDataSetDevices = dataSetNode.OuterXml;
                    }

                    // Determine if there were any errors.
                    XmlNode errorsNode = doc.SelectSingleNode(
                        "//DevicesAssignedToLicense/Errors");
                    // An Errors node with no RemoveError children still shows the warning, just
                    // with an empty summary.
                    if (errorsNode != null)
                    {
                        // Parse out the xml structure
                        string log = string.Empty;
                        XmlNodeList errors = doc.SelectNodes(
                            "//DevicesAssignedToLicense/Errors/RemoveError");
                        foreach (XmlNode errorNode in errors)
                        {
                            // Get the values for this error element.
                            XmlAttribute id = errorNode.Attributes["UniqueId"];
                            XmlAttribute version = errorNode.Attributes["Version"];
                            XmlAttribute expiration = errorNode.Attributes["Expiration"];
                            string error = errorNode.InnerText;

                            // Create the log entries
                            string entry = "[" + this.feature + " " + version.Value + 
                                " " + expiration.Value + "] could not be removed from " +
                                id.Value + " because: " + error + ".  ";
                            // Each entry ends with two spaces. For example, feature F, version
                            // 2.0, expiration none, device D1 and error "offline" give "[F 2.0
                            // none] could not be removed from D1 because: offline.  ".
                            log = log + entry;
                        }

                        // Build the message
                        string text = "The license server reports that it could not " +
                            "remove the license from all of the selected devices.  Here " +
                            "is a summary of the errors:\r\n" + log;
                        string title = "Some Licenses Not Removed";

                        // This is queued before the completion callback posts the table update.
                        this.BeginInvoke(this.delegateThatDisplaysMessage, text,
                            title, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (XmlException)
            {
                // Build the message
                string text = "The response from the license server cannot be parsed.\r\n\r\n" +
                    "Response: " + response;
                string title = "Error";
                this.BeginInvoke(this.delegateThatDisplaysMessage, text, title,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Method that shows the message to the user. This method is used
        /// to enable the thread to open a message box. The thread cannot directly
        /// open the message box because the thread is not associated with the 
        /// UI thread.
        /// </summary>
        /// <param name="text">The message to display to the user.</param>
        /// <param name="title">The title of the dialog box.</param>
        /// <param name="icon">The icon of the dialog box.</param>
        private void formDevicesLicenseAssignedTo_delegateThatDisplaysMessage(string text,
            string title, MessageBoxIcon icon)
        {
            // Passing this as the owner keeps the message box modal to this form.
            MessageBox.Show(this, text, title, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Event listener that displays the help file associated with this tool.
        /// </summary>
        /// <param name="sender">The object sending the message.</param>
        /// <param name="args">The arguments for the message.</param>
        private void licenseHelpToolStripMenuItem_Click(object sender, EventArgs args)
        {
            try
            {
                // Find the SS server location
                using (RegistryKey ssKey =
                    Registry.LocalMachine.OpenSubKey(@"Software\Intermec\SmartSystem\Server"))
                {
                    // If the key or value is missing, the exception is swallowed by the catch
                    // below and no help opens.
                    string ssServerPath = (string)ssKey.GetValue("RootPath");

                    // Load the Tool Manager help file.
                    string filename = ssServerPath + "home.chm";
                    string help = "License Management.htm";
                    // HelpNavigator.Topic opens the named page inside the compiled help file
                    // rather than its table of contents.
                    Help.ShowHelp(this, filename, HelpNavigator.Topic, help);
                }
            }
            catch (Exception)
            {
                // Just skip it.
            }
        }
    }
}
