namespace FTPSmartSearch
{
    partial class glowna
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
            this.textBoxHost = new System.Windows.Forms.TextBox();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.numericUpDownDepth = new System.Windows.Forms.NumericUpDown();
            this.textBoxPattern = new System.Windows.Forms.TextBox();
            this.radioButtonGroupMode = new System.Windows.Form.RadioButtonGroup();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.listBoxDirectories = new System.Windows.Forms.ListBox();
            this.radioButtonsListFiles = new FTPSmartSearch.RadioButtonsList();
            this.textBoxDestination = new System.Windows.Forms.TextBox();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.listBoxMessages = new System.Windows.Forms.ListBox();
            this.labelHost = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.labelDepth = new System.Windows.Forms.Label();
            this.labelPattern = new System.Windows.Forms.Label();
            this.labelDirectories = new System.Windows.Forms.Label();
            this.labelFiles = new System.Windows.Forms.Label();
            this.labelDestination = new System.Windows.Forms.Label();
            this.labelMessages = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxHost
            // 
            this.textBoxHost.Location = new System.Drawing.Point(100, 12);
            this.textBoxHost.Name = "textBoxHost";
            this.textBoxHost.Size = new System.Drawing.Size(200, 20);
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(100, 38);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new System.Drawing.Size(200, 20);
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(100, 64);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            // 
            // numericUpDownDepth
            // 
            this.numericUpDownDepth.Location = new System.Drawing.Point(100, 90);
            this.numericUpDownDepth.Name = "numericUpDownDepth";
            this.numericUpDownDepth.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownDepth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDepth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDepth.Size = new System.Drawing.Size(60, 20);
            // 
            // textBoxPattern
            // 
            this.textBoxPattern.Location = new System.Drawing.Point(100, 116);
            this.textBoxPattern.Name = "textBoxPattern";
            this.textBoxPattern.Size = new System.Drawing.Size(200, 20);
            // 
            // radioButtonGroupMode
            // 
            this.radioButtonGroupMode.Location = new System.Drawing.Point(320, 12);
            this.radioButtonGroupMode.Name = "radioButtonGroupMode";
            this.radioButtonGroupMode.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radioButtonGroupMode.Padding = new System.Windows.Forms.Padding(6, 16, 6, 6);
            this.radioButtonGroupMode.Text = "Mode";
            this.radioButtonGroupMode.Size = new System.Drawing.Size(150, 75);
            this.radioButtonGroupMode.Items.AddRange(new System.Windows.Form.RadioButtonGroup.RadioItem[] {
            new System.Windows.Form.RadioButtonGroup.RadioItem("Active", true),
            new System.Windows.Form.RadioButtonGroup.RadioItem("Passive")});
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(320, 100);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Text = "Search";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(400, 100);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Text = "Stop";
            this.buttonStop.Size = new System.Drawing.Size(75, 23);
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // listBoxDirectories
            // 
            this.listBoxDirectories.Location = new System.Drawing.Point(12, 168);
            this.listBoxDirectories.Name = "listBoxDirectories";
            this.listBoxDirectories.HorizontalScrollbar = true;
            this.listBoxDirectories.Size = new System.Drawing.Size(300, 150);
            // 
            // radioButtonsListFiles
            // 
            this.radioButtonsListFiles.Location = new System.Drawing.Point(320, 168);
            this.radioButtonsListFiles.Name = "radioButtonsListFiles";
            this.radioButtonsListFiles.HorizontalScrollbar = true;
            this.radioButtonsListFiles.Size = new System.Drawing.Size(308, 150);
            // 
            // textBoxDestination
            // 
            this.textBoxDestination.Location = new System.Drawing.Point(100, 330);
            this.textBoxDestination.Name = "textBoxDestination";
            this.textBoxDestination.Size = new System.Drawing.Size(300, 20);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new System.Drawing.Point(410, 328);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Text = "Download";
            this.buttonDownload.Size = new System.Drawing.Size(75, 23);
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(12, 360);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(616, 20);
            // 
            // listBoxMessages
            // 
            this.listBoxMessages.Location = new System.Drawing.Point(12, 406);
            this.listBoxMessages.Name = "listBoxMessages";
            this.listBoxMessages.HorizontalScrollbar = true;
            this.listBoxMessages.Size = new System.Drawing.Size(616, 95);
            // 
            // labelHost
            // 
            this.labelHost.AutoSize = true;
            this.labelHost.Location = new System.Drawing.Point(12, 15);
            this.labelHost.Name = "labelHost";
            this.labelHost.Text = "Host:";
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(12, 41);
            this.labelUser.Name = "labelUser";
            this.labelUser.Text = "User:";
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(12, 67);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "Password:";
            // 
            // labelDepth
            // 
            this.labelDepth.AutoSize = true;
            this.labelDepth.Location = new System.Drawing.Point(12, 93);
            this.labelDepth.Name = "labelDepth";
            this.labelDepth.Text = "Depth:";
            // 
            // labelPattern
            // 
            this.labelPattern.AutoSize = true;
            this.labelPattern.Location = new System.Drawing.Point(12, 119);
            this.labelPattern.Name = "labelPattern";
            this.labelPattern.Text = "Pattern:";
            // 
            // labelDirectories
            // 
            this.labelDirectories.AutoSize = true;
            this.labelDirectories.Location = new System.Drawing.Point(12, 150);
            this.labelDirectories.Name = "labelDirectories";
            this.labelDirectories.Text = "Directories:";
            // 
            // labelFiles
            // 
            this.labelFiles.AutoSize = true;
            this.labelFiles.Location = new System.Drawing.Point(320, 150);
            this.labelFiles.Name = "labelFiles";
            this.labelFiles.Text = "Files:";
            // 
            // labelDestination
            // 
            this.labelDestination.AutoSize = true;
            this.labelDestination.Location = new System.Drawing.Point(12, 333);
            this.labelDestination.Name = "labelDestination";
            this.labelDestination.Text = "Destination:";
            // 
            // labelMessages
            // 
            this.labelMessages.AutoSize = true;
            this.labelMessages.Location = new System.Drawing.Point(12, 388);
            this.labelMessages.Name = "labelMessages";
            this.labelMessages.Text = "Messages:";
            // 
            // glowna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 512);
            this.Controls.Add(this.textBoxHost);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.numericUpDownDepth);
            this.Controls.Add(this.textBoxPattern);
            this.Controls.Add(this.radioButtonGroupMode);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.listBoxDirectories);
            this.Controls.Add(this.radioButtonsListFiles);
            this.Controls.Add(this.textBoxDestination);
            this.Controls.Add(this.buttonDownload);
            this.Controls.Add(this.progressBarDownload);
            this.Controls.Add(this.listBoxMessages);
            this.Controls.Add(this.labelHost);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelDepth);
            this.Controls.Add(this.labelPattern);
            this.Controls.Add(this.labelDirectories);
            this.Controls.Add(this.labelFiles);
            this.Controls.Add(this.labelDestination);
            this.Controls.Add(this.labelMessages);
            this.Name = "glowna";
            this.Text = "FTP Smart Search";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDepth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxHost;
        private System.Windows.Forms.TextBox textBoxUser;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.NumericUpDown numericUpDownDepth;
        private System.Windows.Forms.TextBox textBoxPattern;
        private System.Windows.Form.RadioButtonGroup radioButtonGroupMode;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.ListBox listBoxDirectories;
        private FTPSmartSearch.RadioButtonsList radioButtonsListFiles;
        private System.Windows.Forms.TextBox textBoxDestination;
        private System.Windows.Forms.Button buttonDownload;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        private System.Windows.Forms.ListBox listBoxMessages;
        private System.Windows.Forms.Label labelHost;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Label labelDepth;
        private System.Windows.Forms.Label labelPattern;
        private System.Windows.Forms.Label labelDirectories;
        private System.Windows.Forms.Label labelFiles;
        private System.Windows.Forms.Label labelDestination;
        private System.Windows.Forms.Label labelMessages;
    }
}
