/*
 * Turns GPIO operations into 64-byte command packets, and maps board pin names and pin bitmasks
 * onto STM32 port and pin numbers for each board model. Each GPIO_ wrapper passes its arguments to
 * a CommandByte overload. That overload sets command code 26 and the GPIO_FUNC code, then places
 * the remaining arguments in the packet. Most overloads fill an INSTRUCTION struct and marshal it
 * through unmanaged memory into a zeroed buffer. The port-only overload writes its bytes directly.
 * The two conversion methods are lookups keyed by ZenribexType and share no state with the packet
 * builders.
 */
namespace BelveRio
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds no fields, so every call returns a new buffer or array and no call order is required.
    /// </summary>
    internal static class STM32F10x_GPIO
    {
        #region GPIO 函数

        /// <summary>
        /// Port-only packet: it goes through the overload that writes bytes 0, 1 and 8 by hand
        /// instead of through INSTRUCTION.
        /// </summary>
        internal static byte[] GPIO_DeInit(BelveRio.STM32_GPIO _gpio)
        {
            return CommandByte(GPIO_FUNC.GPIO_DeInit, _gpio);
        }

        /// <summary>
        /// Speed and mode go into para0 and para1, and port and pin into addr0 and addr1, through
        /// the five-argument CommandByte.
        /// </summary>
        internal static byte[] GPIO_Init(BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin, GPIOSpeed_TypeDef _speed, GPIOMode_TypeDef _mode)
        {
            return CommandByte(GPIO_FUNC.GPIO_Init, _gpio, _pin, _speed, _mode);
        }

        /// <summary>
        /// Builds the same packet as the other GPIO_Init, taking port and pin from a GPIOPortPin
        /// such as one returned by GetGPIO.
        /// </summary>
        internal static byte[] GPIO_Init(GPIOPortPin _gppp, GPIOSpeed_TypeDef _speed, GPIOMode_TypeDef _mode)
        {
            return CommandByte(GPIO_FUNC.GPIO_Init, _gppp.gpio, _gppp.pin, _speed, _mode);
        }

        /// <summary>
        /// The GPIOPortPin overload and the explicit port-and-pin overload build identical packets
        /// for the same pin, and set and reset differ only in the function code.
        /// </summary>
        internal static byte[] GPIO_SetBits(GPIOPortPin _gppp)
        {
            return CommandByte(GPIO_FUNC.GPIO_SetBits, _gppp.gpio, _gppp.pin);
        }

        internal static byte[] GPIO_SetBits(BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin)
        {
            return CommandByte(GPIO_FUNC.GPIO_SetBits, _gpio, _pin);
        }

        internal static byte[] GPIO_ResetBits(GPIOPortPin _gppp)
        {
            return CommandByte(GPIO_FUNC.GPIO_ResetBits, _gppp.gpio, _gppp.pin);
        }

        internal static byte[] GPIO_ResetBits(BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin)
        {
            return CommandByte(GPIO_FUNC.GPIO_ResetBits, _gpio, _pin);
        }

        /// <summary>
        /// Encoded like SetBits and ResetBits, with only port and pin besides the function code.
        /// </summary>
        internal static byte[] GPIO_WriteBit(BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin)
        {
            return CommandByte(GPIO_FUNC.GPIO_WriteBit, _gpio, _pin);
        }

        /// <summary>
        /// The remap value goes into addr4 and the flag into data0, as 1 for true and 0 for false.
        /// </summary>
        internal static byte[] GPIO_PinRemapConfig(GPIO_REMAP _remap, bool _b)
        {
            return CommandByte(GPIO_FUNC.GPIO_PinRemapConfig, _remap, _b);
        }

        /// <summary>
        /// Built like GPIO_DeInit, as a port-only packet. This method only builds the request
        /// bytes.
        /// </summary>
        internal static byte[] GPIO_ReadInputData(BelveRio.STM32_GPIO _gpio)
        {
            return CommandByte(GPIO_FUNC.GPIO_ReadInputData, _gpio);
        }

        internal static byte[] GPIO_ReadInputDataBit(BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin)
        {
            return CommandByte(GPIO_FUNC.GPIO_ReadInputDataBit, _gpio, _pin);
        }

        /// <summary>
        /// Carries only the command and function codes, and all other bytes of the 64 stay zero.
        /// </summary>
        internal static byte[] GPIO_ReadInputAll()
        {
            return CommandByte(GPIO_FUNC.GPIO_ReadInputAll);
        }

        #endregion GPIO 函数

        #region 基础UCB指令

        /// <summary>
        /// Marshals an INSTRUCTION in which only command and func are set. The struct is copied
        /// into unmanaged memory and then into the first Marshal.SizeOf bytes of the 64-byte array,
        /// and bytes past the struct stay zero. If the marshaled size were over 64, Marshal.Copy
        /// would throw instead of truncating.
        /// </summary>
        internal static byte[] CommandByte(GPIO_FUNC _para)
        {
            INSTRUCTION ins = new INSTRUCTION();
            // Always 64 bytes whatever the struct size, and unassigned positions keep the zero
            // from array initialisation.
            byte[] tempbyte = new byte[64];
            ins.command = 26;
            ins.func = (byte)_para;
            int size = Marshal.SizeOf(ins);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            // The struct's marshaling layout decides where each field lands in the packet, not the
            // order of the assignments above.
            Marshal.StructureToPtr(ins, ptr, true);
            Marshal.Copy(ptr, tempbyte, 0, size);
            // The returned array holds its own copy of the bytes, so releasing the unmanaged block
            // here does not affect it.
            Marshal.FreeHGlobal(ptr);
            return tempbyte;
        }
        /// <summary>
        /// Writes the packet by hand: byte 0 is command 26, byte 1 is the function code and byte 8
        /// is the port value cast to a byte. Every other byte is zero.
        /// </summary>
        internal static byte[] CommandByte(GPIO_FUNC _para, BelveRio.STM32_GPIO _gpio)
        {
            byte[] tempbyte = new byte[64];
            tempbyte[0] = 26;
            tempbyte[1] = (byte)_para;
            tempbyte[8] = (byte)_gpio;
            return tempbyte;
        }

        /// <summary>
        /// Port goes to addr0 and pin to addr1; both enum values are cast straight to uint, so the
        /// enum's numeric value reaches the packet unchanged.
        /// </summary>
        internal static byte[] CommandByte(GPIO_FUNC _para, BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin)
        {
            INSTRUCTION ins = new INSTRUCTION();
            byte[] tempbyte = new byte[64];
            ins.command = 26;
            ins.func = (byte)_para;
            ins.addr0 = (uint)_gpio;
            ins.addr1 = (uint)_pin;
            int size = Marshal.SizeOf(ins);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ins, ptr, true);
            Marshal.Copy(ptr, tempbyte, 0, size);
            Marshal.FreeHGlobal(ptr);
            return tempbyte;
        }

        /// <summary>
        /// Used only by GPIO_PinRemapConfig. It sets addr4 and data0 and leaves addr0, addr1 and
        /// the para fields at their defaults.
        /// </summary>
        internal static byte[] CommandByte(GPIO_FUNC _para, GPIO_REMAP _remap, bool _b)
        {
            INSTRUCTION ins = new INSTRUCTION();
            byte[] tempbyte = new byte[64];
            ins.command = 26;
            ins.func = (byte)_para;
            ins.addr4 = (uint)_remap;
            // Convert.ToUInt32(bool) yields 1 for true and 0 for false.
            ins.data0 = Convert.ToUInt32(_b);
            int size = Marshal.SizeOf(ins);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ins, ptr, true);
            Marshal.Copy(ptr, tempbyte, 0, size);
            Marshal.FreeHGlobal(ptr);
            return tempbyte;
        }

        /// <summary>
        /// The fullest overload, used by both GPIO_Init wrappers. Speed and mode are narrowed to
        /// bytes for para0 and para1, while port and pin stay 32-bit in addr0 and addr1.
        /// </summary>
        internal static byte[] CommandByte(GPIO_FUNC _para, BelveRio.STM32_GPIO _gpio, GPIO_PIN _pin, GPIOSpeed_TypeDef _speed, GPIOMode_TypeDef _mode)
        {
            INSTRUCTION ins = new INSTRUCTION();
            byte[] tempbyte = new byte[64];
            ins.command = 26;
            ins.func = (byte)_para;
            ins.para0 = (byte)_speed;
            ins.para1 = (byte)_mode;
            ins.addr0 = (uint)_gpio;
            ins.addr1 = (uint)_pin;
            int size = Marshal.SizeOf(ins);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ins, ptr, true);
            Marshal.Copy(ptr, tempbyte, 0, size);
            Marshal.FreeHGlobal(ptr);
            return tempbyte;
        }

        #endregion 基础UCB指令

        #region 转换函数

        /// <summary>
        /// 转换函数，将ZEOPort形式的pin数据（单bit代表一个pin）转换为uint[3]的STM32形式。
        /// </summary>
        /// <param name="_port">ZENRIBEXPort</param>
        /// <param name="type">ZEO的型号</param>
        /// <returns>uint[3]</returns>
        internal static uint[] ConvertToZENRIBEXPort(uint[] _port, ZenribexType type)
        {
            // A list is used because the result length depends on the model: one zero element for
            // TEST and for any model without a case, including Cherry, and three words for S.
            List<uint> tempPort = new List<uint>();
            switch (type)
            {
                // TEST ignores _port entirely and returns {0}.
                case ZenribexType.TEST:
                    tempPort.Add(0);
                    break;
                case ZenribexType.S:
                    // For S, each input bit is tested on its own and ORed into the A or B word
                    // named in its trailing comment. Input bits with no test, such as bits 11 and
                    // 12 of _port[0] or bits 0 to 12 of _port[2], are dropped. hpc is never set,
                    // so the C word is always 0. _port must have at least three elements or the
                    // indexing throws IndexOutOfRangeException. Example: _port[0] = 0x401 sets hpb
                    // to 0x2000 from bit 0 and hpa to 0x1 from bit 10, giving {0x1, 0x2000, 0}.
                    uint hpa = 0, hpb = 0, hpc = 0;
                    if ((_port[0] & 0x00000001) == 0x00000001) { hpb |= 0x00002000; }    //PB13
                    if ((_port[0] & 0x00000002) == 0x00000002) { hpb |= 0x00004000; }    //PB14
                    if ((_port[0] & 0x00000004) == 0x00000004) { hpb |= 0x00008000; }    //PB15
                    if ((_port[0] & 0x00000008) == 0x00000008) { hpa |= 0x00010000; }    //PA16
                    if ((_port[0] & 0x00000010) == 0x00000010) { hpa |= 0x00008000; }    //PA15
                    if ((_port[0] & 0x00000020) == 0x00000020) { hpa |= 0x00004000; }    //PA14
                    if ((_port[0] & 0x00000040) == 0x00000040) { hpa |= 0x00002000; }    //PA13
                    if ((_port[0] & 0x00000080) == 0x00000080) { hpa |= 0x00001000; }    //PA12
                    if ((_port[0] & 0x00000100) == 0x00000100) { hpa |= 0x00000004; }    //PA2
                    if ((_port[0] & 0x00000200) == 0x00000200) { hpa |= 0x00000002; }    //PA1
                    if ((_port[0] & 0x00000400) == 0x00000400) { hpa |= 0x00000001; }    //PA0
                    if ((_port[0] & 0x00002000) == 0x00002000) { hpb |= 0x00000001; }    //PB0
                    if ((_port[0] & 0x00004000) == 0x00004000) { hpb |= 0x00000002; }    //PB1
                    if ((_port[0] & 0x00008000) == 0x00008000) { hpb |= 0x00000004; }    //PB2
                    // _port[1] bits 0 to 15 map in turn to A11, A10, A9, B3 to B9, then A8 down to
                    // A3.
                    if ((_port[1] & 0x00000001) == 0x00000001) { hpa |= 0x00000800; }    //PA11
                    if ((_port[1] & 0x00000002) == 0x00000002) { hpa |= 0x00000400; }    //PA10
                    if ((_port[1] & 0x00000004) == 0x00000004) { hpa |= 0x00000200; }    //PA9
                    if ((_port[1] & 0x00000008) == 0x00000008) { hpb |= 0x00000008; }    //PB3
                    if ((_port[1] & 0x00000010) == 0x00000010) { hpb |= 0x00000010; }    //PB4
                    if ((_port[1] & 0x00000020) == 0x00000020) { hpb |= 0x00000020; }    //PB5
                    if ((_port[1] & 0x00000040) == 0x00000040) { hpb |= 0x00000040; }    //PB6
                    if ((_port[1] & 0x00000080) == 0x00000080) { hpb |= 0x00000080; }    //PB7
                    if ((_port[1] & 0x00000100) == 0x00000100) { hpb |= 0x00000100; }    //PB8
                    if ((_port[1] & 0x00000200) == 0x00000200) { hpb |= 0x00000200; }    //PB9
                    if ((_port[1] & 0x00000400) == 0x00000400) { hpa |= 0x00000100; }    //PA8
                    if ((_port[1] & 0x00000800) == 0x00000800) { hpa |= 0x00000080; }    //PA7
                    if ((_port[1] & 0x00001000) == 0x00001000) { hpa |= 0x00000040; }    //PA6
                    if ((_port[1] & 0x00002000) == 0x00002000) { hpa |= 0x00000020; }    //PA5
                    if ((_port[1] & 0x00004000) == 0x00004000) { hpa |= 0x00000010; }    //PA4
                    if ((_port[1] & 0x00008000) == 0x00008000) { hpa |= 0x00000008; }    //PA3
                    // Only bits 13 to 15 of _port[2] are read, and they map to PB10, PB11 and
                    // PB12.
                    if ((_port[2] & 0x00002000) == 0x00002000) { hpb |= 0x00000400; }    //PB10
                    if ((_port[2] & 0x00004000) == 0x00004000) { hpb |= 0x00000800; }    //PB11
                    if ((_port[2] & 0x00008000) == 0x00008000) { hpb |= 0x00001000; }    //PB12
                    // Callers rely on this order: index 0 is port A, 1 is port B and 2 is port C.
                    tempPort.Add(hpa);
                    tempPort.Add(hpb);
                    tempPort.Add(hpc);
                    break;
                default:
                    // Any other model also gets the single-zero result, with _port never read.
                    tempPort.Add(0);
                    break;
            }
            return tempPort.ToArray();
        }

        /// <summary>
        /// 转换函数，取得_pn对应的GPIP和Pin。
        /// </summary>
        /// <param name="_pn">统一Pin名</param>
        /// <param name="type">ZEO的型号</param>
        /// <returns>GPIOPortPin</returns>
        internal static GPIOPortPin GetGPIO(PIN_NAME _pn, ZenribexType type)
        {
            // Each branch is a fixed table for one model. An unlisted PIN_NAME, or a model other
            // than TEST, Cherry or S, throws NotImplementedException, so callers must pass only
            // listed names or catch it.
            if (type == ZenribexType.TEST)
            {
                // TEST maps each name to the same port and pin number, except PA11, PA12 and PA16,
                // which go to C13, C14 and C15.
                switch (_pn)
                {
                    case PIN_NAME.PA0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._0);
                    case PIN_NAME.PA1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._1);
                    case PIN_NAME.PA2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._2);
                    case PIN_NAME.PA3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._3);
                    case PIN_NAME.PA4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._4);
                    case PIN_NAME.PA5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._5);
                    case PIN_NAME.PA6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._6);
                    case PIN_NAME.PA7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._7);
                    case PIN_NAME.PA8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._8);
                    case PIN_NAME.PA9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._9);
                    case PIN_NAME.PA10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._10);
                    case PIN_NAME.PA11:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._13);
                    case PIN_NAME.PA12:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._14);
                    case PIN_NAME.PA13:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._13);
                    case PIN_NAME.PA14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._14);
                    case PIN_NAME.PA15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._15);
                    case PIN_NAME.PA16:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._15);
                    case PIN_NAME.PB0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._0);
                    case PIN_NAME.PB1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._1);
                    case PIN_NAME.PB2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._2);
                    case PIN_NAME.PB3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._3);
                    case PIN_NAME.PB4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._4);
                    case PIN_NAME.PB5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._5);
                    case PIN_NAME.PB6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._6);
                    case PIN_NAME.PB7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._7);
                    case PIN_NAME.PB8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._8);
                    case PIN_NAME.PB9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._9);
                    case PIN_NAME.PB10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._10);
                    case PIN_NAME.PB11:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._11);
                    case PIN_NAME.PB12:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._12);
                    case PIN_NAME.PB13:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._13);
                    case PIN_NAME.PB14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._14);
                    case PIN_NAME.PB15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._15);
                    default:
                        throw new NotImplementedException();
                }
            }
            else if (type == ZenribexType.Cherry)
            {
                // Cherry keeps the plain mapping for PA0 to PA10, PA13 to PA15 and PB0 to PB15.
                switch (_pn)
                {
                    case PIN_NAME.PA0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._0);
                    case PIN_NAME.PA1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._1);
                    case PIN_NAME.PA2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._2);
                    case PIN_NAME.PA3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._3);
                    case PIN_NAME.PA4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._4);
                    case PIN_NAME.PA5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._5);
                    case PIN_NAME.PA6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._6);
                    case PIN_NAME.PA7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._7);
                    case PIN_NAME.PA8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._8);
                    case PIN_NAME.PA9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._9);
                    case PIN_NAME.PA10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._10);
                    case PIN_NAME.PA11:
                    case PIN_NAME.PA12:
                    case PIN_NAME.PA16:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._0);
                    case PIN_NAME.PA13:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._13);
                    case PIN_NAME.PA14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._14);
                    case PIN_NAME.PA15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._15);
                    case PIN_NAME.PB0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._0);
                    case PIN_NAME.PB1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._1);
                    case PIN_NAME.PB2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._2);
                    case PIN_NAME.PB3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._3);
                    case PIN_NAME.PB4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._4);
                    case PIN_NAME.PB5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._5);
                    case PIN_NAME.PB6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._6);
                    case PIN_NAME.PB7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._7);
                    case PIN_NAME.PB8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._8);
                    case PIN_NAME.PB9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._9);
                    case PIN_NAME.PB10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._10);
                    case PIN_NAME.PB11:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._11);
                    case PIN_NAME.PB12:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._12);
                    case PIN_NAME.PB13:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._13);
                    case PIN_NAME.PB14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._14);
                    case PIN_NAME.PB15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._15);
                    default:
                        throw new NotImplementedException();
                }
            }
            else if (type == ZenribexType.S)
            {
                // The S table is largely reordered. For example, PA0 is A10, PA3 is B15, PB0 is
                // A13 and PB10 is C13. It must stay consistent with the bit table in
                // ConvertToZENRIBEXPort for the S model.
                switch (_pn)
                {
                    case PIN_NAME.PA0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._10);
                    case PIN_NAME.PA1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._9);
                    case PIN_NAME.PA2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._8);
                    case PIN_NAME.PA3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._15);
                    case PIN_NAME.PA4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._14);
                    case PIN_NAME.PA5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._13);
                    case PIN_NAME.PA6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._12);
                    case PIN_NAME.PA7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._11);
                    case PIN_NAME.PA8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._10);
                    case PIN_NAME.PA9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._2);
                    case PIN_NAME.PA10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._1);
                    // PA9 to PA11 run downward through B2, B1 and B0, and PA12 to PA16 run
                    // downward from A7 to A3.
                    case PIN_NAME.PA11:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._0);
                    case PIN_NAME.PA12:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._7);
                    case PIN_NAME.PA13:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._6);
                    case PIN_NAME.PA14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._5);
                    case PIN_NAME.PA15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._4);
                    case PIN_NAME.PA16:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._3);
                    // PB0 to PB2 go to A13 to A15, and PB3 to PB9 keep their own numbers on port
                    // B.
                    case PIN_NAME.PB0:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._13);
                    case PIN_NAME.PB1:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._14);
                    case PIN_NAME.PB2:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._15);
                    case PIN_NAME.PB3:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._3);
                    case PIN_NAME.PB4:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._4);
                    case PIN_NAME.PB5:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._5);
                    case PIN_NAME.PB6:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._6);
                    case PIN_NAME.PB7:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._7);
                    case PIN_NAME.PB8:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._8);
                    case PIN_NAME.PB9:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.B, GPIO_PIN._9);
                    case PIN_NAME.PB10:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._13);
                    case PIN_NAME.PB11:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._14);
                    case PIN_NAME.PB12:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.C, GPIO_PIN._15);
                    case PIN_NAME.PB13:
                        // PB13 to PB15 wrap to the low pins A0, A1 and A2.
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._0);
                    case PIN_NAME.PB14:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._1);
                    case PIN_NAME.PB15:
                        return new GPIOPortPin(BelveRio.STM32_GPIO.A, GPIO_PIN._2);
                    default:
                        throw new NotImplementedException();
                }
            }
            else
            {
                // Reached for any ZenribexType other than TEST, Cherry or S.
                // ConvertToZENRIBEXPort, in contrast, returns {0} for such models instead of
                // throwing.
                throw new NotImplementedException();
            }
        }
        #endregion 转换函数
    }
}
