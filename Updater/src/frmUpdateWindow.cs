/*
 * A fixed-size window showing overall and per-file progress while a worker thread runs the update.
 * On load it passes the caller path and its bars and labels to Update_Methods and starts the
 * thread. Cancel asks for confirmation, then aborts that thread and closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Updater
{
    public class frmUpdateWindow : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pbarMainProgress;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ProgressBar pgbFile;
        private System.Windows.Forms.Label lblFileStatus;
        private Thread LoadThread;
        private string callerPath;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateWindow));
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbarMainProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pgbFile = new System.Windows.Forms.ProgressBar();
            this.lblFileStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(482, 117);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbarMainProgress
            // 
            this.pbarMainProgress.Location = new System.Drawing.Point(134, 12);
            this.pbarMainProgress.Name = "pbarMainProgress";
            this.pbarMainProgress.Size = new System.Drawing.Size(423, 23);
            this.pbarMainProgress.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(134, 38);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Status: ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pgbFile
            // 
            this.pgbFile.Location = new System.Drawing.Point(134, 63);
            this.pgbFile.Name = "pgbFile";
            this.pgbFile.Size = new System.Drawing.Size(423, 23);
            this.pgbFile.TabIndex = 5;
            // 
            // lblFileStatus
            // 
            this.lblFileStatus.AutoSize = true;
            this.lblFileStatus.Location = new System.Drawing.Point(134, 89);
            this.lblFileStatus.Name = "lblFileStatus";
            this.lblFileStatus.Size = new System.Drawing.Size(0, 13);
            this.lblFileStatus.TabIndex = 6;
            // 
            // frmUpdateWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(569, 152);
            this.ControlBox = false;
            this.Controls.Add(this.lblFileStatus);
            this.Controls.Add(this.pgbFile);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbarMainProgress);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RenX-Updater";
            this.Load += new System.EventHandler(this.frmUpdateWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmUpdateWindow(String[] Args)
        {
            InitializeComponent();
            // The first argument, if any, is the program to relaunch after updating.
            if (Args.Length > 0)
            {
                callerPath = Args[0];
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter keeps the update running. With ControlBox
            // off, this button is the only way to close the window.
            DialogResult res = MessageBox.Show("Stop updating Renegade X?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.OK)
            {
                LoadThread.Abort();
                Close();
            }
        }

        private void frmUpdateWindow_Load(object sender, EventArgs e)
        {
            // Caller must be set before the thread starts, because download() reads it at the end.
            Update_Methods.Caller = callerPath;

            LoadThread = new Thread(Update_Methods.download);
            // Every field of the struct is assigned before it is passed, boxed, as the thread's
            // start argument.
            ProgLabel pl;
            pl.globalBar = pbarMainProgress;
            pl.globalLab = lblStatus;
            pl.fileBar = pgbFile;
            pl.fileLab = lblFileStatus;
            LoadThread.Start(pl);
        }
    }
}
