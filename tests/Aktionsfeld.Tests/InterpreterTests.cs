/*
 * Tests the script interpreter by having it start small shell programs that each append one line
 * to a shared effects file, then reading that file back as the record of what ran and in which
 * order. The constructor makes a private temporary directory, puts the stubs folder on PATH and
 * registers one key press bound to a program. Run writes the script, starts the interpreter
 * without awaiting it and polls the effects file. Dispose deletes the directory and everything the
 * programs wrote.
 */
using AktionsfeldStructs;
using GestenScriptInterpreter;
using Plugins;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WorkTools;
using Xunit;

namespace Aktionsfeld.Tests
{
    public class InterpreterTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps each test's scripts and effects file apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "interpreter-" + Guid.NewGuid().ToString("N"));
        private readonly string effects;
        private readonly List<stAllPress> presses = new List<stAllPress>();

        public InterpreterTests()
        {
            Directory.CreateDirectory(dir);
            effects = Path.Combine(dir, "effects.txt");

            // The Explorer stand-in is found on PATH and writes into the same file as the programs.
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs.TrimEnd('/'));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("EXPLORER_LOG", effects);

            stAllPress press = new stAllPress();
            // The script in the first test writes this key in lower case and still expects
            // "press", so the match is expected to ignore case.
            press.tdData.Tastendruck = "STRG+ALT+P";
            press.Programm = Program("press.sh", "echo press");
            presses.Add(press);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Program(string name, string command)
        {
            string path = Path.Combine(dir, name);
            // Appending with >> means the effects file lists outputs in the order the programs
            // ran.
            File.WriteAllText(path, "#!/bin/sh\n" + command + " >> '" + effects + "'\n");
            // Waiting for chmod ensures the script is executable before its path is handed out.
            Process.Start("chmod", "+x '" + path + "'").WaitForExit();
            return path;
        }

        private string[] Run(string script, int lines)
        {
            string path = Path.Combine(dir, "script.txt");
            File.WriteAllText(path, script);
            new Interpreter(path, presses, new Dictionary<string, IPlugin>()).StartAsync();

            Stopwatch watch = Stopwatch.StartNew();
            // Polls every 20 ms until at least the expected number of lines exist or 10 s pass; on
            // timeout the shorter array fails the assertion instead of hanging the test.
            while ((!File.Exists(effects) || File.ReadAllLines(effects).Length < lines) && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(20);
            }
            return File.Exists(effects) ? File.ReadAllLines(effects) : new string[0];
        }

        [Fact]
        public void ScriptRunsEachLineInOrder()
        {
            string work = Directory.CreateDirectory(Path.Combine(dir, "work")).FullName;
            string folder = Directory.CreateDirectory(Path.Combine(dir, "a folder")).FullName;
            string include = Path.Combine(dir, "include.txt");
            // The include file first includes itself, yet the test expects "included" once, so a
            // self-include must not repeat the sequence.
            File.WriteAllText(include, "IncludeSequenz(" + include + ")\nRunProgram(" + Program("included.sh", "echo included") + ")\n");
            string log = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Pfade.companyProgExtension + "/log.txt";
            // Remembering the log's prior length lets the assertion below look only at entries
            // written during this test.
            long logLength = File.Exists(log) ? new FileInfo(log).Length : 0;

            string[] result = Run(
                "// a comment line\n" +
                "RunProgram(" + Program("cwd.sh", "pwd") + ", " + work + ") // trailing comment\n" +
                "Wait(300)\n" +
                "NoSuchCommand(1)\n" +
                "IncludeSequenz (" + include + ")\n" +
                "Wait(300)\n" +
                "ExecPress(strg+alt+p)\n" +
                "Wait(300)\n" +
                "OpenDirFile(\"" + folder + "\")\n" +
                "Wait(300)\n" +
                "OpenInetAddr(https://example.org/x?y=1) // a comment after an address\n", 5);

            // pwd printing the work folder shows that RunProgram's second argument becomes the
            // working directory.
            Assert.Equal(new[] { work, "included", "press", folder, "https://example.org/x?y=1" }, result);
            Assert.Contains("DoCommand NoSuchCommand 1", File.ReadAllText(log).Substring((int)logLength));
        }

        [Fact]
        public void ExecPressOfUnknownKeyStartsNothing()
        {
            string[] result = Run(
                "ExecPress(strg+alt+x)\n" +
                "Wait(300)\n" +
                "RunProgram(" + Program("done.sh", "echo done") + ")\n", 1);

            // Only "done" is expected, so the unbound key combination must add no line.
            Assert.Equal(new[] { "done" }, result);
        }
    }
}
