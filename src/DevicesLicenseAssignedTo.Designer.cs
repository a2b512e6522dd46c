namespace LicenseManagementConsoleGUI
{
    public partial class FormDevicesLicenseAssignedTo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip statusStripDevices;
        private System.Windows.Forms.MenuStrip menuStripDevices;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DataGridView dataGridViewDevices;
        private System.Data.DataSet dataSetDevicesAssigned;
        private System.Data.DataTable dataTableDevicesAssigned;
        private System.Data.DataColumn dataColumnUniqueId;
        private System.Data.DataColumn dataColumnExported;
        private System.Data.DataColumn dataColumnVersion;
        private System.Windows.Forms.ToolStripStatusLabel labelSummary;
        private System.Windows.Forms.ToolStripProgressBar progressBarSummary;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDevices;
        private System.Windows.Forms.ToolStripMenuItem removeLicenseFromSelectedDevicesToolStripMenuItem;
        private System.Data.DataColumn dataColumnExpiration;
        private System.Data.DataColumn dataColumnCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUniqueIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnExpiration;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnVersionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnExportedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCount;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseHelpToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDevicesLicenseAssignedTo));
            this.statusStripDevices = new System.Windows.Forms.StatusStrip();
            this.labelSummary = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarSummary = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStripDevices = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMain = new System.Windows.Forms.Panel();
            this.dataGridViewDevices = new System.Windows.Forms.DataGridView();
            this.columnUniqueIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnVersionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnExportedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDevices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeLicenseFromSelectedDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSetDevicesAssigned = new System.Data.DataSet();
            this.dataTableDevicesAssigned = new System.Data.DataTable();
            this.dataColumnUniqueId = new System.Data.DataColumn();
            this.dataColumnExported = new System.Data.DataColumn();
            this.dataColumnVersion = new System.Data.DataColumn();
            this.dataColumnExpiration = new System.Data.DataColumn();
            this.dataColumnCount = new System.Data.DataColumn();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripDevices.SuspendLayout();
            this.menuStripDevices.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).BeginInit();
            this.contextMenuStripDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDevicesAssigned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDevicesAssigned)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStripDevices
            // 
            this.statusStripDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelSummary,
            this.progressBarSummary});
            this.statusStripDevices.Location = new System.Drawing.Point(0, 244);
            this.statusStripDevices.Name = "statusStripDevices";
            this.statusStripDevices.Size = new System.Drawing.Size(532, 22);
            this.statusStripDevices.TabIndex = 0;
            this.statusStripDevices.Text = "statusStrip1";
            // 
            // labelSummary
            // 
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new System.Drawing.Size(53, 17);
            this.labelSummary.Text = "0 entries.";
            // 
            // progressBarSummary
            // 
            this.progressBarSummary.Name = "progressBarSummary";
            this.progressBarSummary.Size = new System.Drawing.Size(100, 16);
            this.progressBarSummary.Visible = false;
            // 
            // menuStripDevices
            // 
            this.menuStripDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripDevices.Location = new System.Drawing.Point(0, 0);
            this.menuStripDevices.Name = "menuStripDevices";
            this.menuStripDevices.Size = new System.Drawing.Size(532, 24);
            this.menuStripDevices.TabIndex = 1;
            this.menuStripDevices.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.removeToolStripMenuItem.Text = "Remove License From Selected Device(s)";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dataGridViewDevices);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(532, 220);
            this.panelMain.TabIndex = 2;
            // 
            // dataGridViewDevices
            // 
            this.dataGridViewDevices.AllowUserToAddRows = false;
            this.dataGridViewDevices.AllowUserToDeleteRows = false;
            this.dataGridViewDevices.AllowUserToOrderColumns = true;
            this.dataGridViewDevices.AllowUserToResizeRows = false;
            this.dataGridViewDevices.AutoGenerateColumns = false;
            this.dataGridViewDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnUniqueIdDataGridViewTextBoxColumn,
            this.ColumnExpiration,
            this.columnVersionDataGridViewTextBoxColumn,
            this.columnExportedDataGridViewCheckBoxColumn,
            this.ColumnCount});
            this.dataGridViewDevices.ContextMenuStrip = this.contextMenuStripDevices;
            this.dataGridViewDevices.DataMember = "TableDevicesAssigned";
            this.dataGridViewDevices.DataSource = this.dataSetDevicesAssigned;
            this.dataGridViewDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDevices.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDevices.Name = "dataGridViewDevices";
            this.dataGridViewDevices.ReadOnly = true;
            this.dataGridViewDevices.RowHeadersVisible = false;
            this.dataGridViewDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDevices.Size = new System.Drawing.Size(532, 220);
            this.dataGridViewDevices.TabIndex = 0;
            // 
            // columnUniqueIdDataGridViewTextBoxColumn
            // 
            this.columnUniqueIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnUniqueIdDataGridViewTextBoxColumn.DataPropertyName = "ColumnUniqueId";
            this.columnUniqueIdDataGridViewTextBoxColumn.HeaderText = "Device ID";
            this.columnUniqueIdDataGridViewTextBoxColumn.MinimumWidth = 120;
            this.columnUniqueIdDataGridViewTextBoxColumn.Name = "columnUniqueIdDataGridViewTextBoxColumn";
            this.columnUniqueIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ColumnExpiration
            // 
            this.ColumnExpiration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnExpiration.DataPropertyName = "ColumnExpiration";
            this.ColumnExpiration.HeaderText = "License Expiration";
            this.ColumnExpiration.MinimumWidth = 115;
            this.ColumnExpiration.Name = "ColumnExpiration";
            this.ColumnExpiration.ReadOnly = true;
            // 
            // columnVersionDataGridViewTextBoxColumn
            // 
            this.columnVersionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnVersionDataGridViewTextBoxColumn.DataPropertyName = "ColumnVersion";
            this.columnVersionDataGridViewTextBoxColumn.HeaderText = "Maintenance Expiration";
            this.columnVersionDataGridViewTextBoxColumn.MinimumWidth = 115;
            this.columnVersionDataGridViewTextBoxColumn.Name = "columnVersionDataGridViewTextBoxColumn";
            this.columnVersionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // columnExportedDataGridViewCheckBoxColumn
            // 
            this.columnExportedDataGridViewCheckBoxColumn.DataPropertyName = "ColumnExported";
            this.columnExportedDataGridViewCheckBoxColumn.HeaderText = "Exported?";
            this.columnExportedDataGridViewCheckBoxColumn.MinimumWidth = 80;
            this.columnExportedDataGridViewCheckBoxColumn.Name = "columnExportedDataGridViewCheckBoxColumn";
            this.columnExportedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.columnExportedDataGridViewCheckBoxColumn.Width = 80;
            // 
            // ColumnCount
            // 
            this.ColumnCount.DataPropertyName = "ColumnCount";
            this.ColumnCount.HeaderText = "Count";
            this.ColumnCount.MinimumWidth = 80;
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.ReadOnly = true;
            this.ColumnCount.Width = 80;
            // 
            // contextMenuStripDevices
            // 
            this.contextMenuStripDevices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeLicenseFromSelectedDevicesToolStripMenuItem});
            this.contextMenuStripDevices.Name = "contextMenuStripDevices";
            this.contextMenuStripDevices.Size = new System.Drawing.Size(282, 26);
            // 
            // removeLicenseFromSelectedDevicesToolStripMenuItem
            // 
            this.removeLicenseFromSelectedDevicesToolStripMenuItem.Name = "removeLicenseFromSelectedDevicesToolStripMenuItem";
            this.removeLicenseFromSelectedDevicesToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.removeLicenseFromSelectedDevicesToolStripMenuItem.Text = "Remove License From Selected Device(s)";
            this.removeLicenseFromSelectedDevicesToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // dataSetDevicesAssigned
            // 
            this.dataSetDevicesAssigned.DataSetName = "DataSetDevicesAssigned";
            this.dataSetDevicesAssigned.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableDevicesAssigned});
            // 
            // dataTableDevicesAssigned
            // 
            this.dataTableDevicesAssigned.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnUniqueId,
            this.dataColumnExported,
            this.dataColumnVersion,
            this.dataColumnExpiration,
            this.dataColumnCount});
            this.dataTableDevicesAssigned.TableName = "TableDevicesAssigned";
            // 
            // dataColumnUniqueId
            // 
            this.dataColumnUniqueId.Caption = "Device ID";
            this.dataColumnUniqueId.ColumnName = "ColumnUniqueId";
            // 
            // dataColumnExported
            // 
            this.dataColumnExported.AllowDBNull = false;
            this.dataColumnExported.Caption = "Exported?";
            this.dataColumnExported.ColumnName = "ColumnExported";
            this.dataColumnExported.DataType = typeof(bool);
            this.dataColumnExported.DefaultValue = false;
            // 
            // dataColumnVersion
            // 
            this.dataColumnVersion.Caption = "Version";
            this.dataColumnVersion.ColumnName = "ColumnVersion";
            // 
            // dataColumnExpiration
            // 
            this.dataColumnExpiration.ColumnName = "ColumnExpiration";
            // 
            // dataColumnCount
            // 
            this.dataColumnCount.ColumnName = "ColumnCount";
            this.dataColumnCount.DataType = typeof(int);
            this.dataColumnCount.DefaultValue = 0;
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 70;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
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
            // FormDevicesLicenseAssignedTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 266);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStripDevices);
            this.Controls.Add(this.menuStripDevices);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripDevices;
            this.MinimumSize = new System.Drawing.Size(540, 300);
            this.Name = "FormDevicesLicenseAssignedTo";
            this.Text = "Devices this License Has Been Assigned To";
            this.MouseEnter += new System.EventHandler(this.FormDevicesLicenseAssignedTo_MouseEnter);
            this.Load += new System.EventHandler(this.FormDevicesLicenseAssignedTo_Load);
            this.statusStripDevices.ResumeLayout(false);
            this.statusStripDevices.PerformLayout();
            this.menuStripDevices.ResumeLayout(false);
            this.menuStripDevices.PerformLayout();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevices)).EndInit();
            this.contextMenuStripDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetDevicesAssigned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDevicesAssigned)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
