using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using InstallerCommon;
using InstallerCommon.CommonSteps.Install;

namespace InstallerExample
{
    /// <summary>
    /// A short example installer: a form with the install panel and an Install button that
    /// runs a few install steps on a worker thread.
    /// </summary>
    public class Program : Form
    {
        private readonly InstallPanel install_panel = new InstallPanel();
        private readonly Button install_button = new Button();

        /// <summary>
        /// Lays out the panel and the Install button.
        /// </summary>
        public Program()
        {
            this.Text = "Example Installer";
            this.ClientSize = new Size(523, 340);
            this.install_button.Text = "Install";
            this.install_button.Dock = DockStyle.Bottom;
            this.install_panel.Dock = DockStyle.Fill;
            this.install_button.Click += new EventHandler(this.Install_Click);
            this.Controls.Add(this.install_panel);
            this.Controls.Add(this.install_button);
        }

        private void Install_Click(object sender, EventArgs e)
        {
            this.install_button.Enabled = false;
            this.install_panel.StartInstall();
            new Thread(new ThreadStart(this.RunSteps)).Start();
        }

        private void RunSteps()
        {
            InstallerManager manager = InstallerManager.Instance;
            string[] steps = { "Checking disk space", "Copying files", "Writing settings" };
            foreach (string step in steps)
            {
                manager.LogEvent(step + "...", false);
                Thread.Sleep(500);
                manager.UpdateProgress(25, false);
            }
            manager.LogEvent("Could not create a desktop shortcut.", true);
            manager.UpdateProgress(100, true);
            manager.LogEvent("Installation finished.", false);
        }

        /// <summary>
        /// Starts the example installer.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new Program());
        }
    }
}
