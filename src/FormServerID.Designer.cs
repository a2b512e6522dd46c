namespace LicenseManagementConsoleGUI
{
    partial class FormServerID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServerID));
            this.groupBoxServerId = new System.Windows.Forms.GroupBox();
            this.richTextBoxServerId = new System.Windows.Forms.RichTextBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.groupBoxServerId.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxServerId
            // 
            this.groupBoxServerId.Controls.Add(this.richTextBoxServerId);
            this.groupBoxServerId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxServerId.Location = new System.Drawing.Point(5, 0);
            this.groupBoxServerId.Name = "groupBoxServerId";
            this.groupBoxServerId.Size = new System.Drawing.Size(336, 61);
            this.groupBoxServerId.TabIndex = 0;
            this.groupBoxServerId.TabStop = false;
            this.groupBoxServerId.Text = "Host ID:";
            // 
            // richTextBoxServerId
            // 
            this.richTextBoxServerId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxServerId.Location = new System.Drawing.Point(3, 16);
            this.richTextBoxServerId.Name = "richTextBoxServerId";
            this.richTextBoxServerId.ReadOnly = true;
            this.richTextBoxServerId.Size = new System.Drawing.Size(330, 42);
            this.richTextBoxServerId.TabIndex = 0;
            this.richTextBoxServerId.Text = "";
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonCopy);
            this.panelButton.Controls.Add(this.buttonOk);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(5, 61);
            this.panelButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(336, 36);
            this.panelButton.TabIndex = 1;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(128, 8);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(115, 23);
            this.buttonCopy.TabIndex = 1;
            this.buttonCopy.Text = "Copy to Clipboard";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(256, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Close";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormServerID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 97);
            this.Controls.Add(this.groupBoxServerId);
            this.Controls.Add(this.panelButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 100);
            this.Name = "FormServerID";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Text = "SmartSystems License Server Host ID";
            this.Load += new System.EventHandler(this.FormServerID_Load);
            this.groupBoxServerId.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxServerId;
        private System.Windows.Forms.RichTextBox richTextBoxServerId;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCopy;

    }
}
