namespace iTunesFastForward
{
    partial class iTunesPCForm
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
            this.playlistsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.outputDirFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.browseExportToButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.exporProgressBar = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.replacementStringTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.itunesPathTextBox = new System.Windows.Forms.TextBox();
            this.selectALbutton = new System.Windows.Forms.Button();
            this.unSelectALLbutton = new System.Windows.Forms.Button();
            this.replaceCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.browseiTunesPathbutton = new System.Windows.Forms.Button();
            this.iTunesPathFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // playlistsCheckedListBox
            // 
            this.playlistsCheckedListBox.CheckOnClick = true;
            this.playlistsCheckedListBox.FormattingEnabled = true;
            this.playlistsCheckedListBox.Location = new System.Drawing.Point(12, 42);
            this.playlistsCheckedListBox.Name = "playlistsCheckedListBox";
            this.playlistsCheckedListBox.Size = new System.Drawing.Size(220, 244);
            this.playlistsCheckedListBox.TabIndex = 0;
            this.playlistsCheckedListBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playlistsCheckedListBox_MouseUp);
            this.playlistsCheckedListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.playlistsCheckedListBox_KeyDown);
            // 
            // pathTextBox
            // 
            this.pathTextBox.Location = new System.Drawing.Point(238, 29);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.Size = new System.Drawing.Size(195, 20);
            this.pathTextBox.TabIndex = 1;
            this.pathTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.pathTextBox_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Export to:";
            // 
            // browseExportToButton
            // 
            this.browseExportToButton.Location = new System.Drawing.Point(439, 27);
            this.browseExportToButton.Name = "browseExportToButton";
            this.browseExportToButton.Size = new System.Drawing.Size(75, 23);
            this.browseExportToButton.TabIndex = 3;
            this.browseExportToButton.Text = "Browse...";
            this.browseExportToButton.UseVisualStyleBackColor = true;
            this.browseExportToButton.Click += new System.EventHandler(this.browseExportToButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(242, 212);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(272, 23);
            this.exportButton.TabIndex = 4;
            this.exportButton.Text = "Export!";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // exporProgressBar
            // 
            this.exporProgressBar.Location = new System.Drawing.Point(242, 241);
            this.exporProgressBar.Name = "exporProgressBar";
            this.exporProgressBar.Size = new System.Drawing.Size(272, 23);
            this.exporProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.exporProgressBar.TabIndex = 5;
            this.exporProgressBar.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            // 
            // replacementStringTextBox
            // 
            this.replacementStringTextBox.Enabled = false;
            this.replacementStringTextBox.Location = new System.Drawing.Point(3, 81);
            this.replacementStringTextBox.Name = "replacementStringTextBox";
            this.replacementStringTextBox.Size = new System.Drawing.Size(180, 20);
            this.replacementStringTextBox.TabIndex = 6;
            this.replacementStringTextBox.Text = "\\";
            this.replacementStringTextBox.TextChanged += new System.EventHandler(this.replacementStringTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(261, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Replacement path:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(261, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "iTunes Path:";
            // 
            // itunesPathTextBox
            // 
            this.itunesPathTextBox.Enabled = false;
            this.itunesPathTextBox.Location = new System.Drawing.Point(3, 39);
            this.itunesPathTextBox.Name = "itunesPathTextBox";
            this.itunesPathTextBox.Size = new System.Drawing.Size(180, 20);
            this.itunesPathTextBox.TabIndex = 6;
            this.itunesPathTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.itunesPathTextBox_Validating);
            // 
            // selectALbutton
            // 
            this.selectALbutton.Location = new System.Drawing.Point(12, 8);
            this.selectALbutton.Name = "selectALbutton";
            this.selectALbutton.Size = new System.Drawing.Size(106, 22);
            this.selectALbutton.TabIndex = 7;
            this.selectALbutton.Text = "Select All";
            this.selectALbutton.UseVisualStyleBackColor = true;
            this.selectALbutton.Click += new System.EventHandler(this.selectALbutton_Click);
            // 
            // unSelectALLbutton
            // 
            this.unSelectALLbutton.Location = new System.Drawing.Point(133, 8);
            this.unSelectALLbutton.Name = "unSelectALLbutton";
            this.unSelectALLbutton.Size = new System.Drawing.Size(99, 22);
            this.unSelectALLbutton.TabIndex = 7;
            this.unSelectALLbutton.Text = "Unselect All";
            this.unSelectALLbutton.UseVisualStyleBackColor = true;
            this.unSelectALLbutton.Click += new System.EventHandler(this.unSelectALLbutton_Click);
            // 
            // replaceCheckBox
            // 
            this.replaceCheckBox.AutoSize = true;
            this.replaceCheckBox.Location = new System.Drawing.Point(3, 3);
            this.replaceCheckBox.Name = "replaceCheckBox";
            this.replaceCheckBox.Size = new System.Drawing.Size(202, 17);
            this.replaceCheckBox.TabIndex = 8;
            this.replaceCheckBox.Text = "Replace iTunes path by another path";
            this.replaceCheckBox.UseVisualStyleBackColor = true;
            this.replaceCheckBox.CheckedChanged += new System.EventHandler(this.replaceCheckBox_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(238, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(276, 133);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.replaceCheckBox);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.itunesPathTextBox);
            this.flowLayoutPanel1.Controls.Add(this.browseiTunesPathbutton);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.replacementStringTextBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(270, 114);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // browseiTunesPathbutton
            // 
            this.browseiTunesPathbutton.Enabled = false;
            this.browseiTunesPathbutton.Location = new System.Drawing.Point(189, 39);
            this.browseiTunesPathbutton.Name = "browseiTunesPathbutton";
            this.browseiTunesPathbutton.Size = new System.Drawing.Size(75, 23);
            this.browseiTunesPathbutton.TabIndex = 3;
            this.browseiTunesPathbutton.Text = "Browse...";
            this.browseiTunesPathbutton.UseVisualStyleBackColor = true;
            this.browseiTunesPathbutton.Click += new System.EventHandler(this.browseiTunesPathbutton_Click);
            // 
            // iTunesPCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 297);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.unSelectALLbutton);
            this.Controls.Add(this.selectALbutton);
            this.Controls.Add(this.exporProgressBar);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.browseExportToButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pathTextBox);
            this.Controls.Add(this.playlistsCheckedListBox);
            this.Name = "iTunesPCForm";
            this.Text = "iTunes Playlists Converter";
            this.Load += new System.EventHandler(this.iTunesPCForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox playlistsCheckedListBox;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.FolderBrowserDialog outputDirFolderBrowserDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button browseExportToButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.ProgressBar exporProgressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.TextBox replacementStringTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox itunesPathTextBox;
        private System.Windows.Forms.Button selectALbutton;
        private System.Windows.Forms.Button unSelectALLbutton;
        private System.Windows.Forms.CheckBox replaceCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button browseiTunesPathbutton;
        private System.Windows.Forms.FolderBrowserDialog iTunesPathFolderBrowserDialog;

    }
}
