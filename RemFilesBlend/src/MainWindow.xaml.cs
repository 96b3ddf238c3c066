/*
 * Shows a checkbox for each user profile that has this program's folder under its roaming AppData,
 * and deletes the folders of the checked profiles when the button is clicked. The constructor
 * builds the list first and then removes the shared all-users settings folder straight away.
 * Checking or unchecking a box adds or removes that profile name in namenToDel. The click handler
 * looks each name up in userAppdataDirs to get its path, deletes it, and ends the process.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.IO;
using System;
using WorkTools;

namespace RemFilesBlend
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public ObservableCollection<BoolStringClass> NamenList { get; set; }

        /// <summary>
        /// Profile names picked for deletion, kept without duplicates by the Checked handler.
        /// </summary>
        System.Collections.Generic.List<string> namenToDel = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Maps each listed profile folder name to the full path of its program folder.
        /// </summary>
        System.Collections.Hashtable userAppdataDirs = new System.Collections.Hashtable();

        public MainWindow()
        {
            InitializeComponent();
            CreateCheckBoxList();

            AllUserSaveDirEntfernen();
        }

        //Benutzerordner in einer CheckboxList auflisten.
        public void CreateCheckBoxList()
        {
            // Pfade is initialised before any of its paths are read below.
            Pfade.pfadeInitialisieren();
            NamenList = new ObservableCollection<BoolStringClass>();
            string pathUserProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string pathUserApplicationAppdataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string stdUserName = Path.GetFileName(pathUserProfileFolder);
            System.Text.RegularExpressions.Regex rgs = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(stdUserName));
            // Turns the current user's AppData path into a template by replacing the first match
            // of the user name, e.g. C:\Users\Admin\AppData\Roaming becomes
            // C:\Users\%UsEr%\AppData\Roaming.
            pathUserApplicationAppdataFolder = rgs.Replace(pathUserApplicationAppdataFolder, System.Text.RegularExpressions.Regex.Escape(@"%UsEr%"), 1);


            DirectoryInfo profilesDir = Directory.GetParent(pathUserProfileFolder);
            DirectoryInfo[] dirs = profilesDir.GetDirectories();
            short j = 0;
            for (int i = 0; i < dirs.Length; i++)
            {
                rgs = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(@"%UsEr%"));
                // Fills the template with this profile's folder name, e.g. Guest gives
                // C:\Users\Guest\AppData\Roaming.
                string pathUserAllUserFolder = rgs.Replace(pathUserApplicationAppdataFolder, dirs[i].Name, 1);

                pathUserAllUserFolder += Pfade.companyProgExtension;

                if (Directory.Exists(pathUserAllUserFolder))
                {
                    // Only profiles whose program folder exists are listed; j numbers them 0, 1, 2
                    // in the order found.
                    userAppdataDirs.Add(dirs[i].Name, pathUserAllUserFolder);
                    NamenList.Add(new BoolStringClass { TheText = dirs[i].Name, TheValue = j });
                    j++;
                }
            }
            // Set after NamenList is built, because the NamenList property raises no change notice
            // and a later assignment would not reach the bindings.
            this.DataContext = this;
        }

        public static void regAutostartEntfernen()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey softwareDir = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                {
                    // Any error, such as a missing value or key, is caught and ignored.
                    softwareDir.DeleteValue("Gesten");
                }
            }
            catch (Exception)
            {
            }
        }

        public static void regContextAddEntfernen()
        {
            try
            {
                Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell", true);
            }
            catch (Exception)
            {
            }
        }

        //Die Einstellungen aller Benutzer im AllUsers Profil werden geloescht
        public static void AllUserSaveDirEntfernen()
        {
            DirectoryInfo dirInfo = new DirectoryInfo(Pfade.pathAllUserSaveFolder + Pfade.companyProgExtension);
            // Files and subfolders are removed first, then the folder itself; if the folder is
            // absent nothing happens.
            if (Directory.Exists(Pfade.pathAllUserSaveFolder + Pfade.companyProgExtension))
            {
                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    file.Delete();
                }
                foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
                {
                    subDir.Delete(true);
                }

                Directory.Delete(Pfade.pathAllUserSaveFolder + Pfade.companyProgExtension, true);
            }
        }

        private void CheckBoxNamen_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chb = (CheckBox)sender;
            bool entfernt = false;
            // Compares by value against the checkbox content, so a name is added only once.
            foreach (string name in namenToDel)
            {
                if (name.Equals(chb.Content))
                {
                    entfernt = true;
                    break;
                }
            }

            if (!entfernt) namenToDel.Add(chb.Content.ToString());
        }

        private void CheckBoxNamen_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox chb = (CheckBox)sender;
            // Removes only the first matching entry, which is enough because Checked never adds
            // duplicates.
            for (int i = 0; i < namenToDel.Count; i++)
            {
                if (namenToDel[i].Equals(chb.Content))
                {
                    namenToDel.RemoveAt(i);
                    break;
                }
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            foreach (string name in namenToDel)
            {
                // Each name must be a key of userAppdataDirs; the folder is deleted with all its
                // contents.
                Directory.Delete(userAppdataDirs[name].ToString(), true);
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// Row item for the checkbox list: the profile folder name and its position number.
        /// </summary>
        public class BoolStringClass
        {
            private string nameText;

            public string TheText
            {
                get { return nameText; }
                set { nameText = value; }
            }

            private int nameValue;


            public int TheValue
            {
                get { return nameValue; }
                set { nameValue = value; }
            }

        }
    }
}
