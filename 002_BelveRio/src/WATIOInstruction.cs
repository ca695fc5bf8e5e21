/*
 * Holds one 64-byte command in unpacked form, made of a command byte, seven parameter bytes, seven
 * 32-bit addr words and seven 32-bit data words. The byte[] constructor reads the layout bytes 0,
 * 1–7, 8–35 and 36–63, and ToByteArray writes the fields back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BelveRio
{
    class WATIOInstruction
    {
        public byte command;
        public byte[] para;// 0~6 
        public uint[] addr;// 0~6
        public uint[] data;// 0~6

        public WATIOInstruction()
        {
            para = new byte[7];
            addr = new uint[7];
            data = new uint[7];
        }

        public WATIOInstruction(byte[] _cmd)
        {
            para = new byte[7];
            addr = new uint[7];
            data = new uint[7];

            // _cmd must hold at least 64 bytes, because shorter input throws
            // IndexOutOfRangeException in the loops below.
            command = _cmd[0];
            for (int i = 0; i < 7; i++)
            {
                para[i] = _cmd[1 + i];
            }

            for (int i = 0; i < 7; i++)
            {
                addr[i] = 0;
                // Walking j from 3 down to 0 and shifting left each time makes byte offset+3 the
                // most significant, so each word is read little-endian. For example, bytes 01 00
                // 00 00 at 8..11 give addr[0] = 1.
                for (int j = 3; j >= 0; j--)
                {
                    addr[i] <<= 8;
                    addr[i] += Convert.ToUInt32(_cmd[8 + (i * 4) + j]);
                }
            }

            for (int i = 0; i < 7; i++)
            {
                data[i] = 0;
                for (int j = 3; j >= 0; j--)
                {
                    data[i] <<= 8;
                    data[i] += Convert.ToUInt32(_cmd[36 + (i * 4) + j]);
                }
            }
        }

        public List<byte> ToByteArray()
        {
            List<byte> _array = new List<byte>();
            _array.Add(command);
            _array.AddRange(para);

            // BitConverter writes in machine byte order, which matches the little-endian read
            // above on a little-endian host. The output totals 1 + 7 + 28 + 28 = 64 bytes.
            for (int i = 0; i < 7; i++)
                _array.AddRange(BitConverter.GetBytes(addr[i]));

            for (int i = 0; i < 7; i++)
                _array.AddRange(BitConverter.GetBytes(data[i]));

            return _array;
        }
    }
}
