/*
 * Runs an MSI install or patch through msiexec on a background thread, then, in the process's
 * Exited handler, writes the new version into an XML file, deletes the package, optionally posts
 * the version to a URL, restarts the application at gestenPath and ends the process. The
 * constructor reads positional arguments and starts the work. The window is touched only through
 * its dispatcher-based setters. Fields p and feedbackThread are shared between the worker, the
 * Exited handler and the upload thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Diagnostics;
using System.Net;
using System.Windows;
using System.Collections.Specialized;

namespace Updater
{
    class UpdateRoutine
    {
        private MainWindow updWin;

        private String gestenPath;

        private String patchParam;

        private String updatePath;
        private String actguid;
        private String updateXmlPath;
        private String newVersion;
        private String updatedUrl;

        private String installNewVersion = "";

        private String progPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Argument positions: 0 application path, 1 msiexec arguments or "doNothing", 2 package
        /// path, 3 XML path, 5 new version, optional 6 feedback URL.
        /// </summary>
        public UpdateRoutine(String[] argumente, MainWindow updUI, String instNewVersString)
        {
            installNewVersion = instNewVersString;

            gestenPath = argumente[0];

            patchParam = argumente[1];
            // A null patchParam makes doUpdateWork fall back to a plain /i install of updatePath.
            if(patchParam.Equals("doNothing"))
                patchParam = null;

            updatePath = argumente[2];

            updateXmlPath = argumente[3];

            actguid = argumente[4];

            newVersion = argumente[5];
            if (argumente.Length > 6) updatedUrl = argumente[6];
            updWin = updUI;
            updWin.SetVersion(newVersion);

            // Starting a thread lets the constructor return, so the window can finish loading and
            // show progress.
            Thread t = new Thread(doUpdateWork);
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        Process p;
        Thread feedbackThread;
        private void doUpdateWork()
        {

            p = new Process();
            
            try
            {
                p.StartInfo.FileName = "msiexec.exe";
                p.StartInfo.Arguments = "/i \"" + updatePath + "\"";
                // A patch parameter replaces the whole argument string, so it must carry
                // everything msiexec needs, including the package path.
                if(!String.IsNullOrEmpty(patchParam))
                    p.StartInfo.Arguments = patchParam;

                p.EnableRaisingEvents = true;
                // The handler runs when msiexec ends and finishes with Environment.Exit, which
                // ends the whole process.
                p.Exited += new EventHandler(updatePatchProcExited);
                p.Start();
                p.WaitForExit();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                MessageBox.Show(e.Message);
                // The installer never ran, so no Exited event comes; the same follow-up restarts
                // the application and ends the updater.
                updatePatchProcExited(p, EventArgs.Empty);
            }
            if(updWin != null)
                updWin.SetStatusText(installNewVersion);
            p.WaitForExit();
        }

        void updatePatchProcExited(object sender, EventArgs e)
        {
            try
            {
                // Exit codes 0 and 3010 (success, reboot required) both count as installed; &&
                // binds tighter than ||, so each pair is checked on its own.
                if (p != null && p.ExitCode == 0 || p != null && p.ExitCode == 3010)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(updateXmlPath);
                    // Without a gestures/version element, SelectSingleNode returns null and the
                    // exception goes to the catch, which still restarts the application.
                    xmldoc.SelectSingleNode("//gestures/version").InnerText = newVersion;
                    xmldoc.Save(updateXmlPath);

                    File.Delete(updatePath);
                }
                else if(p != null)
                {
                    MessageBox.Show("Update fehlgeschlagen:" + Environment.NewLine + "Fehlernummer " + p.ExitCode);
                }

                // Feedback is sent only when a seventh argument was given.
                if(updatedUrl != null)
                {
                    SendFeedback();
                }

                ProcessStartInfo start = new ProcessStartInfo();
                Console.WriteLine(Path.GetDirectoryName(gestenPath));
                start.WorkingDirectory = Path.GetDirectoryName(gestenPath);
                start.FileName = gestenPath;
                Process.Start(start);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message);

                // The restart is retried in its own try so a second failure still reaches the
                // cleanup and exit below.
                try
                {
                    ProcessStartInfo start = new ProcessStartInfo();
                    Console.WriteLine(Path.GetDirectoryName(gestenPath));
                    start.WorkingDirectory = Path.GetDirectoryName(gestenPath);
                    start.FileName = gestenPath;
                    Process.Start(start);
                }
                catch { }
            }
            // The package is removed on every path, including a failed install.
            if (File.Exists(updatePath))
            {
                File.Delete(updatePath);
            }
            // The feedback upload runs on feedbackThread; waiting for it keeps Environment.Exit from
            // ending the process mid-request.
            if(feedbackThread != null)
            {
                while(feedbackThread.IsAlive)
                {
                    Thread.Sleep(100);
                }
            }
            Environment.Exit(0);
        }

        // *
        // * Feedback von User (mit neuer Versionsnummer) senden
        // **********************************
        private Boolean SendFeedback()
        {
            // The upload runs on its own thread; this method returns true in every case.
            feedbackThread = new Thread(() => SendFeedbackAsync(updatedUrl, newVersion));
            feedbackThread.Start();

            return true;
        }

        private void SendFeedbackAsync(String urlAddress, String version)
        {
            using (var wb = new WebClient())
            {
                // These ServicePointManager settings are process-wide and apply to this and any
                // later request.
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var data = new NameValueCollection();
                data["newVersion"] = version;
                

                try
                {
                    // Posts a form-encoded newVersion field; on error the message box blocks this
                    // thread, so the handler's wait loop continues until it is closed.
                    wb.UploadValues(urlAddress, data);
                }
                catch (Exception e) { MessageBox.Show(e.ToString()); }
            }
        }
    }
}
