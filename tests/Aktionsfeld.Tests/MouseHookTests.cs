using MouseHookBase;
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
            Pfade.pfadeInitialisieren();
            AutoResetEvent raised = new AutoResetEvent(false);
            MHookManagement hook = new MHookManagement();
            hook.Listen = true;
            hook.OnStartActionfieldMouse += (sender) => raised.Set();

            hook.MouseHookMode = MouseHookMode.Left;
            Assert.True(raised.WaitOne(10000));

            hook.MouseHookMode = MouseHookMode.None;
            Assert.False(hook.IsHooked);

            hook.MouseHookMode = MouseHookMode.Middle;
            Assert.True(raised.WaitOne(10000));
            hook.MouseHookMode = MouseHookMode.None;
        }
    }
}
