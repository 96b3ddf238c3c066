/*
 * Builds the updater window from command-line arguments and exits at once when fewer than six are
 * given. Otherwise it fills in the window texts and hands the arguments to UpdateRoutine, which
 * runs the install on its own thread and reports back through SetStatusText and SetVersion.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Updater
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private String head = "Gesten-Update";
        private String status1 = "wird ausgeführt...";
        private String status2 = "...installiere neue Version";
        private String version = "Neue Version:";
        private String langKey = "de-DE";
        public MainWindow()
        {
            // GetCommandLineArgs puts the executable path first, so the loop copies the rest
            // shifted down by one.
            string[] a = Environment.GetCommandLineArgs();
            string[] args = new string[a.Length - 1];
            for (int i = 1; i < a.Length; i++)
            {
                args[i - 1] = a[i];
            }
            // UpdateRoutine reads indexes 0 to 5 unconditionally.
            if (args.Length < 6)
            {
                Environment.Exit(0);
            }
            InitializeComponent();
            
            // Indexes 7 to 11 override the language key and texts; a shorter list throws partway,
            // and fields already assigned keep their new values, e.g. nine arguments change only
            // langKey and head.
            if(args.Length > 7)
            {
                try
                {
                    langKey = args[7];
                    head = args[8];
                    status1 = args[9];
                    status2 = args[10];
                    version = args[11];
                }
                catch { }
            }

            tbHead.Text = head;
            tbStatus1.Text = status1;
            tbNewVersionHead.Text = version;

            // Start Work
            UpdateRoutine update = new UpdateRoutine(args, this, status2);
        }

        /// <summary>
        /// Set Status-Text in Window
        /// </summary>
        /// <param name="text"></param>
        public void SetStatusText(String text)
        {
            // BeginInvoke queues the change on the UI thread, because callers run on the update
            // worker thread.
            tbWhatToDo.Dispatcher.BeginInvoke((Action)delegate()
            {
                tbWhatToDo.Text = text;
            }, null);
        }

        /// <summary>
        /// Set Version in Window
        /// </summary>
        /// <param name="version"></param>
        public void SetVersion(String version)
        {
            tbNewVersion.Dispatcher.BeginInvoke((Action)delegate()
            {
                tbNewVersion.Text = version;
            }, null);
        }
    }
}
