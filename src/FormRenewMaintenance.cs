namespace LicenseManagementConsoleGUI
{
    using System;
    using System.Security;
    using System.Windows.Forms;
    using System.Xml;

    public partial class FormRenewMaintenance : Form
    {
        #region Delegates
        private delegate string HandlerRequestRenewal(string serialNumber);
        private event HandlerRequestRenewal threadThatRequestsRenewal;

        private delegate void HandlerUpdates(string reply);
        private event HandlerUpdates delegateThatUpdates;
        #endregion

        private string serialNumber;

        public FormRenewMaintenance(string serialNumber)
        {
            this.serialNumber = serialNumber;
            InitializeComponent();
            this.textBoxSerialNumber.Text = serialNumber;

            // register the event handlers
            this.threadThatRequestsRenewal += new HandlerRequestRenewal(this.FormRenewMaintenance_threadThatRequestsRenewal);
            this.delegateThatUpdates += new HandlerUpdates(this.FormRenewMaintenance_delegateThatUpdates);
        }

        private void FormRenewMaintenance_delegateThatUpdates(string reply)
        {
            // let's renable all of the controls
            this.groupBoxAnswer.Enabled = true;
            this.panelButton.Enabled = true;
            this.Cursor = Cursors.Default;

            XmlDocument response = new XmlDocument();
            response.XmlResolver = null;

            try
            {
                // show what the server answered
                response.LoadXml(reply);
                this.richTextBoxAnswer.Text = response.DocumentElement.InnerText;
            }
            catch (XmlException)
            {
                this.richTextBoxAnswer.Text = string.Empty;
                string message = "The response from the license server cannot be parsed.\r\n\r\nResponse: " + reply;
                MessageBox.Show(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private string FormRenewMaintenance_threadThatRequestsRenewal(string serialNumber)
        {
            SsapiHelper hlp = new SsapiHelper();
            string reply = hlp.requestInfo("<RenewMaintenance SerialNumber=\"" + SecurityElement.Escape(serialNumber) +
                "\"></RenewMaintenance>");
            hlp.closeConnection();
            return reply;
        }

        /// <summary>
        /// This function fires the thread that asks the server to renew the maintenance.
        /// </summary>
        /// <param name="sender">Forced Event Parameter</param>
        /// <param name="e">Forced Event Parameter</param>
        private void buttonRenew_Click(object sender, EventArgs e)
        {
            this.richTextBoxAnswer.Text = "Communicating with license server...";

            // we are going to disable all of the controls while we try to talk to the server
            this.groupBoxAnswer.Enabled = false;
            this.panelButton.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            this.threadThatRequestsRenewal.BeginInvoke(this.serialNumber, new AsyncCallback(callbackRenewal), threadThatRequestsRenewal);
        }

        private void callbackRenewal(IAsyncResult iar)
        {
            HandlerRequestRenewal function = (HandlerRequestRenewal)iar.AsyncState;
            string reply = function.EndInvoke(iar);

            this.BeginInvoke(this.delegateThatUpdates, new object[] { reply });
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
