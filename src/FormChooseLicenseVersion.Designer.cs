namespace LicenseManagementConsoleGUI
{
    partial class FormChooseLicenseVersion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxVersions = new System.Windows.Forms.ComboBox();
            this.dataSetVersions = new System.Data.DataSet();
            this.dataTableVersions = new System.Data.DataTable();
            this.dataColumnVersion = new System.Data.DataColumn();
            this.dataColumnExpiration = new System.Data.DataColumn();
            this.dataColumnDisplay = new System.Data.DataColumn();
            this.buttonOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableVersions)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxVersions
            // 
            this.comboBoxVersions.DataSource = this.dataTableVersions;
            this.comboBoxVersions.DisplayMember = "ColumnDisplay";
            this.comboBoxVersions.FormattingEnabled = true;
            this.comboBoxVersions.Location = new System.Drawing.Point(8, 32);
            this.comboBoxVersions.Name = "comboBoxVersions";
            this.comboBoxVersions.Size = new System.Drawing.Size(416, 21);
            this.comboBoxVersions.TabIndex = 0;
            // 
            // dataSetVersions
            // 
            this.dataSetVersions.DataSetName = "DataSetVersions";
            this.dataSetVersions.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableVersions});
            // 
            // dataTableVersions
            // 
            this.dataTableVersions.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnVersion,
            this.dataColumnExpiration,
            this.dataColumnDisplay});
            this.dataTableVersions.TableName = "TableVersions";
            // 
            // dataColumnVersion
            // 
            this.dataColumnVersion.ColumnName = "ColumnVersion";
            // 
            // dataColumnExpiration
            // 
            this.dataColumnExpiration.ColumnName = "ColumnExpiration";
            // 
            // dataColumnDisplay
            // 
            this.dataColumnDisplay.ColumnName = "ColumnDisplay";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(352, 64);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(421, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select the Maintenance Expiration/License Expiration you wish to export for this f" +
                "eature.";
            // 
            // FormChooseLicenseVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 93);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.comboBoxVersions);
            this.Name = "FormChooseLicenseVersion";
            this.Text = "Please Choose a Maintence Expiration/License Expiration";
            this.Load += new System.EventHandler(this.FormChooseLicenseVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableVersions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxVersions;
        private System.Data.DataSet dataSetVersions;
        private System.Data.DataTable dataTableVersions;
        private System.Data.DataColumn dataColumnVersion;
        private System.Data.DataColumn dataColumnExpiration;
        private System.Data.DataColumn dataColumnDisplay;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label label1;
    }
}
