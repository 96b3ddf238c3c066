using AktionsfeldStructs;
using Plugins;
using Starts;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Threading;
using WorkTools;
using System.Media;

namespace GestenScriptInterpreter
{
    /// <summary>
    /// Holds the script-callable commands. Interpreter looks them up by method name through
    /// reflection, so every public method here taking a string array becomes a script keyword and
    /// renaming one breaks scripts that use it.
    /// </summary>
    internal class Commands
    {
        private List<stAllPress> presses;     //Ist erst null wenn es von außen gesetzt wird
        private Dictionary<string, IPlugin> plugins;

        /// <summary>
        /// Commands constructor
        /// </summary>
        /// <param name="presses">Presses which are used to get which executables and so on needs to be used</param>
        public Commands(List<stAllPress> presses, Dictionary<string, IPlugin> plugins)
        {
            this.plugins = plugins;
            this.presses = presses;
        }

        /// <summary>
        /// Enrty command which creates a simple message dialog
        /// </summary>
        /// <param name="args">args to be used in the message dialog</param>
        public void Prompt(string[] args)
        {
            // Stays empty when no args are given, so an empty message box is still shown.
            string message = "";    //args to be used

            if (args.Length > 0)
            {
                //combining the args with the commas the parser split on
                message = string.Join(",", args);
            }

            //Simple, non confirmational MessageBox
            MessageBox.Show(message, string.Format(GlobalSettings.LangsAf.getText("siPromptHead", "Sequenz {0} "), message));
        }

        /// <summary>
        /// Executes a press, args maybe contains multiple presses
        /// </summary>
        /// <param name="args">presses to be executed</param>
        public void ExecPress(string[] args)
        {
            if (args.Length > 0)
            {
                // Only passed to satisfy the ref parameter; whatever druckAuswerten writes into it
                // is not read here.
                string[] _runningPrograms = new string[1];
                // If no press matches, this default value is passed on instead of a stored press.
                stAllPress thisPress = new stAllPress();

                //finding the concrete press object to pass into the Interaction class
                args[0] = args[0].Trim();
                // Stored keys are compared in upper case with Equals, so the script argument is
                // normalised the same way first.
                args[0] = args[0].ToUpper();
                foreach (var press in presses)
                {
                    if (press.tdData.Tastendruck.Equals(args[0]))
                    {
                        thisPress = press;
                        break;
                    }
                }

                Interaktion.druckAuswerten(args[0].ToUpper(), thisPress, plugins, false, ref _runningPrograms);
            }
        }

        /// <summary>
        /// Calls an internal tool
        /// </summary>
        /// <param name="args">Args with tool name and if needed args</param>
        public void ExecTool(string[] args)
        {
            if (args.Length > 0)
            {
                string toolArgs = "";   //args for the called tool

                if (args.Length > 1)
                {
                    // Only the second arg is used; anything after another comma is dropped.
                    toolArgs = args[1];
                }

                Interaktion.aktionAusführen(args[0], toolArgs.Trim(), plugins);
            }
        }

        /// <summary>
        /// Calls a external programm
        /// </summary>
        /// <param name="args">First arg is the path, the second are the args</param>
        public void RunProgram(string[] args)
        {
            if (args.Length > 0)
            {
                string _programmWorkingDir = "";    //working dir

                if (args.Length > 1)
                {
                    _programmWorkingDir = args[1].Trim();
                }

                Interaktion.programmAusführen(args[0].Trim(), _programmWorkingDir, false);
            }
        }

        /// <summary>
        /// Opens a given dir or file with explorer
        /// </summary>
        /// <param name="args">path to be opened</param>
        public void OpenDirFile(string[] args)
        {
            if (args.Length > 0)
            {
                // Quotes are removed so a quoted path with spaces reaches pfadAusführen as a bare
                // path.
                Interaktion.pfadAusführen(args[0].Trim().Replace("\"", ""));
            }
        }

        /// <summary>
        /// Opens a given url with the default browser app
        /// </summary>
        /// <param name="args">url to be opened</param>
        public void OpenInetAddr(string[] args)
        {
            if (args.Length > 0)
            {
                Interaktion.urlAusführen(args[0].Trim());
            }
        }

        /// <summary>
        /// Waits a given <c>int</c> of millis
        /// </summary>
        /// <param name="args">Duration of the wait</param>
        public void Wait(string[] args)
        {
            if (args.Length > 0)
            {
                int dur = -1;
                // On a parse failure TryParse sets dur to 0, so an unreadable value ends in a
                // zero-length sleep rather than being skipped.
                Int32.TryParse(args[0], out dur);
                if (dur > -1)
                {
                    // Blocks the interpreter thread, which also delays every following script
                    // line.
                    Thread.Sleep(dur);
                }
            }
        }

        /// <summary>
        /// Plays a specified tone with a specified duration, or a simple beep sound if less than two args are given
        /// </summary>
        /// <param name="args">First arg is the tone frequency, second is the duration</param>
        public void Beep(string[] args)
        {
            // With two or more args a failed check does nothing, so there is no fallback to the
            // system beep in that case.
            if (args.Length > 1)
            {
                int dur = -1;
                int tone = -1;

                Int32.TryParse(args[0], out tone);
                Int32.TryParse(args[1], out dur);

                // A failed parse gives 0, which passes this check; Console.Beep throws for
                // frequencies outside 37 to 32767 Hz, and the exception is logged by
                // ExecuteCommand.
                if (dur > -1 && tone > -1)
                {
                    Console.Beep(tone, dur);
                    return;
                }
            }
            else
            {
                //Using System lib
                SystemSounds.Beep.Play();
            }
        }

    }
}
