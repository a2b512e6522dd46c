namespace LicenseManagementConsoleGUI
{
    partial class FormExportOptions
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
            this.checkBoxLaunchExplorer = new System.Windows.Forms.CheckBox();
            this.checkBoxCloseAfterExport = new System.Windows.Forms.CheckBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxLaunchExplorer
            // 
            this.checkBoxLaunchExplorer.AutoSize = true;
            this.checkBoxLaunchExplorer.Location = new System.Drawing.Point(12, 12);
            this.checkBoxLaunchExplorer.Name = "checkBoxLaunchExplorer";
            this.checkBoxLaunchExplorer.Size = new System.Drawing.Size(247, 17);
            this.checkBoxLaunchExplorer.TabIndex = 0;
            this.checkBoxLaunchExplorer.Text = "Open the export file\'s folder after the export";
            this.checkBoxLaunchExplorer.UseVisualStyleBackColor = true;
            // 
            // checkBoxCloseAfterExport
            // 
            this.checkBoxCloseAfterExport.AutoSize = true;
            this.checkBoxCloseAfterExport.Location = new System.Drawing.Point(12, 35);
            this.checkBoxCloseAfterExport.Name = "checkBoxCloseAfterExport";
            this.checkBoxCloseAfterExport.Size = new System.Drawing.Size(196, 17);
            this.checkBoxCloseAfterExport.TabIndex = 1;
            this.checkBoxCloseAfterExport.Text = "Close this tool after the export";
            this.checkBoxCloseAfterExport.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(116, 64);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 64);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormExportOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 95);
            this.Controls.Add(this.checkBoxLaunchExplorer);
            this.Controls.Add(this.checkBoxCloseAfterExport);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportOptions";
            this.Text = "Export Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxLaunchExplorer;
        private System.Windows.Forms.CheckBox checkBoxCloseAfterExport;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
