namespace LicenseManagementConsoleGUI
{
    public class UidEventArgs
    {
        public readonly string UID;
        public readonly string type;
        public readonly string family;
        public readonly string model;

        public UidEventArgs(string UID, string type, string family, string model)
        {
            this.UID = UID;
            this.type = type;
            this.family = family;
            this.model = model;
        }
    }
}
