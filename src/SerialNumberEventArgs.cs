/*
 * Carries one serial number as a read-only value for event handlers.
 */
namespace LicenseManagementConsoleGUI
{
    public class SerialNumberEventArgs
    {
        public readonly string serialNumber;

        public SerialNumberEventArgs(string serialNumber)
        {
            this.serialNumber = serialNumber;
        }
    }
}
