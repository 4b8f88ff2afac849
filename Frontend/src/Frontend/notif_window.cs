/*
 * Prompts the user about a newer version and offers to start the updater or to open that version's
 * changelog. The constructor stores the version before the designer code runs, and the Load
 * handler then puts it into the link text. The update button launches Updater.exe with the running
 * program's path. If that works, the whole application exits; if it fails, only this window
 * closes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace Frontend
{
    public partial class notif_window : Form
    {
        public notif_window(String Version)
        {
            // Assigned before InitializeComponent so that notif_window_Load, which runs later, can
            // read it.
            this.NewVersion = Version;
            InitializeComponent();
        }
        string NewVersion = "";

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            bool shouldEnd = false;
            try
            {
                 Process proc = new Process();
                 proc.StartInfo.FileName = "Updater.exe";
	             // The path is wrapped in quotes so that a path containing spaces reaches
	             // Updater.exe as a single argument.
	             proc.StartInfo.Arguments = "\"" + Application.ExecutablePath + "\"";
	             proc.Start();
            }
            catch (System.Exception ex)
            {
	            MessageBox.Show("Could not start Renegade-X Updater! \n\r\n\r Error: " + ex.Message, "Renegade-X error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                shouldEnd = true;
            }
            // shouldEnd is set only when starting the updater failed. In that case only this
            // window closes and the program keeps running; otherwise Application.Exit ends the
            // whole program.
            if (shouldEnd)
                Close();
            else
                Application.Exit();
        }

        private void notif_window_Load(object sender, EventArgs e)
        {
            lblLink.Text = "Version \"" + NewVersion + "\" Changelog";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands an address built from NewVersion and ".txt" to the shell, which opens it with
            // the default handler.
            System.Diagnostics.Process.Start("http://www.gamelist.example/sc/changelogs/" + NewVersion + ".txt");
        }
    }
}
