/*
 * Starts the application: Main appends all Trace output to LinNOVA.log and then runs the Display
 * form until it closes. AddFileSecurity adds a single allow or deny rule for one account to a
 * file's access control list.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace LinNOVA
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (FileStream fs = new FileStream("LinNOVA.log", FileMode.Append))
            {
                System.Diagnostics.TraceListener myWriter = new System.Diagnostics.TextWriterTraceListener(fs);
                // Clearing the listeners removes the default one, so trace output goes only to the
                // log file.
                System.Diagnostics.Trace.Listeners.Clear();
                System.Diagnostics.Trace.Listeners.Add(myWriter);
                // Each trace message is flushed at once rather than held in the writer's buffer
                // until the stream closes.
                System.Diagnostics.Trace.AutoFlush = true;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until the Display form closes, so the log stream stays open for the
                // whole session.
                Application.Run(new Display());

                fs.Dispose();
                fs.Close();
            }
        }

        /// <summary>
        /// The new rule is added to the file's current rules and the full set is written back, so
        /// existing rules are kept.
        /// </summary>
        public static void AddFileSecurity(string fileName, string account, System.Security.AccessControl.FileSystemRights rights, System.Security.AccessControl.AccessControlType controlType)
        {
            // Get a FileSecurity object that represents the
            // current security settings.
            FileSecurity fSecurity = File.GetAccessControl(fileName);

            // Add the FileSystemAccessRule to the security settings. 

            fSecurity.AddAccessRule(new FileSystemAccessRule(account,
                                                            rights,
                                                            controlType));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }
    }
}
