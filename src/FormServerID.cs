namespace LicenseManagementConsoleGUI
{
    using System;
    using System.Windows.Forms;

    public partial class FormServerID : Form
    {
        #region Delegates
        private delegate string HandlerRequestID();
        private event HandlerRequestID threadThatRequestsId;

        private delegate void HandlerUpdates(string text);
        /// <summary>
        /// Both events serve as single delegates so they can be started with BeginInvoke.
        /// </summary>
        private event HandlerUpdates delegateThatUpdates;
        #endregion

        public FormServerID()
        {
            InitializeComponent();

            // register the event handlers
            this.threadThatRequestsId += new HandlerRequestID(this.FormServerID_threadThatRequestsId);
            this.delegateThatUpdates += new HandlerUpdates(this.FormServerID_delegateThatUpdates);
        }

        /// <summary>
        /// Runs on the UI thread; undoes the disabling done in Load.
        /// </summary>
        private void FormServerID_delegateThatUpdates(string text)
        {
            // let's renable all of the controls
            this.groupBoxServerId.Enabled = true;
            this.panelButton.Enabled = true;
            this.Cursor = Cursors.Default;

            // fill in the text box with the text we got back from the server
            this.richTextBoxServerId.Text = text;
        }

        private string FormServerID_threadThatRequestsId()
        {
            SsapiHelper hlp = new SsapiHelper();
            string id = hlp.requestInfo("Host ID Request");
            // The connection is closed before the ID is returned.
            hlp.closeConnection();
            return id;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// This function fires the thread to get the ID from the server.
        /// </summary>
        /// <param name="sender">Forced Event Parameter</param>
        /// <param name="e">Forced Event Parameter</param>
        private void FormServerID_Load(object sender, EventArgs e)
        {
            this.richTextBoxServerId.Text = "Communicating with license server...";

            // we are going to disable all of the controls while we try to talk to the server
            this.groupBoxServerId.Enabled = false;
            this.panelButton.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            // fire off a thread to get the ID from the server
            this.threadThatRequestsId.BeginInvoke(new AsyncCallback(callbackId), threadThatRequestsId);
        }

        private void callbackId(IAsyncResult iar)
        {
            HandlerRequestID function = (HandlerRequestID)iar.AsyncState;
            // EndInvoke returns the ID and rethrows any exception the request raised.
            string serverId = function.EndInvoke(iar);

            // This callback runs on the worker thread, so the update is marshalled back to the UI
            // thread.
            this.BeginInvoke(this.delegateThatUpdates, new object[] { serverId });
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // true keeps the text on the clipboard after the application exits; clipboard
                // errors are ignored.
                Clipboard.SetDataObject(richTextBoxServerId.Text, true);
            }
            catch
            {
            }
        }
    }
}
