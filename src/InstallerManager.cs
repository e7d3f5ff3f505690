using System;

namespace InstallerCommon
{
    /// <summary>
    /// Handles an event that the installer logs.
    /// </summary>
    /// <param name="message">The message that was logged.</param>
    /// <param name="is_error">Whether or not this message is an error.</param>
    public delegate void LogEventHandler(string message, bool is_error);

    /// <summary>
    /// The installer manager: an installer reports its log and its progress through the one
    /// shared instance, and panels such as the install panel listen to its events.
    /// </summary>
    public class InstallerManager
    {
        /// <summary>
        /// The one shared instance.
        /// </summary>
        public static InstallerManager Instance { get; } = new InstallerManager();

        /// <summary>
        /// Raised for each message the installer logs.
        /// </summary>
        public event LogEventHandler EventLogged;

        /// <summary>
        /// Raised for each progress update: the amount, and whether it is absolute
        /// rather than relative to the current progress.
        /// </summary>
        public event Action<int, bool> ProgressUpdated;

        private InstallerManager()
        {
        }

        /// <summary>
        /// Logs a message, raising EventLogged on the calling thread.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="is_error">Whether or not this message is an error.</param>
        public void LogEvent(string message, bool is_error)
        {
            this.EventLogged?.Invoke(message, is_error);
        }

        /// <summary>
        /// Reports progress, raising ProgressUpdated on the calling thread.
        /// </summary>
        /// <param name="amount">The new progress, or the step to add to it.</param>
        /// <param name="absolute">Whether amount is the new progress rather than a step.</param>
        public void UpdateProgress(int amount, bool absolute)
        {
            this.ProgressUpdated?.Invoke(amount, absolute);
        }
    }
}
