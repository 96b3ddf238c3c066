using AktionsfeldStructs;
using GestenScriptInterpreter;
using Plugins;
using System.Collections.Generic;
using WorkTools;

namespace ScriptRunner
{
    /// <summary>
    /// The host's part: runs one script file with the presses and plugins a host would have loaded.
    /// </summary>
    class Program
    {
        /// <summary>
        /// ScriptRunner.exe &lt;script file&gt;
        /// </summary>
        static void Main(string[] args)
        {
            Pfade.pfadeInitialisieren();

            // The host loads these from its settings; this example defines one press in code.
            stAllPress press = new stAllPress();
            press.tdData.Tastendruck = "STRG+ALT+E";
            press.Url = "https://example.org";
            List<stAllPress> presses = new List<stAllPress> { press };

            // The interpreter's thread keeps the process alive until the script has run.
            new Interpreter(args[0], presses, new Dictionary<string, IPlugin>()).StartAsync();
        }
    }
}
