/*
 * Builds the 64-byte packet for system commands. The packet carries command code 2, the function
 * code and one 32-bit value in addr0, packed by marshalling an INSTRUCTION into the front of a
 * zeroed array.
 */
using System;
using System.Runtime.InteropServices;

namespace BelveRio
{
    static class STM32F10x
    {
        #region SysTick para
        internal enum TickSpeed
        {
            _1mS,
        }
        #endregion


        public static byte[] SysTick_Config(uint _tick)
        {
            return CommandByte(SYSTEM_FUNC.SysTick_Config , _tick);
        }


        #region local function
        /// <summary>
        /// 組合通用指令
        /// </summary>
        internal static byte[] CommandByte(SYSTEM_FUNC _para, UInt32 _speed)
        {
            INSTRUCTION _i = new INSTRUCTION();

            byte[] _array = new byte[64];

            _i.command = 2;
            _i.func = (byte)_para;

            _i.addr0 = _speed;

            // The size comes from the INSTRUCTION layout. Bytes past it stay zero, and a layout
            // larger than 64 bytes would make Marshal.Copy throw.
            int _Size = Marshal.SizeOf(_i);
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }
        #endregion
    }
}
