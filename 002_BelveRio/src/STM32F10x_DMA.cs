/*
 * Turns DMA requests into 64-byte packets with command code 22. Each public method passes its
 * function code to a CommandByte overload. That overload fills an INSTRUCTION, always with the
 * DMA_TYPE in addr0, and copies the structure's marshalled bytes into a zeroed array through a
 * temporary unmanaged buffer. DeInit sends only the type, while Init also spreads the init
 * settings over the remaining slots.
 */
using System;
using System.Runtime.InteropServices;

namespace BelveRio
{
    static class STM32F10x_DMA
    {
        #region DMA FUNC
        internal static byte[] DMA_DeInit(DMA_TYPE _type)
        {
            return CommandByte(DMA_FUNC.DMA_DeInit, _type);
        }

        internal static byte[] DMA_Init( DMA_TYPE _type, DMA_InitTypeDef _initType)
        {
            return CommandByte(DMA_FUNC.DMA_Init, _type, _initType);
        }
        #endregion

        #region local function
        /// <summary>
        /// only addr0
        /// </summary>
        internal static byte[] CommandByte(DMA_FUNC _para, DMA_TYPE _type)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 22;
            _i.func = (byte)_para;

            // The DMA_TYPE is sent as its underlying number, and every other slot stays zero.
            _i.addr0 = (uint)_type;

            int _Size = Marshal.SizeOf(_i);
            IntPtr  _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }

        /// <summary>
        /// addr0 _type
        /// </summary>
        internal static byte[] CommandByte(DMA_FUNC _para, DMA_TYPE _type, DMA_InitTypeDef _initType)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 22;
            _i.func = (byte)_para;

            _i.addr0 = (uint)_type;

            // The peripheral address, memory address, direction, buffer size and both increment
            // flags fill addr1 to addr6. The two data sizes, the mode, the priority and the
            // memory-to-memory flag fill data0 to data4, and each enum is cast to uint.
            _i.addr1 = _initType.DMA_PeripheralBaseAddr;
            _i.addr2 = _initType.DMA_MemoryBaseAddr;
            _i.addr3 = (uint)_initType.DMA_DIR_PeripheralDST;
            _i.addr4 = _initType.DMA_BufferSize;
            _i.addr5 = (uint)_initType.DMA_PeripheralInc;
            _i.addr6 = (uint)_initType.DMA_MemoryInc;
            _i.data0 = (uint)_initType.DMA_PeripheralDataSize;
            _i.data1 = (uint)_initType.DMA_MemoryDataSize;
            _i.data2 = (uint)_initType.DMA_Mode;
            _i.data3 = (uint)_initType.DMA_Priority;
            _i.data4 = (uint)_initType.DMA_M2M;

            int _Size = Marshal.SizeOf(_i);
            // The unmanaged buffer is freed straight after the copy, so only the managed array
            // leaves the method.
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }
        #endregion
    }
}
