// Stand-in for gmhook.exe, the device-level helper that watches the mouse, which this machine
// cannot have. It plays the helper's side of the two pipes MHookManagement uses: for each mode it
// reads ("r+l" or "center") it reports one press of that button, and it ends at "EXIT" or at the
// end of the stream.
using System;
using System.IO.Pipes;
using WorkTools;

namespace gmhook
{
    class Program
    {
        static void Main()
        {
            using (NamedPipeServerStream outPipe = new NamedPipeServerStream("PipeFromHook" + Environment.UserName, PipeDirection.Out, 1))
            using (NamedPipeClientStream inPipe = new NamedPipeClientStream(".", "PipeFromGesten" + Environment.UserName, PipeDirection.In))
            {
                outPipe.WaitForConnection();
                inPipe.Connect();

                StreamString reader = new StreamString(inPipe);
                StreamString writer = new StreamString(outPipe);
                string mode;
                while ((mode = reader.ReadString()) != null && mode != "EXIT")
                {
                    if (mode == "r+l" || mode == "center") writer.WriteString("oa");
                }
            }
        }
    }
}
