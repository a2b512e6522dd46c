using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Xml;

using System.Data;
using System.Xml.Xsl;
using System.Xml.Schema;
using Microsoft.Win32;
using CS_SSAPI;


namespace LicenseManagementConsoleGUI
{
    /// <summary>
    /// The type of license bundle export GUI.
    /// </summary>
    public class FormExportLicense : System.Windows.Forms.Form
    {

        #region Constants

        private const String REGISTRY_KEY_EXPORT_OPTIONS = @"SOFTWARE\Intermec\SmartSystem\Server\LicenseGUI";
        private const String REGISTRY_VALUE_AUTOMATIC_EXPLORE = "ExploreAfterExport";
        private const String REGISTRY_VALUE_AUTOMATIC_CLOSE = "CloseAfterExport";

        /// <summary>
        /// The maximium number of devices that can be exported at once.  This number was
        /// chosen after balancing user and developer convenience factors.
        /// </summary>
        private const int MAXIMUM_DEVICES_PER_EXPORT = 100;
        #endregion

        #region Instance variables.

        private Cursor defaultCursor = Cursors.Default;
       
        private delegate void HandlerMessageDisplay(String text, String title, MessageBoxIcon icon);

        private event HandlerMessageDisplay delegateThatDisplaysMessageAndCloses;
        private event HandlerMessageDisplay delegateThatDisplaysMessageBox;

        private delegate String HandlerVersionRequest(String message);

        private event HandlerVersionRequest threadThatRequestsVersionInfo;

        private delegate String HandlerTableDataRequest(String version, String expiration);

        private event HandlerTableDataRequest threadThatRequestsTableData;

        private delegate void HandlerLaunchVersionSelector(String xmlArg);
        private event HandlerLaunchVersionSelector delegateThatLaunchesVersionSelector;

        private delegate void HandlerTableUpdates(String xmlDataSet);
        private event HandlerTableUpdates delegateThatUpdatesTable;

        private delegate void HandlerMiscUpdates();
        private event HandlerMiscUpdates delegateThatUpdatesProgressBeforeTableDataRequest;

        private delegate String HandlerExportRequest();
        private event HandlerExportRequest threadThatRequestsExport;

        private delegate void HandlerExportFeedback(String responseXml);
        private event HandlerExportFeedback delegateThatUpdatesAfterExport;


        private FormComposeUID formComposeUid;
        private FormExportOptions formExportOptions;

        private SaveFileDialog fileDialogSave = new SaveFileDialog();
        private OpenFileDialog fileDialogOpen = new OpenFileDialog();
        private string feature;
        private string featureVersion;
        private string featureExpiration;
        private int countAvailable;
        private int countUnexported;
        private bool closeAfterExport;
        private bool launchExplorerAfterExport = true;
        private bool warnedOfTooManyUnexportedDevices;
        private bool updateInProgress;
        private String messageLimitReached = "Only " + MAXIMUM_DEVICES_PER_EXPORT + " devices may be exported at once.  Therefore, no more devices may be added to this list.";
        #endregion

        #region Windows Form Designer generated code and its support variables.

        private System.Windows.Forms.MenuStrip menuStripExport;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBundleLicenseFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewUniqueIdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedUniqueIdToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStripExport;
        private System.Windows.Forms.DataGridView dataGridViewExport;
        private System.Data.DataSet dataSetExport;
        private System.Data.DataTable dataTableExport;
        private System.Data.DataColumn dataColumnUniqueId;
        private System.Data.DataColumn dataColumnExported;
        private System.Windows.Forms.ToolStripStatusLabel labelExport;
        private System.Windows.Forms.ToolStripProgressBar progressBarExport;
        private System.Windows.Forms.Timer timerProgress;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExport;
        private System.Windows.Forms.ToolStripMenuItem removeUniqueIDsContextMenuItem;
        private System.Data.DataColumn dataColumnType;
        private System.Data.DataColumn dataColumnFamily;
        private System.Data.DataColumn dataColumnModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUniqueId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnExportedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModel;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private Panel panelMain;
        private Label labelUnexportedCount;
        private Label labelAvailableForExport;
        private TableLayoutPanel tableLayoutPanelCount;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem licenseHelpToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportLicense));
            this.menuStripExport = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBundleLicenseFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewUniqueIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSelectedUniqueIdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripExport = new System.Windows.Forms.StatusStrip();
            this.labelExport = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarExport = new System.Windows.Forms.ToolStripProgressBar();
            this.dataGridViewExport = new System.Windows.Forms.DataGridView();
            this.ColumnUniqueId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnExportedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeUniqueIDsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSetExport = new System.Data.DataSet();
            this.dataTableExport = new System.Data.DataTable();
            this.dataColumnUniqueId = new System.Data.DataColumn();
            this.dataColumnExported = new System.Data.DataColumn();
            this.dataColumnType = new System.Data.DataColumn();
            this.dataColumnFamily = new System.Data.DataColumn();
            this.dataColumnModel = new System.Data.DataColumn();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.panelMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCount = new System.Windows.Forms.TableLayoutPanel();
            this.labelAvailableForExport = new System.Windows.Forms.Label();
            this.labelUnexportedCount = new System.Windows.Forms.Label();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripExport.SuspendLayout();
            this.statusStripExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExport)).BeginInit();
            this.contextMenuStripExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExport)).BeginInit();
            this.panelMain.SuspendLayout();
            this.tableLayoutPanelCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripExport
            // 
            this.menuStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripExport.Location = new System.Drawing.Point(0, 0);
            this.menuStripExport.Name = "menuStripExport";
            this.menuStripExport.Size = new System.Drawing.Size(492, 24);
            this.menuStripExport.TabIndex = 1;
            this.menuStripExport.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadFileToolStripMenuItem,
            this.exportBundleLicenseFileToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadFileToolStripMenuItem
            // 
            this.loadFileToolStripMenuItem.Name = "loadFileToolStripMenuItem";
            this.loadFileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.loadFileToolStripMenuItem.Text = "Load Device List";
            this.loadFileToolStripMenuItem.Click += new System.EventHandler(this.loadFileToolStripMenuItem_Click);
            // 
            // exportBundleLicenseFileToolStripMenuItem
            // 
            this.exportBundleLicenseFileToolStripMenuItem.Name = "exportBundleLicenseFileToolStripMenuItem";
            this.exportBundleLicenseFileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exportBundleLicenseFileToolStripMenuItem.Text = "&Export Bundle License File";
            this.exportBundleLicenseFileToolStripMenuItem.Click += new System.EventHandler(this.exportBundleLicenseFileToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewUniqueIdToolStripMenuItem,
            this.removeSelectedUniqueIdToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // addNewUniqueIdToolStripMenuItem
            // 
            this.addNewUniqueIdToolStripMenuItem.Name = "addNewUniqueIdToolStripMenuItem";
            this.addNewUniqueIdToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.addNewUniqueIdToolStripMenuItem.Text = "Add New Device ID";
            this.addNewUniqueIdToolStripMenuItem.Click += new System.EventHandler(this.addNewUniqueIdToolStripMenuItem_Click);
            // 
            // removeSelectedUniqueIdToolStripMenuItem
            // 
            this.removeSelectedUniqueIdToolStripMenuItem.Name = "removeSelectedUniqueIdToolStripMenuItem";
            this.removeSelectedUniqueIdToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.removeSelectedUniqueIdToolStripMenuItem.Text = "Remove Device ID(s)";
            this.removeSelectedUniqueIdToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedUniqueIdToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // statusStripExport
            // 
            this.statusStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelExport,
            this.progressBarExport});
            this.statusStripExport.Location = new System.Drawing.Point(0, 264);
            this.statusStripExport.Name = "statusStripExport";
            this.statusStripExport.Size = new System.Drawing.Size(492, 22);
            this.statusStripExport.TabIndex = 2;
            this.statusStripExport.Text = "statusStrip1";
            // 
            // labelExport
            // 
            this.labelExport.Name = "labelExport";
            this.labelExport.Size = new System.Drawing.Size(53, 17);
            this.labelExport.Text = "0 entries.";
            // 
            // progressBarExport
            // 
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(100, 16);
            this.progressBarExport.Visible = false;
            // 
            // dataGridViewExport
            // 
            this.dataGridViewExport.AllowUserToAddRows = false;
            this.dataGridViewExport.AllowUserToDeleteRows = false;
            this.dataGridViewExport.AllowUserToResizeRows = false;
            this.dataGridViewExport.AutoGenerateColumns = false;
            this.dataGridViewExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnUniqueId,
            this.columnExportedDataGridViewCheckBoxColumn,
            this.ColumnType,
            this.ColumnFamily,
            this.ColumnModel});
            this.dataGridViewExport.ContextMenuStrip = this.contextMenuStripExport;
            this.dataGridViewExport.DataMember = "TableExport";
            this.dataGridViewExport.DataSource = this.dataSetExport;
            this.dataGridViewExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewExport.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewExport.Name = "dataGridViewExport";
            this.dataGridViewExport.ReadOnly = true;
            this.dataGridViewExport.RowHeadersVisible = false;
            this.dataGridViewExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExport.Size = new System.Drawing.Size(492, 217);
            this.dataGridViewExport.TabIndex = 3;
            // 
            // ColumnUniqueId
            // 
            this.ColumnUniqueId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnUniqueId.DataPropertyName = "ColumnUniqueId";
            this.ColumnUniqueId.HeaderText = "Device ID";
            this.ColumnUniqueId.Name = "ColumnUniqueId";
            this.ColumnUniqueId.ReadOnly = true;
            // 
            // columnExportedDataGridViewCheckBoxColumn
            // 
            this.columnExportedDataGridViewCheckBoxColumn.DataPropertyName = "ColumnExported";
            this.columnExportedDataGridViewCheckBoxColumn.HeaderText = "Already Exported?";
            this.columnExportedDataGridViewCheckBoxColumn.MinimumWidth = 100;
            this.columnExportedDataGridViewCheckBoxColumn.Name = "columnExportedDataGridViewCheckBoxColumn";
            this.columnExportedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // ColumnType
            // 
            this.ColumnType.DataPropertyName = "ColumnType";
            this.ColumnType.HeaderText = "Type";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.Visible = false;
            // 
            // ColumnFamily
            // 
            this.ColumnFamily.DataPropertyName = "ColumnFamily";
            this.ColumnFamily.HeaderText = "Family";
            this.ColumnFamily.Name = "ColumnFamily";
            this.ColumnFamily.ReadOnly = true;
            this.ColumnFamily.Visible = false;
            // 
            // ColumnModel
            // 
            this.ColumnModel.DataPropertyName = "ColumnModel";
            this.ColumnModel.HeaderText = "Model";
            this.ColumnModel.Name = "ColumnModel";
            this.ColumnModel.ReadOnly = true;
            this.ColumnModel.Visible = false;
            // 
            // contextMenuStripExport
            // 
            this.contextMenuStripExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeUniqueIDsContextMenuItem});
            this.contextMenuStripExport.Name = "contextMenuStripExport";
            this.contextMenuStripExport.Size = new System.Drawing.Size(187, 26);
            // 
            // removeUniqueIDsContextMenuItem
            // 
            this.removeUniqueIDsContextMenuItem.Name = "removeUniqueIDsContextMenuItem";
            this.removeUniqueIDsContextMenuItem.Size = new System.Drawing.Size(186, 22);
            this.removeUniqueIDsContextMenuItem.Text = "Remove Device ID(s)";
            this.removeUniqueIDsContextMenuItem.Click += new System.EventHandler(this.removeSelectedUniqueIdToolStripMenuItem_Click);
            // 
            // dataSetExport
            // 
            this.dataSetExport.DataSetName = "DataSetExport";
            this.dataSetExport.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableExport});
            // 
            // dataTableExport
            // 
            this.dataTableExport.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnUniqueId,
            this.dataColumnExported,
            this.dataColumnType,
            this.dataColumnFamily,
            this.dataColumnModel});
            this.dataTableExport.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "ColumnUniqueId"}, true)});
            this.dataTableExport.PrimaryKey = new System.Data.DataColumn[] {
        this.dataColumnUniqueId};
            this.dataTableExport.TableName = "TableExport";
            // 
            // dataColumnUniqueId
            // 
            this.dataColumnUniqueId.AllowDBNull = false;
            this.dataColumnUniqueId.Caption = "Device ID";
            this.dataColumnUniqueId.ColumnName = "ColumnUniqueId";
            // 
            // dataColumnExported
            // 
            this.dataColumnExported.AllowDBNull = false;
            this.dataColumnExported.Caption = "Already Exported?";
            this.dataColumnExported.ColumnName = "ColumnExported";
            this.dataColumnExported.DataType = typeof(bool);
            this.dataColumnExported.DefaultValue = false;
            // 
            // dataColumnType
            // 
            this.dataColumnType.ColumnName = "ColumnType";
            // 
            // dataColumnFamily
            // 
            this.dataColumnFamily.ColumnName = "ColumnFamily";
            // 
            // dataColumnModel
            // 
            this.dataColumnModel.ColumnName = "ColumnModel";
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 70;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dataGridViewExport);
            this.panelMain.Controls.Add(this.tableLayoutPanelCount);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(492, 240);
            this.panelMain.TabIndex = 4;
            // 
            // tableLayoutPanelCount
            // 
            this.tableLayoutPanelCount.ColumnCount = 2;
            this.tableLayoutPanelCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCount.Controls.Add(this.labelAvailableForExport, 0, 0);
            this.tableLayoutPanelCount.Controls.Add(this.labelUnexportedCount, 1, 0);
            this.tableLayoutPanelCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelCount.Location = new System.Drawing.Point(0, 217);
            this.tableLayoutPanelCount.Name = "tableLayoutPanelCount";
            this.tableLayoutPanelCount.RowCount = 1;
            this.tableLayoutPanelCount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCount.Size = new System.Drawing.Size(492, 23);
            this.tableLayoutPanelCount.TabIndex = 2;
            // 
            // labelAvailableForExport
            // 
            this.labelAvailableForExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAvailableForExport.AutoSize = true;
            this.labelAvailableForExport.Location = new System.Drawing.Point(3, 5);
            this.labelAvailableForExport.Name = "labelAvailableForExport";
            this.labelAvailableForExport.Size = new System.Drawing.Size(92, 13);
            this.labelAvailableForExport.TabIndex = 0;
            this.labelAvailableForExport.Text = "Unused Licenses:";
            this.labelAvailableForExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUnexportedCount
            // 
            this.labelUnexportedCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUnexportedCount.AutoSize = true;
            this.labelUnexportedCount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelUnexportedCount.Location = new System.Drawing.Point(249, 5);
            this.labelUnexportedCount.Name = "labelUnexportedCount";
            this.labelUnexportedCount.Size = new System.Drawing.Size(131, 13);
            this.labelUnexportedCount.TabIndex = 1;
            this.labelUnexportedCount.Text = "Devices Added for Export:";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // licenseHelpToolStripMenuItem
            // 
            this.licenseHelpToolStripMenuItem.Name = "licenseHelpToolStripMenuItem";
            this.licenseHelpToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.licenseHelpToolStripMenuItem.Text = "Help";
            this.licenseHelpToolStripMenuItem.Click += new System.EventHandler(this.licenseHelpToolStripMenuItem_Click);
            // 
            // FormExportLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 286);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStripExport);
            this.Controls.Add(this.menuStripExport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripExport;
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "FormExportLicense";
            this.Text = "Export License";
            this.MouseEnter += new System.EventHandler(this.FormExportLicense_MouseEnter);
            this.Load += new System.EventHandler(this.FormExportLicense_Load);
            this.menuStripExport.ResumeLayout(false);
            this.menuStripExport.PerformLayout();
            this.statusStripExport.ResumeLayout(false);
            this.statusStripExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExport)).EndInit();
            this.contextMenuStripExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableExport)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.tableLayoutPanelCount.ResumeLayout(false);
            this.tableLayoutPanelCount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor

        public FormExportLicense(String arg)
        {
            feature = arg;
            InitializeComponent();
            this.threadThatRequestsVersionInfo +=
                new HandlerVersionRequest(FormExportLicense_threadThatRequestsVersionInfo);
            this.delegateThatLaunchesVersionSelector +=
                new HandlerLaunchVersionSelector(FormExportLicense_delegateThatLaunchesVersionSelector);
            this.threadThatRequestsTableData +=
                new HandlerTableDataRequest(FormExportLicense_threadThatRequestsTableData);
            this.delegateThatUpdatesTable +=
                new HandlerTableUpdates(FormExportLicense_delegateThatUpdatesTable);
            this.delegateThatUpdatesProgressBeforeTableDataRequest +=
                new HandlerMiscUpdates(FormExportLicense_delegateThatUpdatesProgressBeforeTableDataRequest);
            this.threadThatRequestsExport +=
                new HandlerExportRequest(FormExportLicense_threadThatRequestsExport);
            this.delegateThatUpdatesAfterExport +=
                new HandlerExportFeedback(FormExportLicense_delegateThatUpdatesAfterExport);
            this.delegateThatDisplaysMessageAndCloses +=
                new HandlerMessageDisplay(FormExportLicense_delegateThatDisplaysMessageAndCloses);
            this.delegateThatDisplaysMessageBox +=
                new HandlerMessageDisplay(FormExportLicense_delegateThatDisplaysMessageBox);
            
            initializeFileDialogSettings();
            initializeSettingsFromRegistry();
        }

        /// <summary>
        /// Sets up the file open and file save dialog boxes 
        /// used throughout the export ui.
        /// </summary>
        private void initializeFileDialogSettings()
        {
            fileDialogOpen.Title = "Load Device Data File";
            fileDialogOpen.DefaultExt = ".txt";
            fileDialogOpen.Multiselect = false;
            fileDialogOpen.Filter = "Comma separated list of files (*.txt;*.csv)|*.txt;*.csv|Export File (*.xml)|*.xml";
            fileDialogOpen.InitialDirectory
                = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            fileDialogSave.Title = "Save Export File";
            fileDialogSave.DefaultExt = ".xml";
            fileDialogSave.Filter = "Export XML file (*.xml)|*.xml";
            fileDialogSave.InitialDirectory
                = fileDialogOpen.InitialDirectory;
        }

        private void initializeSettingsFromRegistry()
        {
            RegistryKey registryKeyApplication = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_EXPORT_OPTIONS, true);

            // If the keys do not exist, then create them.
            if (registryKeyApplication == null)
            {
                registryKeyApplication =
                    Registry.CurrentUser.CreateSubKey(REGISTRY_KEY_EXPORT_OPTIONS);
            }

            // Automatically launch explorer after the export?
            String valueExplore = (string) registryKeyApplication.GetValue(REGISTRY_VALUE_AUTOMATIC_EXPLORE);

            // If the key does not exist, then create it.
            if (valueExplore == null)
            {
                valueExplore = false.ToString();
                registryKeyApplication.SetValue(
                    REGISTRY_VALUE_AUTOMATIC_EXPLORE, valueExplore);
            }

            // Automatically close the export ui after the export?
            String valueClose = (string)registryKeyApplication.GetValue(REGISTRY_VALUE_AUTOMATIC_CLOSE);

            // If the key does not exist, then create it.
            if (valueClose == null)
            {
                valueClose = false.ToString();
                registryKeyApplication.SetValue(
                    REGISTRY_VALUE_AUTOMATIC_CLOSE, valueClose);
            }

            // Update the local variables.
            if (valueExplore.ToLower() == (true.ToString()).ToLower())
            {
                launchExplorerAfterExport = true;
            }
            else
            {
                launchExplorerAfterExport = false;
            }

            if (valueClose.ToLower() == (true.ToString()).ToLower())
            {
                closeAfterExport = true;
            }
            else
            {
                closeAfterExport = false;
            }
            registryKeyApplication.Close();
    
        }
        #endregion

        /// <summary>
        /// Tells the user that the table data is being retrieved.
        /// </summary>
        private void FormExportLicense_delegateThatUpdatesProgressBeforeTableDataRequest()
        {
            // Tell the user we are waiting for data.
            startProgressBar();
            labelExport.Text = "Retrieving table data...";
        }


        /// <summary>
        /// When provided with XML for an export info data set, this method
        /// will load it and display in gui.
        /// </summary>
        private void FormExportLicense_delegateThatUpdatesTable(String xmlDataSet)
        {
            System.IO.StringReader sr = new System.IO.StringReader(xmlDataSet);
            dataSetExport.ReadXml( sr );
            updateAvailableCount();
            updateEntryCount();
            feedbackReady();
        }

        /// <summary>
        /// Use this thread to display closing error messages.
        /// </summary>
        private void FormExportLicense_delegateThatDisplaysMessageAndCloses(String text, String title, MessageBoxIcon icon)
        {
            MessageBox.Show(this, text, title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.Dispose();
        }


        /// <summary>
        /// Use this thread to display non-closing error messages.
        /// </summary>
        private void FormExportLicense_delegateThatDisplaysMessageBox(String text, String title, MessageBoxIcon icon)
        {
            MessageBox.Show(this, text, title,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #region GUI Updates

        /// <summary>
        /// Shows how many entries are in the data grid.
        /// </summary>
        private void updateEntryCount()
        {
            int rowCount = dataGridViewExport.Rows.Count;

            if (rowCount == 1)
            {
                labelExport.Text = "1 entry.";
            }
            else
            {
                labelExport.Text = rowCount + " entries.";
            }
        }


        #endregion

        /// <summary>
        /// This thread requests the table data for the chosen version and expiration.
        /// </summary>
        /// <returns>The response from the server.</returns>
        private String FormExportLicense_threadThatRequestsTableData(String version, String expiration)
        {
            // Build a message.
            String message =
                "<ExportLicenses Feature=\"" + System.Security.SecurityElement.Escape(feature) + "\" " +
                "Version=\"" + System.Security.SecurityElement.Escape(version) + "\" " +
                "Expiration=\"" + System.Security.SecurityElement.Escape(expiration) + "\"" +
                "></ExportLicenses>";

            SsapiHelper sh = new SsapiHelper();
            String response = sh.requestInfo(message);
            sh.closeConnection();
            return response;
        }


        #region Form Show()

        /// <summary>
        /// Called when this form shows for the first time, this method begins a 
        /// thread of execution so that communications with the license server 
        /// can start while the form is displaying.  Ultimately, the application 
        /// will not be ready for the user until the export data has been downloaded 
        /// from the server and installed into the datagrid, so multi-threading is required 
        /// so that the progress bar can be advanced while the work is being done.
        /// </summary>
        private void FormExportLicense_Load(object sender, EventArgs e)
        {
            this.Text = "Export License " + feature;
            updateAvailableCount();
            updateUnexportedCount();
            // The debug license does not require version and expiration information.
            if (feature != "debugOnly.d")
            {
                // Query the server for version and expiration info.
                requestVersionInfo();
            }
        }


        #endregion

        #region Request Version & Expiration Info

        private void requestVersionInfo()
        {
            this.feedbackWorking("Determining available versions for the selected license...");
            // Build a request to the license server to find out what versions of this license are available.
            String message =
                "<ExportLicenses Feature=\"" + System.Security.SecurityElement.Escape(feature) + "\"></ExportLicenses>";

            // Fly solo with thread management.
            threadThatRequestsVersionInfo.BeginInvoke(message, 
                new AsyncCallback(callbackVersionInfo), threadThatRequestsVersionInfo);
        }

        /// <summary>
        /// Multithreaded calls to the ssapi.
        /// </summary>
        /// <param name="message">The XML command to fetch version and expiration info for the sentinels.</param>
        /// <returns>The response, one way or another.</returns>
        private String FormExportLicense_threadThatRequestsVersionInfo(String message)
        {
            SsapiHelper sh = new SsapiHelper();
            String response = sh.requestInfo(message);
            sh.closeConnection();
            return response;
        }

        /// <summary>
        /// Handles the results of the version and expiration request.
        /// </summary>
        private void callbackVersionInfo(IAsyncResult iar)
        {
            // Method ends here.
            if (iar.IsCompleted)
            {
                HandlerVersionRequest del = (HandlerVersionRequest)iar.AsyncState;
                String response = del.EndInvoke(iar);

                XmlDocument xdResponse = new XmlDocument();

                try
                {
                    // Parse the response for the version-expiration pairs.
                    xdResponse.LoadXml(response);
                    XmlNodeList verExList = xdResponse.SelectNodes("//ExportLicenses/VersionExpirationPairs/VersionExpiration");
                    if (verExList != null)
                    {
                        // No possible version-expiration pairs to export with.
                        if (verExList.Count == 0)
                        {
                            this.BeginInvoke(this.delegateThatDisplaysMessageBox,
                                    new object[] { "There license server reported that there were no versions of this license available.", "No versions", MessageBoxIcon.Error });
                            this.BeginInvoke(new HandlerMiscUpdates(this.feedbackReady));
                        }
                        // One version-expiration pair, so naturally, no need to bother the user to make a selection.
                        else if (verExList.Count == 1)
                        {

                            XmlNode singleVersionNode = xdResponse.SelectSingleNode("//Version");
                            this.featureVersion = singleVersionNode.InnerText;
                            XmlNode singleExpirationNode = xdResponse.SelectSingleNode("//Expiration");
                            this.featureExpiration = singleExpirationNode.InnerText;

                            this.BeginInvoke(this.delegateThatUpdatesProgressBeforeTableDataRequest);

                            // At this point in the logic, this ui now has the server's first attention.
                            this.threadThatRequestsTableData.BeginInvoke(this.featureVersion, this.featureExpiration,
                                        new AsyncCallback(callbackTableData), this.threadThatRequestsTableData);
                        }
                        // More than one version-expiration pair, so the user has to make a selection.
                        else
                        {
                            // Launch the version selection window.
                            this.BeginInvoke(this.delegateThatLaunchesVersionSelector, new object[] { response });
                        }
                    }
                    else
                    {

                        String message = "The response from the license server did not contain the information this tool requires.\r\n" +
                            "The tool will now close.\r\n" +
                            "\r\nResponse: " + response;

                        // Inform the user of the situation.
                        // Method will close form after user chooses ok.
                        this.BeginInvoke(this.delegateThatDisplaysMessageAndCloses,
                                         new object[] { message, "Error", MessageBoxIcon.Error });
                    }
                }
                catch (Exception )
                {
                    String message = "The response from the license server cannot be parsed.\r\n" +
                    "Therefore, this tool does not have enough information to continue.\r\n" +
                    "\r\nResponse: " + response;

                    // Inform the user of the situation.
                    this.BeginInvoke(this.delegateThatDisplaysMessageAndCloses,
                                     new object[] { message, "Error", MessageBoxIcon.Error });
                }
            }
        }

        #endregion

        #region Menu tool strip - File options

        #region Load a file

        private void loadFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stop further UID adds if things cannot be exported.
            if (countUnexported >= MAXIMUM_DEVICES_PER_EXPORT)
            {
                MessageBox.Show(messageLimitReached, "Devices Per Export Limit Reached",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DialogResult result = fileDialogOpen.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                String filename = fileDialogOpen.FileName;
                if (File.Exists(filename))
                    {
                        FileInfo fi = new FileInfo(filename);

                        // Comma separated device lists.
                        if (fi.Extension == ".txt" || fi.Extension == ".csv")
                        {
                            StreamReader sr = fi.OpenText();
                            String line = sr.ReadLine();
                            while (line != null)
                            {
                                if (line != null)
                                {
                                    String[] entries = line.Split(new String[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                    if (entries.Length >= 4)
                                    {
                                        String uid = entries[0].Trim();
                                        String type = entries[1].Trim();
                                        String family = entries[2].Trim();
                                        String model = entries[3].Trim();
                                        // Stop further UID adds if things cannot be exported.
                                        if (countUnexported >= MAXIMUM_DEVICES_PER_EXPORT)
                                        {
                                            MessageBox.Show(messageLimitReached, "Devices Per Export Limit Reached",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                        this.addNewUidToTable(uid, type, family, model);
                                    }
                                }
                                line = sr.ReadLine();
                            }
                            sr.Close();
                        }
                        // Device lists saved as XML.
                        else if (fi.Extension == ".xml")
                        {
                            XmlDocument xdoc = new XmlDocument();
                            xdoc.Load(filename);
                            XmlNodeList devices = xdoc.SelectNodes("//Group[@Name='Device']");
                            foreach (XmlNode device in devices)
                            {
                                XmlAttribute typeAttrib = device.Attributes["Type"];
                                XmlAttribute familyAttrib = device.Attributes["Family"];
                                XmlAttribute modelAttrib = device.Attributes["Model"];
                                if (typeAttrib != null && familyAttrib != null && modelAttrib != null)
                                {
                                    String type = typeAttrib.Value;
                                    String family = familyAttrib.Value;
                                    String model = modelAttrib.Value;
                                    XmlDocument idoc = new XmlDocument();
                                    idoc.LoadXml(device.OuterXml);
                                    XmlNode uidNode = idoc.SelectSingleNode("//Field[@Name='HostId']");
                                    if (uidNode != null)
                                    {
                                        String uid = uidNode.InnerText;
                                        // Stop further UID adds if things cannot be exported.
                                        if (countUnexported >= MAXIMUM_DEVICES_PER_EXPORT)
                                        {
                                            MessageBox.Show(messageLimitReached, "Devices Per Export Limit Reached",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            break;
                                        }
                                        this.addNewUidToTable(uid, type, family, model);
                                    }
                                }
                            }
                        }

                        updateEntryCount();
                        updateUnexportedCount();
                    }

            }
        }

        #endregion

        #region Export to file


        private void exportBundleLicenseFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Don't let the user try and export debug licenses.
            if (feature == "debugOnly.d")
            {
                MessageBox.Show("This feature is only for debugging.");
                return;
            }
            else if (dataGridViewExport.Rows.Count <= 0)
            {
                MessageBox.Show(this, "Please add devices before exporting.", "No Devices Added For Export",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This if-block is a second check.  The old interface would check for this condition and then give this message,
            // but this behavior was changed to get the message when loading unlimited uids, and also to give this message
            // instead of sending a failed request.
            if (countAvailable >= countUnexported)
            {
                DialogResult dr = MessageBox.Show(this, "Exported licenses are permanently locked to the Device IDs you have provided.  These licenses " +
                                        "cannot be reassigned once exported.  Please make sure the Device IDs you have provided are accurate.  " +
                                        "If you wish to cancel the export, please press No below.", "Are you sure?",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (dr == DialogResult.Yes)
                {
                    this.feedbackWorking("Processing the export...");
                    this.threadThatRequestsExport.BeginInvoke(
                        new AsyncCallback(callbackExport), this.threadThatRequestsExport);
                }
            }
            else
            {
                String text = "There are " + countAvailable + " licenses available, but there are " + countUnexported
                    + " devices that have not yet been exported to\r\n"
                    + "Please remove some of the devices that have not already been exported to or purchase more licenses.";
                MessageBox.Show(this, text, "Not Enough Licenses Available",
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The response from the server has now been obtained, so a filesave dialog will be opened to 
        /// allow the user to save the export data in an appropriate place of their choice.
        /// </summary>
        /// <param name="iar">The orginal method's thread state.</param>
        private void callbackExport(IAsyncResult iar)
        {
            // Method ends here.
            if (iar.IsCompleted)
            {
                HandlerExportRequest del = (HandlerExportRequest)iar.AsyncState;
                String response = del.EndInvoke(iar);                
                // Update the file save dialog before it is displayed.
                this.BeginInvoke(this.delegateThatUpdatesAfterExport, new object[] { response });
            }
        }

        // ---> This delegate will put the export file information in a savefile dialog.
        // ---> This delegate will mark the entries as exported in the datagrid.
        private void FormExportLicense_delegateThatUpdatesAfterExport(String responseXml)
        {
            // Put the interface back to normal.
            this.feedbackReady();

            // Hook the dialog box up to the output.
            XmlDocument rdoc = new XmlDocument();

            try
            {
                // Make sure the response has what this tool needs.
                rdoc.LoadXml(responseXml);
                XmlNode errorNode = rdoc.SelectSingleNode("//ExportLicenseFile/Errors");
                int errorCount = 0;
                String errorDump = String.Empty;
                if (errorNode != null)
                {
                    // Dump the errors!
                    XmlNodeList errors = rdoc.SelectNodes("//ExportLicenseFile/Errors/ExportLicenseError");
                    if (errors != null && errors.Count > 0)
                    {
                        foreach (XmlNode error in errors)
                        {
                            String message = error.InnerText;
                            errorDump += message + "\r\n";
                            errorCount++;
                        }
                    }
                }

                // Be sure export data is coming down the pike.
                XmlNode exportNode = rdoc.SelectSingleNode("//ExportLicenseFile/ExportFile");
                if (exportNode != null && exportNode.InnerXml.Trim() != string.Empty)
                {
                    // Warn the user of any potential issues, but count on the server that everything
                    // reached in the response will work.
                    if (errorCount > 0)
                    {
                        errorDump =
                            "The license server reported errors during the creation of export data for some of the target devices.  " +
                            "Here is what it reported:\r\n\r\n" +
                            errorDump;
                        errorDump += "\r\n";
                        errorDump +=
                            "The tool will continue with the creation of the export data file, but it will not contain export information for any devices mentioned above.\r\n";

                        MessageBox.Show(this, errorDump, "Errors Encountered During Export",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Build a response file that contains exactly what the license client expects.
                    String requisiteResponse = exportNode.InnerXml;
                    XmlDocument doc = new XmlDocument();
                    XmlElement rootElement = doc.CreateElement("DevInfo");
                    XmlAttribute actionAttribute = doc.CreateAttribute("Action");
                    actionAttribute.Value = "Set";
                    rootElement.Attributes.Append(actionAttribute);
                    rootElement.InnerXml = requisiteResponse;
                    doc.AppendChild(rootElement);

                    fileDialogSave.FileName = feature + ".xml";
                    bool successfulSave = false;
                    while (!successfulSave)
                    {
                        // Perform the save.
                        DialogResult result = fileDialogSave.ShowDialog(this);

                        // Save the file, and mark the entries with UIDs in the datatable as exported.
                        if (result == DialogResult.OK)
                        {
                            String filename = fileDialogSave.FileName;
                            FileInfo fi = new FileInfo(filename);
                            FileStream fs = fi.Open(FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                            // Pass the file through the stream and then close it.                                                                                                                                                                         
                            StreamWriter sw = new StreamWriter(fs);
                            XmlTextWriter xw = new XmlTextWriter(sw);
                            xw.Formatting = Formatting.Indented;
                            xw.Indentation = 4;
                            doc.Save(xw);
                            xw.Close();

                            // Stop the save process for obvious reasons (data is saved now).
                            successfulSave = true;

                            // Keep track of how many more licenses have been consumed by the previous export.
                            int countNewlyExported = 0;

                            // Update the data grid.
                            XmlNodeList nodeListExported = doc.SelectNodes("//Field[@Name='HostId']");
                            foreach (XmlNode node in nodeListExported)
                            {
                                DataRow row = dataTableExport.Rows.Find(node.InnerText);
                                if (row != null)
                                {
                                    Boolean exportedValue = (Boolean)row[dataColumnExported];
                                    if (!exportedValue)
                                    {
                                        row[dataColumnExported] = true;
                                        countNewlyExported++;
                                    }
                                }
                            }

                            // Update the global count.
                            this.countAvailable = this.countAvailable - countNewlyExported;
                            this.updateAvailableCount();
                            this.updateUnexportedCount();

                            // Start explore?
                            if (this.launchExplorerAfterExport)
                            {
                                String dirName = fi.DirectoryName;
                                try
                                {
                                    System.Diagnostics.Process.Start("explorer", dirName);
                                }
                                catch (Exception) { }
                            }

                            // Close this new instance of the ui.
                            if (this.closeAfterExport)
                            {
                                this.Dispose();
                            }
                        }

                        // Handle the cancel button on the filesave dialog.
                        else
                        {
                            DialogResult cancelResult = MessageBox.Show(
                                "Are you sure you wish to cancel the save?  Please note that licenses have already been exported " +
                                "for these devices, and this is your only chance to save this export data.",
                                "Cancel Save?",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                            if (cancelResult == DialogResult.Yes)
                            {
                                successfulSave = true;
                            }
                        }
                    }
                }
                // Handle the no export node /w errors nodes condition.
                else if (errorCount > 0)
                {
                    errorDump = "The license server reported errors and was unable to provide export data file information.  Here is what it reported.\r\n\r\n" + errorDump;
                    MessageBox.Show(this, errorDump, "Errors Encountered During Export",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Handle the no export node /w no errors.  Or, an unexpected condition, anyway.
                else
                {
                    MessageBox.Show(this, "The response from the license server did not contain the export file data, but it also did not report any errors." +
                            "\r\n\r\nResponse:\r\n" + responseXml, "No File Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (XmlException)
            {
                String message = "The response from the license server cannot be parsed.\r\n" +
                "\r\nResponse: " + responseXml;

                // Inform the user of the situation.
                MessageBox.Show(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Constructs the XML needed to facilitate the communications between the container application and the license server.
        /// </summary>
        /// <returns>The response from the license server.</returns>
        private String FormExportLicense_threadThatRequestsExport()
        {
            // Build the XML by hand.
            StringBuilder sb = new StringBuilder();
            XmlTextWriter xw = new XmlTextWriter(new StringWriter(sb));
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 4;

            this.dataTableExport.WriteXml(xw);
            xw.Close();

            String exportInfo = sb.ToString();
            
            String message = 
                "<ExportLicenses Feature=\"" + System.Security.SecurityElement.Escape(feature) + "\" " +
                "Version=\"" + System.Security.SecurityElement.Escape(this.featureVersion) + "\" " +
                "Expiration=\"" + System.Security.SecurityElement.Escape(this.featureExpiration) + "\">" +                
                exportInfo +
                "</ExportLicenses>";

            // This is done in a new thread.

            SsapiHelper sh = new SsapiHelper();
            String response = sh.requestInfo(message);
            sh.closeConnection();
            return response;
            
        }
        
        private void exitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        #endregion

        #endregion

        #region Menu tool strip - Edit options

        #region Add UID

        private void addNewUniqueIdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stop further UID adds if things cannot be exported.
            if (countUnexported >= MAXIMUM_DEVICES_PER_EXPORT)
            {
                MessageBox.Show(messageLimitReached, "Devices Per Export Limit Reached",
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormComposeUID uidComposer = getFormComposeUid();
            uidComposer.Show();
            uidComposer.BringToFront();
            uidComposer.focusOnDeviceTextbox();
        }

        #region Manage Forms FormComposeUID and FormExportOptions

        /// <summary>
        /// Singleton
        /// </summary>
        /// <returns>An instance of the devices composer form.</returns>
        private FormComposeUID getFormComposeUid()
        {
            if (this.formComposeUid == null || this.formComposeUid.IsDisposed)
            {
                this.formComposeUid = new FormComposeUID();
                this.formComposeUid.OnNewUidEntered += new FormComposeUID.HandlerUidEntered(formComposeUid_OnNewUidEntered);
            }

            return this.formComposeUid;
        }

        /// <summary>
        /// Singleton
        /// </summary>
        /// <returns>An instance of the export options form.</returns>
        private FormExportOptions getFormExportOptions()
        {
            if (this.formExportOptions == null || this.formExportOptions.IsDisposed)
            {
                this.formExportOptions = new FormExportOptions(launchExplorerAfterExport, closeAfterExport);
                this.formExportOptions.OnExportOptionsChanged += new FormExportOptions.HandlerExportOptionsChange(formExportOptions_OnExportOptionsChanged);
            }

            return this.formExportOptions;
        }

        /// <summary>
        /// Save options in the registry.
        /// </summary>
        void formExportOptions_OnExportOptionsChanged(object sender, ExportOptionsEventArgs args)
        {
            if (args.launchExplorerAfterExport != this.launchExplorerAfterExport)
            {
                this.launchExplorerAfterExport = args.launchExplorerAfterExport;

                using (RegistryKey registryKeyApplication = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_EXPORT_OPTIONS, true))
                {
                    registryKeyApplication.SetValue(REGISTRY_VALUE_AUTOMATIC_EXPLORE,
                        launchExplorerAfterExport.ToString());
                }
            }

            if (args.closeAfterExport != this.closeAfterExport)
            {
                this.closeAfterExport = args.closeAfterExport;

                using (RegistryKey registryKeyApplication = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_EXPORT_OPTIONS, true))
                {
                    registryKeyApplication.SetValue(REGISTRY_VALUE_AUTOMATIC_CLOSE,
                        this.closeAfterExport.ToString());
                }
            }
        }

        /// <summary>
        /// Handles the information from the device compose form.  Just builds a couple of strings
        /// and then fires them off into the addNewUidToTable() function that updates the gui table.
        /// </summary>
        void formComposeUid_OnNewUidEntered(object source, UidEventArgs arg)
        {
            String uid = arg.UID;
            String type = arg.type;
            String family = arg.family;
            String model = arg.model;

            // Check for duplicates.
            bool duplicate = false;
            foreach (DataGridViewRow row in dataGridViewExport.Rows)
            {
                String rowUid = (String)row.Cells[ColumnUniqueId.Name].Value;
                if (rowUid == uid)
                {
                    duplicate = true;
                    break;
                }
            }


            if (!duplicate)
            {
                // Stop further UID adds if things cannot be exported.
                if (countUnexported >= MAXIMUM_DEVICES_PER_EXPORT)
                {
                    MessageBox.Show(messageLimitReached, "Devices Per Export Limit Reached",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.addNewUidToTable(uid, type, family, model);
                }    
            }
            updateEntryCount();
            updateUnexportedCount();

            if (formComposeUid != null && !formComposeUid.IsDisposed)
            {
                formComposeUid.BringToFront();
            }


        }

        #endregion

        /// <summary>
        /// Add a new unique id to the table.
        /// </summary>
        /// <param name="uid">A valid device id.</param>
        private void addNewUidToTable(String uid, String type, String family, String model)
        {
            // Check for duplicates.
            bool duplicate = false;
            foreach (DataGridViewRow row in dataGridViewExport.Rows)
            {
                String rowUid = (String)row.Cells[ColumnUniqueId.Name].Value;
                if (rowUid == uid)
                {
                    duplicate = true;
                    break;
                }
            }


            if (!duplicate)
            {             
                // Put the data in the datatable.                
                if (!this.warnedOfTooManyUnexportedDevices)
                {
                    if (countUnexported >= countAvailable)
                    {
                        warnedOfTooManyUnexportedDevices = true;
                        MessageBox.Show("This will add more devices than the number of available licenses you have.  " +
                            "You will not be able to export until you reduce the number of device entries or add another license certificate.",
                            "Not Enough Licenses", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                DataRow newRow = dataTableExport.NewRow();
                newRow[dataColumnUniqueId] = uid;                
                newRow[dataColumnExported] = false;
                newRow[dataColumnType] = type;
                newRow[dataColumnFamily] = family;
                newRow[dataColumnModel] = model;
                dataTableExport.Rows.Add(newRow);
                countUnexported++;
            }

        }

        #endregion

        private void removeSelectedUniqueIdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keep record of how many devices were not removed from the screen.
            int countSkip = 0;
            // Delete selected rows.  Only remove rows from the list if those devices have not
            // been exported to yet.
            foreach (DataGridViewRow row in dataGridViewExport.SelectedRows)
            {
                // Is this row not exported?
                object rowExportedAttribute = row.Cells[columnExportedDataGridViewCheckBoxColumn.Name].Value;
                // If this is a new row, rowExportedAttribute is null.
                if (rowExportedAttribute != null)
                {
                    bool exported = (bool)row.Cells[columnExportedDataGridViewCheckBoxColumn.Name].Value;
                    if (exported)
                    {
                        countSkip++;
                    }
                    else
                    {
                        // Mono's grid leaves a removed row in the bound table, so remove it from the table.
                        dataTableExport.Rows.Remove(((DataRowView)row.DataBoundItem).Row);
                    }
                }
            }

            updateEntryCount();
            updateUnexportedCount();

            // Bring the user's attention to the fact that not all devices they selected to remove were removed.
            if (countSkip > 0)
            {
                MessageBox.Show(this, "Some of the licenses you selected have already been exported and cannot be removed from this list.",
                    "Cannot Remove Exported Licenses", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Feedback - Util
        private void feedbackReady()
        {
            this.updateInProgress = false;

            this.setCursorToDefault();

            updateEntryCount();
            dataGridViewExport.Enabled = true;
            statusStripExport.Enabled = true;
            menuStripExport.Enabled = true;           
            stopProgressBar();
        }

        private void feedbackWorking(String text)
        {
            this.updateInProgress = true;

            this.setCursorToWait();

            dataGridViewExport.Enabled = false;
            statusStripExport.Enabled = false;
            menuStripExport.Enabled = false;
            labelExport.Text = text;
            startProgressBar();
        }

        private void setCursorToDefault()
        {
            this.Cursor = this.defaultCursor;
        }

        private void setCursorToWait()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        private void stopProgressBar()
        {
            progressBarExport.Visible = false;
            timerProgress.Stop();
        }

        private void startProgressBar()
        {
            progressBarExport.Value = 0;
            progressBarExport.Visible = true;
            timerProgress.Start();
        }
        #endregion

        #region Testing only functions
        private void tempAddFakeEntries()
        {
            // Create the sample rows
            DataRow newRow = dataTableExport.NewRow();
            newRow[dataColumnUniqueId] = "ABCd88888888888";
            newRow[dataColumnExported] = "false";
            dataTableExport.Rows.Add(newRow);

            newRow = dataTableExport.NewRow();
            newRow[dataColumnUniqueId] = "ABCd77777777777";
            newRow[dataColumnExported] = "true";
            dataTableExport.Rows.Add(newRow);


            // Print the XML to make sure it is correct.
            StringBuilder sb = new StringBuilder();
            XmlTextWriter xw = new XmlTextWriter(new StringWriter(sb));
            xw.Formatting = Formatting.Indented;
            xw.Indentation = 4;
                                    
            this.dataTableExport.WriteXml(xw);
            xw.Close();

            String xml = sb.ToString();
            Console.WriteLine(xml);
        }
        #endregion

        #region Operations

        /// <summary>
        /// Advances the progress bar, starting over when it is full.
        /// </summary>
        private void timerProgress_Tick(System.Object sender, System.EventArgs e)
        {
            if (progressBarExport.Value == progressBarExport.Maximum)
                progressBarExport.Value = 0;
            else
                progressBarExport.Value += 1;
        }

        /// <summary>
        /// Allows the user to choose a version and expiration.  Closes the tool
        /// if no selection is made.
        /// </summary>
        private void FormExportLicense_delegateThatLaunchesVersionSelector(String xmlArg)
        {
            // Close the feedback mechanisms of all sorts.
            stopProgressBar();
            labelExport.Text = "Please select a version/expiration.";

            FormChooseLicenseVersion formChooseVersion = new FormChooseLicenseVersion(xmlArg);
            formChooseVersion.OnVersionExpirationSelected += new FormChooseLicenseVersion.HandlerVersionChosen(formChooseLicenseVersion_OnVersionExpirationSelected);
            DialogResult result = formChooseVersion.ShowDialog(this);

            // User cancel.
            if (result != DialogResult.OK)
            {
                MessageBox.Show(this, "No version/expiration was selected, so the tool is unable to proceed.  The tool will now close.",
                    "No Version/Expiration Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Dispose();
                // No more action!
                return;
            }
        }

        private void formChooseLicenseVersion_OnVersionExpirationSelected(object sender, VersionExpirationEventArgs args)
        {
            featureVersion = args.version;
            featureExpiration = args.expiration;
            this.Text = this.Text + " " + featureVersion + "/" + featureExpiration;

            // Begin updates immediately.
            this.BeginInvoke(this.delegateThatUpdatesProgressBeforeTableDataRequest);

            // At this point in the logic, this ui now has the server's first attention.
            this.threadThatRequestsTableData.BeginInvoke(this.featureVersion, this.featureExpiration,
                        new AsyncCallback(callbackTableData), this.threadThatRequestsTableData);
        }

        /// <summary>
        /// Handles the results of the table data request.
        /// </summary>
        private void callbackTableData(IAsyncResult iar)
        {
            // Method ends here.
            if (iar.IsCompleted)
            {
                HandlerTableDataRequest del = (HandlerTableDataRequest)iar.AsyncState;
                String response = del.EndInvoke(iar);

                XmlDocument xdResponse = new XmlDocument();
                try
                {
                    // Parse the response for the data set needed.
                    xdResponse.LoadXml(response);
                    XmlNode export = xdResponse.SelectSingleNode("//ExportLicenses");
                    XmlAttribute availableAttribute = export.Attributes["Available"];
                    if (availableAttribute != null)
                    {
                        this.countAvailable = Convert.ToInt32(availableAttribute.Value);
                    }
                    XmlNode node = xdResponse.SelectSingleNode("//DataSetExport");
                    String xmlDataSet = node.OuterXml;
                    this.BeginInvoke(this.delegateThatUpdatesTable, new object[] { xmlDataSet });
                }
                catch (Exception )
                {
                    String message = "The response from the license server cannot be parsed.\r\n" +
                    "Response: " + response;

                    // Inform the user of the situation.
                    this.BeginInvoke(this.delegateThatDisplaysMessageBox,
                                     new object[] { message, "Error", MessageBoxIcon.Error });
                    this.BeginInvoke(new HandlerMiscUpdates(this.feedbackReady));
                }
            }
        }
        #endregion

        #region Mouse stuff.
        private void FormExportLicense_MouseEnter(object sender, EventArgs e)
        {
            // Don't allow this to interfere with the manual cursor drawing.
             if (!this.updateInProgress)
             {
                 this.setCursorToDefault();
             }

            // Draw the wait cursor if the software is busy, which is something the 
            // first if statement negates if an update is in progress but the mouse cursor was off the form.
            if (updateInProgress)
            {
                setCursorToWait();
            }
        }
        #endregion

        /// <summary>
        /// Opens the export options form.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            getFormExportOptions().Show();
            getFormExportOptions().BringToFront();
            getFormExportOptions().Activate();
        }
        private void updateAvailableCount()
        {
            this.labelAvailableForExport.Text = "Unused Licenses: " + countAvailable;
        }

        private void updateUnexportedCount()
        {
            countUnexported = 0;
            foreach (DataRow row in this.dataTableExport.Rows)
            {
                bool cellValue = (bool)row[dataColumnExported];
                if (!cellValue)
                {
                    countUnexported++;
                }
            }
            this.labelUnexportedCount.Text = "Devices Added for Export: " + countUnexported;
            if (countUnexported > countAvailable)
            {
                this.labelUnexportedCount.ForeColor = Color.Red;
            }
            else
            {
                this.labelUnexportedCount.ForeColor = SystemColors.ControlText;
            }
        }

        private void licenseHelpToolStripMenuItem_Click(object sender, EventArgs args)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Intermec\SmartSystem\Server"))
                {
                    string rootPath = (string)key.GetValue("RootPath");
                    string helpFile = rootPath + "home.chm";
                    string topic = "License Management.htm";
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, topic);
                }
            }
            // This exception shouldn't happen, but if it does, then the user is being prompted with a help file by an installed shortcut, 
            // presumably.
            catch (Exception) { }
        }
    }
}
