using System;
using System.Windows.Forms;


namespace LicenseManagementConsoleGUI
{
    /// <summary>
    /// The window that shows and changes what happens after a license export.
    /// </summary>
    public partial class FormExportOptions : Form
    {
        #region Delegates

        public delegate void HandlerExportOptionsChange(object sender, ExportOptionsEventArgs args);

        /// <summary>
        /// Fired with the options when the user presses OK.
        /// </summary>
        public event HandlerExportOptionsChange OnExportOptionsChanged;

        #endregion

        public FormExportOptions(bool launchExplorerAfterExport, bool closeAfterExport)
        {
            InitializeComponent();
            this.checkBoxLaunchExplorer.Checked = launchExplorerAfterExport;
            this.checkBoxCloseAfterExport.Checked = closeAfterExport;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (this.OnExportOptionsChanged != null)
            {
                ExportOptionsEventArgs args = new ExportOptionsEventArgs(this.checkBoxCloseAfterExport.Checked,
                    this.checkBoxLaunchExplorer.Checked);
                this.OnExportOptionsChanged(this, args);
            }

            this.Dispose();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
