/*
 * Launches a separate mouse-hook helper process and talks to it over two named pipes whose names
 * end with the current user name. Setting MouseHookMode to a value other than None runs Hook once
 * while not hooked. Hook starts one background thread that connects to a pipe the helper serves
 * and one that serves a pipe the helper connects to, stops running gmhook.exe instances owned by
 * the current user, then launches the helper from a configured path. Once the helper connects, the
 * mode is sent as a string, and "oa" messages coming back raise OnStartActionfieldMouse while
 * Listen is true. Setting the mode to None, or calling Dispose, sends the exit message, stops the
 * helper and closes both pipes.
 */
using System;
using System.Diagnostics;
using System.IO.Pipes;
using System.Management;
using System.Security.Principal;
using System.Threading;
using WorkTools;

namespace MouseHookBase
{
    /// <summary>
    /// The pipe threads and the caller share writer and isHooked, so a mode set before the helper
    /// connects is still delivered once it does.
    /// </summary>
    public class MHookManagement
    {


        /// <summary>
        /// The launched helper; stays null when no launch has been attempted.
        /// </summary>
        private Process hookProc = null;

        /// <summary>
        /// This side's sending pipe: mode strings and the exit message go out through it.
        /// </summary>
        private NamedPipeServerStream outServer = null;
        /// <summary>
        /// Receiving side: connects as a client to a pipe the helper creates.
        /// </summary>
        private NamedPipeClientStream inServer = null;

        /// <summary>
        /// Sent to the helper on exit; also ends the read loop when it arrives from the helper.
        /// </summary>
        private const string CLOSE_FLAG = "EXIT";

        /// <summary>
        /// Null until the helper connects to the sending pipe; every write is skipped while it is
        /// null.
        /// </summary>
        private StreamString writer;

        /// <summary>
        /// Suffix of both pipe names, and the owner name used when no Windows identity is
        /// available.
        /// </summary>
        private string username = "";

        public MHookManagement()
        {
            username = Environment.UserName;
            // An empty handler, so raising the event with no subscribers does not throw.
            OnStartActionfieldMouse += (e) => { };
        }



        /// <summary>
        /// The pipe threads are started before the helper is launched. isHooked is set even when
        /// the launch fails, so Hook is not run again until Exit resets it.
        /// </summary>
        private void Hook()
        {


            #region hookServer
            // Background threads, so pipes still waiting for a helper that never came do not keep
            // the application from exiting.
            Thread inThread = new Thread(InThread);
            inThread.IsBackground = true;
            inThread.Start();
            Thread oThread = new Thread(OutThread);
            oThread.IsBackground = true;
            oThread.Start();
            #endregion

            #region Shelltohook
            try
            {
                // Clears leftover helper instances of this user so they don't stay running beside
                // the new one.
                KillProcessByName("gmhook.exe");
            }
            catch (Exception ex)
            {
                Logging.AppendLog(ex, this.GetType(), "KillProcByName");
            }

            try
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                procInfo.UseShellExecute = true;
                procInfo.CreateNoWindow = false;
                procInfo.WindowStyle = ProcessWindowStyle.Normal;
                procInfo.FileName = Pfade.pathMouseHookApp;
                hookProc = new Process();
                hookProc.StartInfo = procInfo;
                hookProc.Start();
            }
            catch (Exception ex)
            {
                Logging.AppendLog(ex, this.GetType(), "StartMHookProcess");
            }
            isHooked = true;
            #endregion

        }

        /// <summary>
        /// Finds processes by name through WMI Win32_Process and kills them. With currentUserOnly,
        /// only processes whose owner matches the current identity are killed. Errors are logged,
        /// not thrown.
        /// </summary>
        private void KillProcessByName(string processName, bool currentUserOnly = true)
        {

            try
            {

                string currentUser = null;
                ManagementObjectCollection queryCollection;

                if (currentUserOnly)
                {
                    var currentIdentity = WindowsIdentity.GetCurrent();
                    if (currentIdentity == null)
                    {
                        currentUser = username;
                    }
                    else
                    {
                        currentUser = currentIdentity.Name;
                    }
                }

                // Escapes backslashes and single quotes for the WQL string literal, e.g. a'b
                // becomes a\'b; a null name becomes an empty name.
                string escapedName = (processName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
                var query = new SelectQuery(string.Format("SELECT * FROM Win32_Process where Name = '{0}'", escapedName));
                var searcher = new ManagementObjectSearcher(query);
                queryCollection = searcher.Get();

                if (queryCollection.Count == 0)
                {
                    return; // nothing found
                }

                foreach (ManagementObject item in queryCollection)
                {

                    // GetProcessById throws if the process has already exited; that match is
                    // skipped, so later matches are still stopped.
                    Process process;
                    try { process = Process.GetProcessById(Convert.ToInt32(item["ProcessId"])); } catch (ArgumentException) { continue; }

                    if (currentUserOnly)
                    {
                        // get the owner
                        var ownerInfo = new object[2];
                        // GetOwner fills the array with user name and domain, in that order.
                        item.InvokeMethod("GetOwner", ownerInfo);

                        var user = (string)ownerInfo[0];
                        var domain = (string)ownerInfo[1];

                        if (!string.IsNullOrEmpty(domain))
                        {
                            user = string.Format("{0}\\{1}", domain, user);
                        }

                        // Ordinal comparison is case-sensitive, so an owner differing only in case
                        // is not killed.
                        if (string.CompareOrdinal(user, currentUser) == 0)
                        {
                            process.Kill();
                        }

                    }
                    else
                    {
                        process.Kill(); // we are not checking the owner - kill all processes
                    }
                }
            }
            catch(Exception ex)
            {
                Logging.AppendLog(ex, this.GetType(), "Kill processes: "+ processName);
            }
            
         }


        /// <summary>
        /// Only decides whether "oa" raises the event; incoming messages are read either way.
        /// </summary>
        private bool listen = false;

        public bool Listen
        {
            get
            {
                return listen;
            }

            set
            {
                listen = value;
            }
        }

        /// <summary>
        /// True from Hook until Exit.
        /// </summary>
        private bool isHooked = false;

        public bool IsHooked
        {
            get
            {
                return isHooked;
            }

        }

        public event StartActionfieldDelegate OnStartActionfieldMouse;

        private MouseHookMode mHookMode = MouseHookMode.None;
        public MouseHookMode MouseHookMode
        {
            get
            {
                return mHookMode;
            }

            set
            {
                // None tears down a running helper. Any other mode starts the helper if needed and
                // sends the mode. If the helper has not connected yet, TransferHookMode writes
                // nothing and OutThread sends the mode later.
                mHookMode = value;
                if(mHookMode == MouseHookMode.None)
                {
                    if (isHooked)
                    {
                        this.Dispose();
                    }
                    return;
                }
                if(!IsHooked) Hook();
                TransferHookMode();
              
            }
        }

        /// <summary>
        /// Left is sent as "r+l" and Middle as "center"; any other mode sends nothing. Called from
        /// both the setter and OutThread, so the mode is sent by whichever call runs after the
        /// writer exists.
        /// </summary>
        private void TransferHookMode()
        {
            // only none, left and center possible
            if (mHookMode == MouseHookMode.Left)
            {

                if (writer != null) writer.WriteString("r+l");
            }
            else if (mHookMode == MouseHookMode.Middle)
            {
                if (writer != null)writer.WriteString("center");
            }

        }

        public void Dispose()
        {
            Exit();
        }

        private void Exit()
        {
            // Tells the helper to quit; the short sleep gives it time to read the message before
            // the window is closed and the process killed. A helper that has already quit has
            // broken the pipe, and the failed write is passed over.
            try
            {
                if (writer != null) writer.WriteString(CLOSE_FLAG);
            }
            catch
            {
            }


            System.Threading.Thread.Sleep(100);

            if (hookProc != null)
            {
                try
                {
                    hookProc.CloseMainWindow();

                }
                catch
                {
                }

                // Kill throws when the helper has already quit; the process is closed either way.
                try
                {
                    hookProc.Kill();
                }
                catch
                {
                }
                finally
                {
                    hookProc.Close();
                    hookProc.Dispose();
                }
            }
            // Both pipes are released after the helper has been stopped.
            if (inServer != null)
            {
                inServer.Close();
                inServer.Dispose();

            }

            if (outServer != null)
            {
                outServer.Close();
                outServer.Dispose();

            }

            // Clearing writer makes later mode writes no-ops until a new connection. Resetting
            // isHooked lets the next mode change run Hook again.
            writer = null;
            isHooked = false;
        }

        /// <summary>
        /// Connect has no timeout and blocks until the helper creates its pipe. The loop ends at
        /// end of stream, when ReadString returns null, or when CLOSE_FLAG arrives. Any exception
        /// is logged and the thread ends.
        /// </summary>
        private void InThread(Object data)
        {
            try
            {
                inServer = new NamedPipeClientStream(
                    ".",
                    "PipeFromHook" + username,
                   PipeDirection.In,
                   PipeOptions.None,
                   TokenImpersonationLevel.Impersonation);

                int threadId = Thread.CurrentThread.ManagedThreadId;


                inServer.Connect();

                Console.WriteLine("Client connected Hook on thread[{0}].", threadId);

                StreamString reader = new StreamString(inServer);
                string message;
                while ((message = reader.ReadString()) != null)
                {
                    if (message == CLOSE_FLAG) break;
                    if (message == "oa" && listen)
                    {
                        // Handlers run on this pipe thread, not on the caller's thread.
                        this.OnStartActionfieldMouse(this);
                    }
                   

                }
            }
            catch (Exception ex)
            {
                WorkTools.Logging.AppendLog(ex, this.GetType(), "InThread");
            }


        }

        private void OutThread(Object data)
        {
            try
            {
                // Create a name pipe
                outServer =
                    new NamedPipeServerStream("PipeFromGesten" + username,
                        PipeDirection.Out,
                        1);

                int threadId = Thread.CurrentThread.ManagedThreadId;

                // Wait for a client to connect

                outServer.WaitForConnection();

                Console.WriteLine("HookConnected connected on thread[{0}].", threadId);

                writer = new StreamString(outServer);

                // Sends the mode that was set before the helper connected.
                TransferHookMode();
            }
            catch (Exception ex)
            {

                WorkTools.Logging.AppendLog(ex, this.GetType(), "OutThread");
            }

        }






    }
}
