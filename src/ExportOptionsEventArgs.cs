/*
 * Carries two read-only export choices: whether to close the tool and whether to launch Explorer
 * once an export finishes.
 */
namespace LicenseManagementConsoleGUI
{
    public class ExportOptionsEventArgs
    {
        public readonly bool closeAfterExport;
        public readonly bool launchExplorerAfterExport;

        public ExportOptionsEventArgs(bool closeToolAfterExport, bool launchExplorerAfterExport)
        {
            this.closeAfterExport = closeToolAfterExport;
            this.launchExplorerAfterExport = launchExplorerAfterExport;
        }
    }
}
