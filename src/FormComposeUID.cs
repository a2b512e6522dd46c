using System;
using System.Windows.Forms;


namespace LicenseManagementConsoleGUI
{
    /// <summary>
    /// The window in which the user types the devices to add to a license export.
    /// </summary>
    public partial class FormComposeUID : Form
    {
        #region Delegates

        public delegate void HandlerUidEntered(object source, UidEventArgs arg);

        /// <summary>
        /// Fired with each device the user adds.
        /// </summary>
        public event HandlerUidEntered OnNewUidEntered;

        #endregion

        public FormComposeUID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the focus in the device ID box, ready for the next device.
        /// </summary>
        public void focusOnDeviceTextbox()
        {
            this.textBoxDeviceId.Focus();
        }

        /// <summary>
        /// Fires the new device event with what was typed, then clears the device ID for the next device.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (this.OnNewUidEntered != null)
            {
                UidEventArgs args = new UidEventArgs(this.textBoxDeviceId.Text.Trim(), this.textBoxType.Text.Trim(),
                    this.textBoxFamily.Text.Trim(), this.textBoxModel.Text.Trim());
                this.OnNewUidEntered(this, args);
            }

            this.textBoxDeviceId.Clear();
            this.focusOnDeviceTextbox();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
    }
}
