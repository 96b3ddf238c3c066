/*
 * Exercises the mouse hook manager and its helper process. The first test switches hook modes,
 * waiting on an event set by OnStartActionfieldMouse, and checks that None unhooks even after the
 * helper was killed. The second runs a copy of the host without the helper and expects it to exit.
 */
using MouseHookBase;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using WorkTools;
using Xunit;

namespace Aktionsfeld.Tests
{
    public class MouseHookTests
    {
        [Fact]
        public void ButtonModeStartsHelperAndRaisesEventAgainAfterNone()
        {
            // Paths are initialised before the manager is built.
            Pfade.pfadeInitialisieren();
            AutoResetEvent raised = new AutoResetEvent(false);
            MHookManagement hook = new MHookManagement();
            hook.Listen = true;
            hook.OnStartActionfieldMouse += (sender) => raised.Set();

            hook.MouseHookMode = MouseHookMode.Left;
            // The AutoResetEvent resets after a successful wait, so the wait after switching to
            // Middle needs a new raise.
            Assert.True(raised.WaitOne(10000));

            hook.MouseHookMode = MouseHookMode.None;
            Assert.False(hook.IsHooked);

            hook.MouseHookMode = MouseHookMode.Middle;
            Assert.True(raised.WaitOne(10000));

            // A helper that has quit leaves a broken pipe behind; None still stops everything.
            Process.Start("sh", "-c \"pkill -f gmhook[.]exe; while pgrep -f gmhook[.]exe; do sleep 0.1; done\"").WaitForExit();
            hook.MouseHookMode = MouseHookMode.None;
            Assert.False(hook.IsHooked);
        }

        [Fact]
        public void HostExitsWhenHelperIsMissing()
        {
            // A copy of the example host with no gmhook.exe beside it, so the helper cannot start.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nohelper-" + Guid.NewGuid().ToString("N"))).FullName;
            foreach (string file in new[] { "MouseHook.exe", "MouseHookBase.dll", "WorkTools.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(dir, file));
            }

            Process host = Process.Start("mono", Path.Combine(dir, "MouseHook.exe"));
            bool exited = host.WaitForExit(30000);
            // Killing on timeout and deleting the directory before asserting leaves no process or
            // folder behind when the test fails.
            if (!exited) host.Kill();
            Directory.Delete(dir, true);
            Assert.True(exited);
        }
    }
}
