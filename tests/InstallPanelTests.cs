/*
 * Exercises InstallPanel through the shared InstallerManager singleton, the same path an
 * installer's log and progress calls take. Each test gets a new panel from the constructor, which
 * first clears both events so only that panel listens. Two tests read the panel's log and bar
 * directly on the calling thread. The other two host the panel in a form to check visibility and
 * cross-thread delivery.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InstallerCommon.CommonSteps.Install;
using Xunit;

namespace InstallerCommon.Tests
{
    /// <summary>
    /// Drives a real InstallPanel through InstallerManager.Instance, as an installer does.
    /// All tests share the one instance, so they stay in this one class and run in turn.
    /// </summary>
    public class InstallPanelTests
    {
        private readonly InstallPanel panel;

        public InstallPanelTests()
        {
            // Panels from earlier tests stay subscribed; drop them so each test sees its own.
            foreach (string name in new[] { "EventLogged", "ProgressUpdated" })
            {
                // Clears the private fields behind the two events by reflection; without this,
                // handlers of panels from earlier tests would still run on every logged message.
                typeof(InstallerManager).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(InstallerManager.Instance, null);
            }
            this.panel = new InstallPanel();
        }

        private TextBox LogBox
        {
            // Controls are found by name, so renaming log_box or progress_bar in the panel breaks
            // these lookups.
            get { return (TextBox)this.panel.Controls["log_box"]; }
        }

        private ProgressBar Bar
        {
            get { return (ProgressBar)this.panel.Controls["progress_bar"]; }
        }

        [Fact]
        public void LoggedMessagesLandOnTheirOwnLinesWithErrorsMarked()
        {
            InstallerManager.Instance.LogEvent("Copying files", false);
            InstallerManager.Instance.LogEvent("Disk full", true);

            // The trailing empty line shows each message is followed by a line break, and errors
            // get an [ERROR] prefix.
            Assert.Equal(new[] { "Copying files", "[ERROR] Disk full", "" }, this.LogBox.Lines);
        }

        [Fact]
        public void ProgressUpdatesSetAndAddAndStopAtMaximum()
        {
            InstallerManager.Instance.UpdateProgress(30, true);
            Assert.Equal(30, this.Bar.Value);
            InstallerManager.Instance.UpdateProgress(25, false);
            Assert.Equal(55, this.Bar.Value);
            // 55 + 50 = 105 is held at 100, and the absolute 150 below is held there too.
            InstallerManager.Instance.UpdateProgress(50, false);
            Assert.Equal(100, this.Bar.Value);
            InstallerManager.Instance.UpdateProgress(10, true);
            InstallerManager.Instance.UpdateProgress(150, true);
            Assert.Equal(100, this.Bar.Value);
        }

        [Fact]
        public void StartInstallShowsTheBarAndLogAndHidesTheLabel()
        {
            Form form = new Form();
            form.Controls.Add(this.panel);
            // Visible only reads true once the form is shown, so Show is needed before these
            // checks.
            form.Show();
            Assert.False(this.Bar.Visible || this.LogBox.Visible);

            this.panel.StartInstall();

            Assert.True(this.Bar.Visible && this.LogBox.Visible);
            Assert.False(this.panel.Controls["press_label"].Visible);
            form.Close();
        }

        [Fact]
        public void EventsFromAWorkerThreadReachThePanelShownOnTheUIThread()
        {
            Form form = new Form();
            form.Controls.Add(this.panel);
            ManualResetEvent shown = new ManualResetEvent(false);
            form.Shown += delegate { shown.Set(); };
            Thread logged_on = null;
            this.LogBox.TextChanged += delegate { logged_on = Thread.CurrentThread; };
            Thread ui_thread = new Thread(delegate () { Application.Run(form); });
            ui_thread.SetApartmentState(ApartmentState.STA);
            ui_thread.Start();
            // Waiting for Shown means the form is up on the UI thread before events arrive from
            // this thread.
            Assert.True(shown.WaitOne(10000));

            // This test's own thread plays the installer's worker.
            InstallerManager.Instance.LogEvent("Step 1", false);
            InstallerManager.Instance.UpdateProgress(40, true);

            string text = null;
            int value = 0;
            // The reads run on the UI thread, and closing the form ends Application.Run so Join
            // returns.
            form.Invoke(new Action(delegate ()
            {
                text = this.LogBox.Text;
                value = this.Bar.Value;
                form.Close();
            }));
            ui_thread.Join();
            Assert.Equal("Step 1" + Environment.NewLine, text);
            Assert.Equal(40, value);
            // TextChanged ran on the UI thread, so the panel marshalled the worker's call.
            Assert.Same(ui_thread, logged_on);
        }
    }
}
