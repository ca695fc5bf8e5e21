using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelveRio;
using BoardStandIn;
using OutputTest;
using Xunit;

namespace Tests
{
    public class FrmMainTests
    {
        /// <summary>
        /// Reads a private instance field by name through reflection, so a renamed field makes
        /// GetValue fail on a null FieldInfo.
        /// </summary>
        private static object Field(object _owner, string _name)
        {
            return _owner.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_owner);
        }

        [Fact]
        public void PinBoxesDriveTheBoardUntilTheFormCloses()
        {
            ZenribexBoard board = ZenribexBoard.Instance;
            frmMain form = new frmMain();
            form.Show();
            ZenribexLib lib = (ZenribexLib)Field(form, "ZENRIBEX");
            try
            {
                Assert.Equal("ZENRIBEX-S, " + board.Version, form.Controls["lblBoardInfo"].Text);

                CheckBox pa0 = (CheckBox)form.Controls["chbPA0"];
                pa0.Checked = true;
                lib.WaitStandby();
                // On the S board PA0 is port A pin 10, so its latch bit is 0x0400.
                Assert.Equal(0x0400, board.Latch(0) & 0x0400);
                pa0.Checked = false;
                lib.WaitStandby();
                Assert.Equal(0, board.Latch(0) & 0x0400);
            }
            finally
            {
                form.Close();
            }
            // Join gives false if the worker still runs after five seconds after the form closed.
            Assert.True(((Thread)Field(lib, "threadADD")).Join(5000));
        }
    }
}
