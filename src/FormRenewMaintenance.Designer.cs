namespace LicenseManagementConsoleGUI
{
    partial class FormRenewMaintenance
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
            this.groupBoxSerialNumber = new System.Windows.Forms.GroupBox();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.groupBoxAnswer = new System.Windows.Forms.GroupBox();
            this.richTextBoxAnswer = new System.Windows.Forms.RichTextBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonRenew = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxSerialNumber.SuspendLayout();
            this.groupBoxAnswer.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSerialNumber
            // 
            this.groupBoxSerialNumber.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxSerialNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSerialNumber.Location = new System.Drawing.Point(5, 0);
            this.groupBoxSerialNumber.Name = "groupBoxSerialNumber";
            this.groupBoxSerialNumber.Size = new System.Drawing.Size(336, 45);
            this.groupBoxSerialNumber.TabIndex = 0;
            this.groupBoxSerialNumber.TabStop = false;
            this.groupBoxSerialNumber.Text = "License Serial Number:";
            // 
            // textBoxSerialNumber
            // 
            this.textBoxSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSerialNumber.Location = new System.Drawing.Point(3, 16);
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.textBoxSerialNumber.ReadOnly = true;
            this.textBoxSerialNumber.Size = new System.Drawing.Size(330, 20);
            this.textBoxSerialNumber.TabIndex = 0;
            // 
            // groupBoxAnswer
            // 
            this.groupBoxAnswer.Controls.Add(this.richTextBoxAnswer);
            this.groupBoxAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAnswer.Location = new System.Drawing.Point(5, 45);
            this.groupBoxAnswer.Name = "groupBoxAnswer";
            this.groupBoxAnswer.Size = new System.Drawing.Size(336, 80);
            this.groupBoxAnswer.TabIndex = 1;
            this.groupBoxAnswer.TabStop = false;
            this.groupBoxAnswer.Text = "License Server Answer:";
            // 
            // richTextBoxAnswer
            // 
            this.richTextBoxAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxAnswer.Location = new System.Drawing.Point(3, 16);
            this.richTextBoxAnswer.Name = "richTextBoxAnswer";
            this.richTextBoxAnswer.ReadOnly = true;
            this.richTextBoxAnswer.Size = new System.Drawing.Size(330, 61);
            this.richTextBoxAnswer.TabIndex = 0;
            this.richTextBoxAnswer.Text = "";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonRenew);
            this.panelButton.Controls.Add(this.buttonClose);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(5, 125);
            this.panelButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(336, 36);
            this.panelButton.TabIndex = 2;
            // 
            // buttonRenew
            // 
            this.buttonRenew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRenew.Location = new System.Drawing.Point(175, 8);
            this.buttonRenew.Name = "buttonRenew";
            this.buttonRenew.Size = new System.Drawing.Size(75, 23);
            this.buttonRenew.TabIndex = 0;
            this.buttonRenew.Text = "Renew";
            this.buttonRenew.UseVisualStyleBackColor = true;
            this.buttonRenew.Click += new System.EventHandler(this.buttonRenew_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(256, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormRenewMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 161);
            this.Controls.Add(this.groupBoxAnswer);
            this.Controls.Add(this.groupBoxSerialNumber);
            this.Controls.Add(this.panelButton);
            this.MinimumSize = new System.Drawing.Size(300, 180);
            this.Name = "FormRenewMaintenance";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Text = "Renew Maintenance";
            this.groupBoxSerialNumber.ResumeLayout(false);
            this.groupBoxSerialNumber.PerformLayout();
            this.groupBoxAnswer.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSerialNumber;
        private System.Windows.Forms.TextBox textBoxSerialNumber;
        private System.Windows.Forms.GroupBox groupBoxAnswer;
        private System.Windows.Forms.RichTextBox richTextBoxAnswer;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonRenew;
        private System.Windows.Forms.Button buttonClose;
    }
}
