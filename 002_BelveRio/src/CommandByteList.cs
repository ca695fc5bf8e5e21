/*
 * Builds a zero-filled 64-byte command packet. Byte 0 holds the command code, and depending on the
 * constructor the packet carries either one parameter byte in byte 1 or a run of 32-bit values
 * from byte 8 onward.
 */
using System;
using System.Text;

namespace BelveRio
{
    class CommandByteList
    {
        public byte[] Command;

        public  CommandByteList()
        {
            Command = new byte[64];
        }

        public CommandByteList(Command1 _cmd)
        {
            Command = new byte[64];
            Command[0] = (byte)_cmd;
        }

        public CommandByteList(Command1 _cmd, uint[] _address)
        {
            Command = new byte[64];
            Command[0] = (byte)_cmd;

            // Each value takes four bytes in BitConverter's machine order, starting at 8 + 4*i.
            // Fourteen values fill the buffer exactly, and a fifteenth throws
            // IndexOutOfRangeException.
            for (int i = 0; i < _address.Length; i++)
            {
                byte[] temp = BitConverter.GetBytes(_address[i]);
                Command[8 + (i * 4) + 0] = temp[0];
                Command[8 + (i * 4) + 1] = temp[1];
                Command[8 + (i * 4) + 2] = temp[2];
                Command[8 + (i * 4) + 3] = temp[3];
            }
        }

        public CommandByteList(Command1 _cmd, byte _para)
        {
            Command = new byte[64];
            Command[0] = (byte)_cmd;
            Command[1] = (byte)_para;
        }
    }
}
