using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelviNo.T_QuoterClassLibrary
{
    /// <summary>
    /// Small modeless window with a caption and a progress bar, shown while a long task such as
    /// sending an error report runs.
    /// </summary>
    public class frmProgress : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.ProgressBar pbProgress;

        public frmProgress(string sCaption)
        {
            InitializeComponent();
            this.Text = sCaption;
            this.lblCaption.Text = sCaption;
        }

        /// <summary>
        /// Moves the bar to iPercent (0-100) and repaints at once, since the caller keeps the UI
        /// thread busy.
        /// </summary>
        public void UpdateProgressBar(int iPercent)
        {
            this.pbProgress.Value = Math.Max(this.pbProgress.Minimum, Math.Min(this.pbProgress.Maximum, iPercent));
            this.Refresh();
            Application.DoEvents();
        }

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.lblCaption.Location = new System.Drawing.Point(12, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(296, 20);
            this.pbProgress.Location = new System.Drawing.Point(12, 40);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(296, 20);
            this.pbProgress.Minimum = 0;
            this.pbProgress.Maximum = 100;
            this.ClientSize = new System.Drawing.Size(320, 74);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblCaption, this.pbProgress });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmProgress";
            this.ResumeLayout(false);
        }
    }
}
