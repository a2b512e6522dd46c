namespace LicenseManagementConsoleGUI
{
    public class VersionExpirationEventArgs
    {
        public readonly string version;
        public readonly string expiration;

        public VersionExpirationEventArgs(string version, string expiration)
        {
            this.version = version;
            this.expiration = expiration;
        }
    }
}
