using System;
using System.Windows.Forms;

namespace InstallerCommon.CommonSteps.Install
{
    /// <summary>
    /// A panel that provides the install step of the install process, when using the
    /// common install steps. Unless there's a great need, it probably is for the best
    /// to simply use the CommonInstallSteps.BuildWizardSteps method to set up your panels
    /// for you rather than invoking the constructor yourself.
    /// 
    /// In general, this is for showing real-time information about the installation process
    /// with logging and live updating.
    /// </summary>
    public partial class InstallPanel : UserControl
    {
        /// <summary>
        /// Creates the panel and connects it to the installer manager's EventLogged delegate and
        /// its ProgressUpdated delegate.
        /// 
        /// Generally, the CommonInstallSteps.BuildWizardSteps() method should be sufficient for
        /// nearly all uses; instantiating manually should really only be done if your installer
        /// for whatever reason requires a custom panel.
        /// </summary>
        public InstallPanel()
        {
            InitializeComponent();

            InstallerManager.Instance.EventLogged += new LogEventHandler(Instance_EventLogged);
            InstallerManager.Instance.ProgressUpdated += new Action<int, bool>(Instance_ProgressUpdated);
        }

        /// <summary>
        /// Callback for updates to the progress bar.
        /// </summary>
        /// <param name="amount">The amount to update.</param>
        private void Instance_ProgressUpdated(int amount, bool absolute)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the calling worker thread waits until the bar is
                // updated. The call re-enters this method on the UI thread, where InvokeRequired
                // is false.
                this.Invoke(new Action<int, bool>(this.Instance_ProgressUpdated), new object[] { amount, absolute });
                return;
            }

            if (absolute)
            {
                // ProgressBar.Value throws if set above Maximum, so amounts past the top are
                // clamped to Maximum.
                if (amount > progress_bar.Maximum)
                {
                    progress_bar.Value = progress_bar.Maximum;
                }
                else
                {
                    progress_bar.Value = amount;
                }
            }
            else
            {
                // A relative step is clamped as well: with Value 95, Maximum 100 and amount 10,
                // the bar ends at 100 rather than throwing.
                if (progress_bar.Value + amount > progress_bar.Maximum)
                {
                    progress_bar.Value = progress_bar.Maximum;
                }
                else
                {
                    progress_bar.Value += amount;
                }
            }

            // If done, have the log box scroll to the bottom.
            if (progress_bar.Value == progress_bar.Maximum)
            {
                log_box.ScrollToCaret();
            }

            // DoEvents lets the panel repaint when this runs on the UI thread during long work.
            Application.DoEvents();
        }

        /// <summary>
        /// Callback for the installer to log an event. This logs the event
        /// to the log box.
        /// </summary>
        /// <param name="message">The message to log. This can be anything, including newlines.</param>
        /// <param name="is_error">Whether or not this message is an error.</param>
        void Instance_EventLogged(string message, bool is_error)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new LogEventHandler(this.Instance_EventLogged), new object[] { message, is_error });
                return;
            }

            String to_log = "";
            if (is_error)
            {
                to_log = "[ERROR] ";
            }
            to_log += message;

            // A newline is appended after each message so every logged event starts on its own
            // line.
            log_box.AppendText(to_log + Environment.NewLine);
            Application.DoEvents();
        }

        /// <summary>
        /// Call this to make the log box and progress bar visible. This is done generally
        /// at the beginning of the actual installation process.
        /// </summary>
        public void StartInstall()
        {
            this.progress_bar.Visible = true;
            this.log_box.Visible = true;
            // The label lies inside the progress bar's area, so it is hidden once the bar is
            // shown.
            this.press_label.Visible = false;
        }
    }
}
