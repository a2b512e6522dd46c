namespace LicenseManagementConsoleGUI {
    partial class FormLicensesSummary {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicensesSummary));
            this.panelMain = new System.Windows.Forms.Panel();
            this.dataGridViewSummary = new System.Windows.Forms.DataGridView();
            this.columnProductNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnExpirationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMaintenanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTotalQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAvailableQuantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHide = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnExported = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStripSummary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeSelectedLicensesToolStripContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSetLicenseSummary = new System.Data.DataSet();
            this.dataTableLicenseSummary = new System.Data.DataTable();
            this.dataColumnProductName = new System.Data.DataColumn();
            this.dataColumnExpiration = new System.Data.DataColumn();
            this.dataColumnTotalQuantity = new System.Data.DataColumn();
            this.dataColumnAvailableQuantity = new System.Data.DataColumn();
            this.dataColumnMaintenance = new System.Data.DataColumn();
            this.dataColumnVersion = new System.Data.DataColumn();
            this.dataColumnHide = new System.Data.DataColumn();
            this.dataColumnExported = new System.Data.DataColumn();
            this.statusStripSummary = new System.Windows.Forms.StatusStrip();
            this.labelSummary = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBarSummary = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStripSummary = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadActivationCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSelectedLicensesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.warnOnMissingLicenseConfigletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.warnOnDisplacedDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenseHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).BeginInit();
            this.contextMenuStripSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLicenseSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLicenseSummary)).BeginInit();
            this.statusStripSummary.SuspendLayout();
            this.menuStripSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dataGridViewSummary);
            this.panelMain.Controls.Add(this.statusStripSummary);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(652, 242);
            this.panelMain.TabIndex = 0;
            // 
            // dataGridViewSummary
            // 
            this.dataGridViewSummary.AllowUserToAddRows = false;
            this.dataGridViewSummary.AllowUserToDeleteRows = false;
            this.dataGridViewSummary.AllowUserToOrderColumns = true;
            this.dataGridViewSummary.AllowUserToResizeRows = false;
            this.dataGridViewSummary.AutoGenerateColumns = false;
            this.dataGridViewSummary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSummary.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSummary.ColumnHeadersHeight = 46;
            this.dataGridViewSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnProductNameDataGridViewTextBoxColumn,
            this.columnExpirationDataGridViewTextBoxColumn,
            this.ColumnVersion,
            this.columnMaintenanceDataGridViewTextBoxColumn,
            this.ColumnTotalQuantity,
            this.columnAvailableQuantityDataGridViewTextBoxColumn,
            this.ColumnHide,
            this.ColumnExported});
            this.dataGridViewSummary.ContextMenuStrip = this.contextMenuStripSummary;
            this.dataGridViewSummary.DataMember = "TableLicenseSummary";
            this.dataGridViewSummary.DataSource = this.dataSetLicenseSummary;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSummary.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSummary.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSummary.Name = "dataGridViewSummary";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSummary.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSummary.RowHeadersVisible = false;
            this.dataGridViewSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSummary.Size = new System.Drawing.Size(652, 220);
            this.dataGridViewSummary.TabIndex = 0;
            this.dataGridViewSummary.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSummary_CurrentCellDirtyStateChanged);
            this.dataGridViewSummary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSummary_CellValueChanged);
            // 
            // columnProductNameDataGridViewTextBoxColumn
            // 
            this.columnProductNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnProductNameDataGridViewTextBoxColumn.DataPropertyName = "ColumnProductName";
            this.columnProductNameDataGridViewTextBoxColumn.FillWeight = 200F;
            this.columnProductNameDataGridViewTextBoxColumn.HeaderText = "Product Name";
            this.columnProductNameDataGridViewTextBoxColumn.MinimumWidth = 200;
            this.columnProductNameDataGridViewTextBoxColumn.Name = "columnProductNameDataGridViewTextBoxColumn";
            this.columnProductNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnProductNameDataGridViewTextBoxColumn.Width = 200;
            // 
            // columnExpirationDataGridViewTextBoxColumn
            // 
            this.columnExpirationDataGridViewTextBoxColumn.DataPropertyName = "ColumnExpiration";
            this.columnExpirationDataGridViewTextBoxColumn.FillWeight = 110F;
            this.columnExpirationDataGridViewTextBoxColumn.HeaderText = "License Expiration";
            this.columnExpirationDataGridViewTextBoxColumn.MinimumWidth = 110;
            this.columnExpirationDataGridViewTextBoxColumn.Name = "columnExpirationDataGridViewTextBoxColumn";
            this.columnExpirationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ColumnVersion
            // 
            this.ColumnVersion.DataPropertyName = "ColumnVersion";
            this.ColumnVersion.FillWeight = 120F;
            this.ColumnVersion.HeaderText = "Maintenance Expiration";
            this.ColumnVersion.MinimumWidth = 120;
            this.ColumnVersion.Name = "ColumnVersion";
            this.ColumnVersion.ReadOnly = true;
            // 
            // columnMaintenanceDataGridViewTextBoxColumn
            // 
            this.columnMaintenanceDataGridViewTextBoxColumn.DataPropertyName = "ColumnMaintenance";
            this.columnMaintenanceDataGridViewTextBoxColumn.FillWeight = 125F;
            this.columnMaintenanceDataGridViewTextBoxColumn.HeaderText = "Maintenance Status";
            this.columnMaintenanceDataGridViewTextBoxColumn.MinimumWidth = 125;
            this.columnMaintenanceDataGridViewTextBoxColumn.Name = "columnMaintenanceDataGridViewTextBoxColumn";
            this.columnMaintenanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ColumnTotalQuantity
            // 
            this.ColumnTotalQuantity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnTotalQuantity.DataPropertyName = "ColumnTotalQuantity";
            this.ColumnTotalQuantity.FillWeight = 1F;
            this.ColumnTotalQuantity.HeaderText = "Total Licenses";
            this.ColumnTotalQuantity.MinimumWidth = 60;
            this.ColumnTotalQuantity.Name = "ColumnTotalQuantity";
            this.ColumnTotalQuantity.ReadOnly = true;
            this.ColumnTotalQuantity.Width = 80;
            // 
            // columnAvailableQuantityDataGridViewTextBoxColumn
            // 
            this.columnAvailableQuantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnAvailableQuantityDataGridViewTextBoxColumn.DataPropertyName = "ColumnAvailableQuantity";
            this.columnAvailableQuantityDataGridViewTextBoxColumn.FillWeight = 1F;
            this.columnAvailableQuantityDataGridViewTextBoxColumn.HeaderText = "Available Licenses";
            this.columnAvailableQuantityDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.columnAvailableQuantityDataGridViewTextBoxColumn.Name = "columnAvailableQuantityDataGridViewTextBoxColumn";
            this.columnAvailableQuantityDataGridViewTextBoxColumn.ReadOnly = true;
            this.columnAvailableQuantityDataGridViewTextBoxColumn.Width = 80;
            // 
            // ColumnHide
            // 
            this.ColumnHide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnHide.DataPropertyName = "ColumnHide";
            this.ColumnHide.FillWeight = 1F;
            this.ColumnHide.HeaderText = "Hidden";
            this.ColumnHide.MinimumWidth = 60;
            this.ColumnHide.Name = "ColumnHide";
            this.ColumnHide.Width = 60;
            // 
            // ColumnExported
            // 
            this.ColumnExported.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnExported.DataPropertyName = "ColumnExported";
            this.ColumnExported.FalseValue = "false";
            this.ColumnExported.FillWeight = 1F;
            this.ColumnExported.HeaderText = "Exported?";
            this.ColumnExported.IndeterminateValue = "false";
            this.ColumnExported.MinimumWidth = 75;
            this.ColumnExported.Name = "ColumnExported";
            this.ColumnExported.ReadOnly = true;
            this.ColumnExported.TrueValue = "true";
            this.ColumnExported.Width = 75;
            // 
            // contextMenuStripSummary
            // 
            this.contextMenuStripSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSelectedLicensesToolStripContextMenuItem});
            this.contextMenuStripSummary.Name = "contextMenuStrip1";
            this.contextMenuStripSummary.Size = new System.Drawing.Size(220, 26);
            // 
            // removeSelectedLicensesToolStripContextMenuItem
            // 
            this.removeSelectedLicensesToolStripContextMenuItem.Name = "removeSelectedLicensesToolStripContextMenuItem";
            this.removeSelectedLicensesToolStripContextMenuItem.Size = new System.Drawing.Size(219, 22);
            this.removeSelectedLicensesToolStripContextMenuItem.Text = "Remove Selected License(s)";
            this.removeSelectedLicensesToolStripContextMenuItem.Click += new System.EventHandler(this.removeSelectedLicensesToolStripMenuItem_Click);
            // 
            // dataSetLicenseSummary
            // 
            this.dataSetLicenseSummary.DataSetName = "DataSetLicenseSummary";
            this.dataSetLicenseSummary.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableLicenseSummary});
            // 
            // dataTableLicenseSummary
            // 
            this.dataTableLicenseSummary.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnProductName,
            this.dataColumnExpiration,
            this.dataColumnTotalQuantity,
            this.dataColumnAvailableQuantity,
            this.dataColumnMaintenance,
            this.dataColumnVersion,
            this.dataColumnHide,
            this.dataColumnExported});
            this.dataTableLicenseSummary.TableName = "TableLicenseSummary";
            // 
            // dataColumnProductName
            // 
            this.dataColumnProductName.Caption = "Product Name";
            this.dataColumnProductName.ColumnName = "ColumnProductName";
            // 
            // dataColumnExpiration
            // 
            this.dataColumnExpiration.Caption = "License Expiration";
            this.dataColumnExpiration.ColumnName = "ColumnExpiration";
            // 
            // dataColumnTotalQuantity
            // 
            this.dataColumnTotalQuantity.Caption = "Total Licenses";
            this.dataColumnTotalQuantity.ColumnName = "ColumnTotalQuantity";
            // 
            // dataColumnAvailableQuantity
            // 
            this.dataColumnAvailableQuantity.Caption = "Available Licenses";
            this.dataColumnAvailableQuantity.ColumnName = "ColumnAvailableQuantity";
            // 
            // dataColumnMaintenance
            // 
            this.dataColumnMaintenance.Caption = "Maintenance Status";
            this.dataColumnMaintenance.ColumnName = "ColumnMaintenance";
            // 
            // dataColumnVersion
            // 
            this.dataColumnVersion.Caption = "Maintenance Expiration";
            this.dataColumnVersion.ColumnName = "ColumnVersion";
            // 
            // dataColumnHide
            // 
            this.dataColumnHide.AllowDBNull = false;
            this.dataColumnHide.ColumnName = "ColumnHide";
            this.dataColumnHide.DataType = typeof(bool);
            this.dataColumnHide.DefaultValue = false;
            // 
            // dataColumnExported
            // 
            this.dataColumnExported.AllowDBNull = false;
            this.dataColumnExported.ColumnName = "ColumnExported";
            this.dataColumnExported.DataType = typeof(bool);
            this.dataColumnExported.DefaultValue = false;
            // 
            // statusStripSummary
            // 
            this.statusStripSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelSummary,
            this.progressBarSummary});
            this.statusStripSummary.Location = new System.Drawing.Point(0, 220);
            this.statusStripSummary.Name = "statusStripSummary";
            this.statusStripSummary.Size = new System.Drawing.Size(652, 22);
            this.statusStripSummary.TabIndex = 1;
            this.statusStripSummary.Text = "statusStrip1";
            // 
            // labelSummary
            // 
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Size = new System.Drawing.Size(49, 17);
            this.labelSummary.Text = "0 entries";
            // 
            // progressBarSummary
            // 
            this.progressBarSummary.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressBarSummary.Name = "progressBarSummary";
            this.progressBarSummary.Size = new System.Drawing.Size(100, 16);
            this.progressBarSummary.ToolTipText = "Communicating with the license server...";
            this.progressBarSummary.Visible = false;
            // 
            // menuStripSummary
            // 
            this.menuStripSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripSummary.Location = new System.Drawing.Point(0, 0);
            this.menuStripSummary.Name = "menuStripSummary";
            this.menuStripSummary.Size = new System.Drawing.Size(652, 24);
            this.menuStripSummary.TabIndex = 1;
            this.menuStripSummary.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadActivationCertificateToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadActivationCertificateToolStripMenuItem
            // 
            this.loadActivationCertificateToolStripMenuItem.Name = "loadActivationCertificateToolStripMenuItem";
            this.loadActivationCertificateToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.loadActivationCertificateToolStripMenuItem.Text = "Load Activation Certificates";
            this.loadActivationCertificateToolStripMenuItem.Click += new System.EventHandler(this.loadActivationCertificateToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSelectedLicensesToolStripMenuItem,
            this.warnOnMissingLicenseConfigletToolStripMenuItem,
            this.warnOnDisplacedDeviceToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // removeSelectedLicensesToolStripMenuItem
            // 
            this.removeSelectedLicensesToolStripMenuItem.Name = "removeSelectedLicensesToolStripMenuItem";
            this.removeSelectedLicensesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.removeSelectedLicensesToolStripMenuItem.Text = "Remove Selected License(s)";
            this.removeSelectedLicensesToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedLicensesToolStripMenuItem_Click);
            // 
            // warnOnMissingLicenseConfigletToolStripMenuItem
            // 
            this.warnOnMissingLicenseConfigletToolStripMenuItem.CheckOnClick = true;
            this.warnOnMissingLicenseConfigletToolStripMenuItem.Name = "warnOnMissingLicenseConfigletToolStripMenuItem";
            this.warnOnMissingLicenseConfigletToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.warnOnMissingLicenseConfigletToolStripMenuItem.Text = "Warn on Missing License Configlet";
            this.warnOnMissingLicenseConfigletToolStripMenuItem.Click += new System.EventHandler(this.warnOnMissingLicenseConfigletToolStripMenuItem_Click);
            // 
            // warnOnDisplacedDeviceToolStripMenuItem
            // 
            this.warnOnDisplacedDeviceToolStripMenuItem.CheckOnClick = true;
            this.warnOnDisplacedDeviceToolStripMenuItem.Name = "warnOnDisplacedDeviceToolStripMenuItem";
            this.warnOnDisplacedDeviceToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.warnOnDisplacedDeviceToolStripMenuItem.Text = "Warn on Displaced Device";
            this.warnOnDisplacedDeviceToolStripMenuItem.Click += new System.EventHandler(this.warnOnDisplacedDeviceToolStripMenuItem_Click);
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
            this.licenseHelpToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.licenseHelpToolStripMenuItem.Text = "Help";
            this.licenseHelpToolStripMenuItem.Click += new System.EventHandler(this.licenseHelpToolStripMenuItem_Click);
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 70;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // FormLicensesSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(652, 266);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.menuStripSummary);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripSummary;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormLicensesSummary";
            this.Text = "Licenses Summary";
            this.MouseEnter += new System.EventHandler(this.FormLicensesSummary_MouseEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLicensesSummary_FormClosing);
            this.Load += new System.EventHandler(this.FormLicensesSummary_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSummary)).EndInit();
            this.contextMenuStripSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLicenseSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLicenseSummary)).EndInit();
            this.statusStripSummary.ResumeLayout(false);
            this.statusStripSummary.PerformLayout();
            this.menuStripSummary.ResumeLayout(false);
            this.menuStripSummary.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.DataGridView dataGridViewSummary;
        private System.Data.DataSet dataSetLicenseSummary;
        private System.Data.DataTable dataTableLicenseSummary;
        private System.Data.DataColumn dataColumnProductName;
        private System.Data.DataColumn dataColumnExpiration;
        private System.Data.DataColumn dataColumnTotalQuantity;
        private System.Data.DataColumn dataColumnAvailableQuantity;
        private System.Data.DataColumn dataColumnMaintenance;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSummary;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedLicensesToolStripContextMenuItem;
        private System.Windows.Forms.MenuStrip menuStripSummary;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadActivationCertificateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedLicensesToolStripMenuItem;
        private System.Data.DataColumn dataColumnVersion;
        private System.Data.DataColumn dataColumnHide;
        private System.Data.DataColumn dataColumnExported;
        private System.Windows.Forms.StatusStrip statusStripSummary;
        private System.Windows.Forms.ToolStripStatusLabel labelSummary;
        private System.Windows.Forms.ToolStripProgressBar progressBarSummary;
        private System.Windows.Forms.Timer timerProgress;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProductNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnExpirationDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMaintenanceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTotalQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAvailableQuantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnHide;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnExported;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem warnOnMissingLicenseConfigletToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem warnOnDisplacedDeviceToolStripMenuItem;
    }
}
