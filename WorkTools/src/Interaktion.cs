using AktionsfeldStructs;
using Plugins;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Starts
{
    /// <summary>
    /// Führt aus, was ein Tastendruck startet. Fehler werden nicht abgefangen, sondern an den Aufrufer weitergegeben.
    /// </summary>
    public static class Interaktion
    {
        /// <summary>
        /// Führt alles aus, was im Tastendruck gesetzt ist: Programm, Pfad, Url und Tool.
        /// </summary>
        /// <param name="druck">Der Tastendruck als Text</param>
        /// <param name="press">Der gespeicherte Tastendruck</param>
        /// <param name="plugins">Plugins nach UniqueID</param>
        /// <param name="warten">Auf das Ende des Programms warten</param>
        /// <param name="laufendeProgramme">Wird auf das gestartete Programm gesetzt</param>
        public static void druckAuswerten(string druck, stAllPress press, Dictionary<string, IPlugin> plugins, bool warten, ref string[] laufendeProgramme)
        {
            if (!string.IsNullOrEmpty(press.Programm))
            {
                programmAusführen(press.Programm, "", warten);
                laufendeProgramme = new string[] { press.Programm };
            }
            if (!string.IsNullOrEmpty(press.Pfad)) pfadAusführen(press.Pfad);
            if (!string.IsNullOrEmpty(press.Url)) urlAusführen(press.Url);
            if (!string.IsNullOrEmpty(press.Tool)) aktionAusführen(press.Tool, "", plugins);
        }

        /// <summary>
        /// Führt das Tool des Plugins aus, das unter aktion gespeichert ist.
        /// </summary>
        /// <param name="aktion">UniqueID des Plugins</param>
        /// <param name="parameter">Parameter für das Tool</param>
        /// <param name="plugins">Plugins nach UniqueID</param>
        public static void aktionAusführen(string aktion, string parameter, Dictionary<string, IPlugin> plugins)
        {
            IPlugin plugin = plugins[aktion];
            if (plugin.HasTool && plugin.ToolUsable)
            {
                plugin.ExecuteTool(parameter);
            }
        }

        /// <summary>
        /// Startet ein Programm.
        /// </summary>
        /// <param name="programm">Pfad des Programms</param>
        /// <param name="arbeitsverzeichnis">Arbeitsverzeichnis, leer für den Ordner des Programms</param>
        /// <param name="warten">Warten, bis das Programm endet</param>
        public static void programmAusführen(string programm, string arbeitsverzeichnis, bool warten)
        {
            ProcessStartInfo info = new ProcessStartInfo(programm);
            info.UseShellExecute = true;
            info.WorkingDirectory = string.IsNullOrEmpty(arbeitsverzeichnis) ? Path.GetDirectoryName(programm) : arbeitsverzeichnis;
            Process proc = Process.Start(info);
            if (warten && proc != null) proc.WaitForExit();
        }

        /// <summary>
        /// Öffnet einen Ordner oder eine Datei mit dem Explorer.
        /// </summary>
        /// <param name="pfad">Ordner oder Datei</param>
        public static void pfadAusführen(string pfad)
        {
            Process.Start("explorer.exe", "\"" + pfad + "\"");
        }

        /// <summary>
        /// Öffnet eine Webadresse im Standardbrowser.
        /// </summary>
        /// <param name="url">Die Adresse</param>
        public static void urlAusführen(string url)
        {
            Process.Start("explorer.exe", "\"" + url + "\"");
        }
    }
}
