using AktionsfeldStructs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WorkTools;
using System.Reflection;
using System.Threading;
using Plugins;

namespace GestenScriptInterpreter
{
    public class Interpreter
    {
        private Commands Cmds;
        private string scriptPath;

        /// <summary>
        /// Constructor of Interpreter class
        /// </summary>
        /// <param name="pathToScriptFile">Pfad zur Scriptdatei die interpretiert werden soll</param>
        /// <param name="presses">Tastendrücke die von Scripten ausgeführt werden können</param>
        /// <param name="plugins">Plugins die bei Bedarf ausgeführt werden können</param>
        public Interpreter(string pathToScriptFile, List<stAllPress> presses, Dictionary<string, IPlugin> plugins)
        {
            scriptPath = pathToScriptFile;
            Cmds = new Commands(presses, plugins);
        }

        /// <summary>
        /// Starts the interpreter async
        /// </summary>
        public void StartAsync()
        {
            // The script runs on its own thread so sleeps and dialogs do not block the caller.
            Thread thr = new Thread(() => { Start(scriptPath); });
            // STA is set because commands show WPF message boxes.
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
        }

        /// <summary>
        /// Starts the interpreter
        /// </summary>
        /// <param name="path">Path of the script file</param>
        /// <param name="running">Full paths of the scripts that are running and include this one</param>
        private void Start(string path, List<string> running = null)
        {
            if (running == null) running = new List<string>();
            if (File.Exists(path) && !running.Contains(Path.GetFullPath(path), StringComparer.OrdinalIgnoreCase))
            {
                running.Add(Path.GetFullPath(path));
                // With the File.Exists check above, OpenOrCreate only ever opens an existing file.
                var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
                var sr = new StreamReader(fs);

                //zeilenweises auslesen im die commands zu erstellen
                List<string> contentlines = new List<string>();
                string line;
                // All lines are read and the file is closed before any command runs, so the script
                // file is not held open during long waits or nested includes.
                while ((line = sr.ReadLine()) != null)
                {
                    line = line.Trim();
                    line = RemoveComments(line);

                    if (String.IsNullOrEmpty(line) == false)
                    {
                        contentlines.Add(line);
                    }
                }

                sr.Close();
                sr.Dispose();
                fs.Close();
                fs.Dispose();

                //commands erstellen
                foreach (var contentline in contentlines)
                {
                    CommandUnit scriptLine = this.StringToCommand(contentline);
                    if (!String.IsNullOrEmpty(scriptLine.CommandName))
                    {
                        //hier ein wenig sonderbehandlung für das IncludeSequenz tool
                        //dieses habe ich hier reingelegt um wiederholung, vermutlich seltsamem verhalten und sonsten vieler fehler zu vermeiden




                        if (scriptLine.CommandName == "IncludeSequenz" && scriptLine.Args.Length > 0)
                        {
                            // Included scripts run synchronously at this point, in place. A script
                            // that is already running, because it includes itself directly or in a
                            // loop, is not started again.
                            this.Start(scriptLine.Args[0], running);
                        }
                        else
                        {
                            //eigentliche execution
                            this.ExecuteCommand(scriptLine);
                        }
                    }
                }
                running.RemoveAt(running.Count - 1);
            }
        }

        /// <summary>
        /// uses the CommandUnit struct for building the unit
        /// </summary>
        /// <param name="cmdString">Command string</param>
        /// <returns></returns>
        private CommandUnit StringToCommand(string cmdString)
        {
            CommandUnit unit = new CommandUnit();

            unit.CommandName = string.Empty;

            int cmdArgsStart = -1;
            int cmdArgsEnd = -1;

            //find start of args
            for (int i = 0; i < cmdString.Length; i++) { if (cmdString[i] == '(') { cmdArgsStart = i; break; } }
            //find end of args
            for (int i = cmdString.Length - 1; i >= 0; i--) { if (cmdString[i] == ')') { cmdArgsEnd = i; break; } }

            //check if command has args
            if (cmdArgsStart > -1 && cmdArgsEnd > -1)
            {
                unit.CommandName = cmdString.Substring(0, cmdArgsStart).Trim();
                string argsString = cmdString.Substring(cmdArgsStart + 1, (cmdArgsEnd - cmdArgsStart) - 1);
                // Args are split on every comma with no quoting, and "()" yields one empty arg,
                // not zero.
                unit.Args = argsString.Split(',');
            }

            return unit;
        }

        /// <summary>
        /// Removes all comments from a given line
        /// </summary>
        /// <param name="line">the line to remove all comments from (needs to be single)</param>
        /// <returns>the line with no comments</returns>
        private string RemoveComments(string line)
        {
            //entfernen aller evtl. kommentare
            if (line.Contains("//"))
            {
                int idxComment = line.IndexOf("//");
                //a "//" right after ":" belongs to an address such as https://, not a comment
                while (idxComment > 0 && line[idxComment - 1] == ':') idxComment = line.IndexOf("//", idxComment + 2);
                if (idxComment > -1)
                {
                    line = line.Substring(0, idxComment);


                }
            }

            return line.Trim();
        }

        /// <summary>
        /// Execute a command
        /// </summary>
        /// <param name="cmdUnit">Command to be executed</param>
        private void ExecuteCommand(CommandUnit cmdUnit)
        {
            try
            {
                // GetMethod returns null for an unknown name; the resulting exception, like any
                // thrown by the command, is caught and logged so the script continues with the
                // next line.
                Cmds.GetType().GetMethod(cmdUnit.CommandName).Invoke(Cmds, new object[] { cmdUnit.Args });
            }
            catch (Exception ex)
            {
                Logging.AppendLog(ex, this.GetType(), "DoCommand " + cmdUnit.CommandName + " " + string.Join(",", cmdUnit.Args));
            }
        }

    }

    /// <summary>
    /// A command unit struct, combining the command name with the associated args
    /// </summary>
    public struct CommandUnit
    {
        public string CommandName;
        public string[] Args;
    }
}
