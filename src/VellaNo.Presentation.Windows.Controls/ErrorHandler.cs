using System;
using System.IO;
using System.Windows.Forms;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Writes the errors of the screens to the log file and shows them.
    /// </summary>
    public static class ErrorHandler
    {
        /// <summary>
        /// The log file: VellaNo.log in the user's application data folder.
        /// </summary>
        static readonly string LogFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VellaNo.log");

        /// <summary>
        /// Appends the error to the log file and, when asked, shows its message over the given form.
        /// </summary>
        /// <param name="ex">The error.</param>
        /// <param name="assemblyName">The assembly where it was caught.</param>
        /// <param name="showMessage">True to show the message to the user.</param>
        /// <param name="owners">The form that shows the message (the first one given).</param>
        public static void LogError(Exception ex, string assemblyName, bool showMessage, params Form[] owners)
        {
            try
            {
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + assemblyName + "] " + ex + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            if (showMessage)
                MessageBox.Show(owners.Length > 0 ? owners[0] : null, ex.Message, assemblyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
