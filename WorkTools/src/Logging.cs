using System;
using System.IO;

namespace WorkTools
{
    /// <summary>
    /// Schreibt Fehler in die log.txt im Einstellungsordner des Benutzers.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// Hängt eine Zeile mit Zeit, Typ, Text und Fehlermeldung an die log.txt an. Wirft selbst nie,
        /// da es aus catch-Blöcken aufgerufen wird.
        /// </summary>
        /// <param name="ex">Der aufgetretene Fehler</param>
        /// <param name="type">Typ der Klasse, in der der Fehler auftrat</param>
        /// <param name="text">Beschreibung der Stelle</param>
        public static void AppendLog(Exception ex, Type type, string text)
        {
            try
            {
                string ordner = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Pfade.companyProgExtension;
                Directory.CreateDirectory(ordner);
                File.AppendAllText(Path.Combine(ordner, "log.txt"),
                    DateTime.Now + " " + type.Name + " " + text + " " + ex.Message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
