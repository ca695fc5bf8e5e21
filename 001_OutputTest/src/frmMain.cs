/*
 * Maps a panel of checkboxes onto board output pins through one ZenribexLib instance. On load the
 * form opens the board, initialises it, shows its type and version, sets every port to output and
 * resets all pins. After that, each PA/PB checkbox's CheckedChanged event goes through
 * chbPORT_CheckedChanged to WritePin, which writes that box's checked state to its matching pin.
 * Closing the form calls Close on the same instance.
 */
using System;
using System.Windows.Forms;
using BelveRio;

namespace OutputTest
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Created with the form and shared by Load, every pin write and FormClosing, so all
        /// hardware calls use this one connection.
        /// </summary>
        BelveRio.ZenribexLib ZENRIBEX = new BelveRio.ZenribexLib();

        public frmMain()
        {
            // The designer leaves the PA/PB boxes unchecked, so no CheckedChanged fires here, and
            // no Pin_Write runs before Load opens the board.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Open comes first, then InitZenribex, and only then the board queries and pin setup;
            // FormClosing's Close pairs with this Open.
            ZENRIBEX.Open();
            ZENRIBEX.InitZenribex(0);
            lblBoardInfo.Text = "ZENRIBEX-" + ZENRIBEX.GetZeroType().ToString() + ", " + ZENRIBEX.GetBoardVersion();
            // Pins are set to output and then reset, so the hardware starts from a known state
            // before any checkbox writes to it.
            ZENRIBEX.PORT_DirOutputALL();
            ZENRIBEX.Pin_Reset(ZENRIBEX.PIN_ALL);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.board-vendor.example");
        }

        private void chbPORT_CheckedChanged(object sender, EventArgs e)
        {
            // The `as` cast yields null for a sender that is not a CheckBox, and WritePin then
            // matches no branch and writes nothing.
            WritePin(sender as CheckBox);
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ZENRIBEX.Close();
        }

        /// <summary>
        /// Compares the sender by reference against each pin checkbox, so at most one branch fires.
        /// For example, ticking chbPA3 calls Pin_Write(PA3, true), and unticking it calls
        /// Pin_Write(PA3, false). A new pin checkbox needs both a line here and the CheckedChanged
        /// hookup in the designer.
        /// </summary>
        private void WritePin(CheckBox _chb)
        {
            if (_chb == chbPA0) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA0, _chb.Checked);
            if (_chb == chbPA1) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA1, _chb.Checked);
            if (_chb == chbPA2) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA2, _chb.Checked);
            if (_chb == chbPA3) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA3, _chb.Checked);
            if (_chb == chbPA4) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA4, _chb.Checked);
            if (_chb == chbPA5) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA5, _chb.Checked);
            if (_chb == chbPA6) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA6, _chb.Checked);
            if (_chb == chbPA7) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA7, _chb.Checked);
            if (_chb == chbPA8) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA8, _chb.Checked);
            if (_chb == chbPA9) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA9, _chb.Checked);
            if (_chb == chbPA10) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA10, _chb.Checked);
            if (_chb == chbPA11) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA11, _chb.Checked);
            if (_chb == chbPA12) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA12, _chb.Checked);
            if (_chb == chbPA13) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA13, _chb.Checked);
            if (_chb == chbPA14) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA14, _chb.Checked);
            if (_chb == chbPA15) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA15, _chb.Checked);
            if (_chb == chbPA16) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PA16, _chb.Checked);

            if (_chb == chbPB0) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB0, _chb.Checked);
            if (_chb == chbPB1) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB1, _chb.Checked);
            if (_chb == chbPB2) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB2, _chb.Checked);
            if (_chb == chbPB3) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB3, _chb.Checked);
            if (_chb == chbPB4) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB4, _chb.Checked);
            if (_chb == chbPB5) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB5, _chb.Checked);
            if (_chb == chbPB6) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB6, _chb.Checked);
            if (_chb == chbPB7) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB7, _chb.Checked);
            if (_chb == chbPB8) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB8, _chb.Checked);
            if (_chb == chbPB9) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB9, _chb.Checked);
            if (_chb == chbPB10) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB10, _chb.Checked);
            if (_chb == chbPB11) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB11, _chb.Checked);
            if (_chb == chbPB12) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB12, _chb.Checked);
            if (_chb == chbPB13) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB13, _chb.Checked);
            if (_chb == chbPB14) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB14, _chb.Checked);
            if (_chb == chbPB15) ZENRIBEX.Pin_Write(BelveRio.PIN_NAME.PB15, _chb.Checked);
        }
    }
}
