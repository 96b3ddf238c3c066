using MouseHookBase;
using System;
using System.Threading;
using WorkTools;

namespace MouseHook
{
    /// <summary>
    /// The host's part: lets the mouse hook helper report a left button press, then stops it.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Pfade.pfadeInitialisieren();

            ManualResetEvent gedrückt = new ManualResetEvent(false);
            MHookManagement hook = new MHookManagement();
            hook.Listen = true;
            hook.OnStartActionfieldMouse += (sender) =>
            {
                Console.WriteLine("Mouse press received: the action field would open now.");
                gedrückt.Set();
            };

            hook.MouseHookMode = MouseHookMode.Left;
            if (!gedrückt.WaitOne(10000)) Console.WriteLine("No mouse press within 10 seconds.");
            hook.MouseHookMode = MouseHookMode.None;
        }
    }
}
