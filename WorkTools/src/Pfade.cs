using System;
using System.IO;

namespace WorkTools
{
    /// <summary>
    /// Pfade, die von allen Programmteilen gemeinsam genutzt werden.
    /// </summary>
    public static class Pfade
    {
        /// <summary>
        /// Name des Einstellungsordners; beginnt mit dem Trennzeichen, da er mit + an einen Pfad angehängt wird.
        /// </summary>
        public static string companyProgExtension = Path.DirectorySeparatorChar + "Aktionsfeld";

        /// <summary>
        /// Profil aller Benutzer, in dem die gemeinsamen Einstellungen liegen.
        /// </summary>
        public static string pathAllUserSaveFolder;

        /// <summary>
        /// Pfad zum Hilfsprogramm, das die Maus überwacht.
        /// </summary>
        public static string pathMouseHookApp;

        /// <summary>
        /// Setzt die Pfade für diesen Rechner und dieses Programm.
        /// </summary>
        public static void pfadeInitialisieren()
        {
            pathAllUserSaveFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            pathMouseHookApp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gmhook.exe");
        }
    }
}
