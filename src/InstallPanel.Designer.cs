using System.Drawing;

namespace InstallerCommon.CommonSteps.Install
{
    partial class InstallPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.log_box = new System.Windows.Forms.TextBox();
            this.progress_bar = new System.Windows.Forms.ProgressBar();
            this.press_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // log_box
            // 
            this.log_box.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.log_box.BackColor = System.Drawing.SystemColors.Window;
            this.log_box.Location = new System.Drawing.Point(3, 53);
            this.log_box.MaxLength = 0;
            this.log_box.Multiline = true;
            this.log_box.Name = "log_box";
            this.log_box.ReadOnly = true;
            this.log_box.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.log_box.Size = new System.Drawing.Size(517, 247);
            this.log_box.TabIndex = 0;
            this.log_box.Visible = false;
            // 
            // progress_bar
            // 
            this.progress_bar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress_bar.Location = new System.Drawing.Point(6, 20);
            this.progress_bar.Name = "progress_bar";
            this.progress_bar.Size = new System.Drawing.Size(514, 27);
            this.progress_bar.TabIndex = 1;
            this.progress_bar.Visible = false;
            // 
            // press_label
            // 
            this.press_label.AutoSize = true;
            this.press_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.press_label.Location = new System.Drawing.Point(15, 34);
            this.press_label.Name = "press_label";
            this.press_label.Size = new System.Drawing.Size(221, 16);
            this.press_label.TabIndex = 2;
            this.press_label.Text = "Press Install to begin the installation.";
            // 
            // InstallPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.press_label);
            this.Controls.Add(this.progress_bar);
            this.Controls.Add(this.log_box);
            this.Name = "InstallPanel";
            this.Size = new System.Drawing.Size(523, 303);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox log_box;
        private System.Windows.Forms.ProgressBar progress_bar;
        private System.Windows.Forms.Label press_label;
    }
}
