/*
 * Turns timer requests into 64-byte packets with command code 34. Each public method only chooses
 * a TIM_FUNC code and forwards to the CommandByte overload that matches its argument type. Every
 * overload puts the timer in addr0 and its own argument in fixed slots, then marshals the
 * INSTRUCTION into the start of a zeroed 64-byte array through a temporary unmanaged buffer. A
 * receiver tells the requests apart only by the function code, because the four channel variants
 * of OCxInit, OCxPreloadConfig and SetComparex differ in nothing else.
 */
using System;
using System.Runtime.InteropServices;

namespace BelveRio
{
    static class STM32F10x_TIM
    {
        #region TIM FUNC
        /// <summary>
        /// This goes through the type-only overload, which reuses the time-base packing with a
        /// default-constructed settings object.
        /// </summary>
        internal static byte[] TIM_DeInit(TIM_TYPE _type)
        {
            return CommandByte(TIM_FUNC.TIM_DeInit, _type);
        }
        internal static byte[] TIM_TimeBaseInit(TIM_TYPE _type, TIM_TimeBaseInitTypeDef _def)
        {
            return CommandByte(TIM_FUNC.TIM_TimeBaseInit, _type, _def);
        }
        internal static byte[] TIM_OC1Init(TIM_TYPE _type, TIM_OCInitTypeDef _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC1Init, _type, _def);
        }
        internal static byte[] TIM_OC2Init(TIM_TYPE _type, TIM_OCInitTypeDef _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC2Init, _type, _def);
        }
        internal static byte[] TIM_OC3Init(TIM_TYPE _type, TIM_OCInitTypeDef _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC3Init, _type, _def);
        }
        internal static byte[] TIM_OC4Init(TIM_TYPE _type, TIM_OCInitTypeDef _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC4Init, _type, _def);
        }
        /// <summary>
        /// The three on/off functions share the bool overload, so the flag lands in addr6 as 1 or
        /// 0.
        /// </summary>
        internal static byte[] TIM_Cmd(TIM_TYPE _type, bool _enable)
        {
            return CommandByte(TIM_FUNC.TIM_Cmd, _type, _enable);
        }
        internal static byte[] TIM_CtrlPWMOutputs(TIM_TYPE _type, bool _enable)
        {
            return CommandByte(TIM_FUNC.TIM_CtrlPWMOutputs, _type, _enable);
        }
        internal static byte[] TIM_ARRPreloadConfig(TIM_TYPE _type, bool _enable)
        {
            return CommandByte(TIM_FUNC.TIM_ARRPreloadConfig, _type, _enable);
        }
        /// <summary>
        /// The preload variants send the state value in addr1.
        /// </summary>
        internal static byte[] TIM_OC1PreloadConfig(TIM_TYPE _type, TIM_OCPRELOAD_STATE _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC1PreloadConfig, _type, _def);
        }
        internal static byte[] TIM_OC2PreloadConfig(TIM_TYPE _type, TIM_OCPRELOAD_STATE _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC2PreloadConfig, _type, _def);
        }
        internal static byte[] TIM_OC3PreloadConfig(TIM_TYPE _type, TIM_OCPRELOAD_STATE _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC3PreloadConfig, _type, _def);
        }
        internal static byte[] TIM_OC4PreloadConfig(TIM_TYPE _type, TIM_OCPRELOAD_STATE _def)
        {
            return CommandByte(TIM_FUNC.TIM_OC4PreloadConfig, _type, _def);
        }

        /// <summary>
        /// The SetCompare variants share the UInt16 overload, which puts the duty value in addr3
        /// and widens it to uint. For example, a duty of 500 is sent as 500.
        /// </summary>
        internal static byte[] TIM_SetCompare1(TIM_TYPE _type, UInt16 _duty)
        {
            return CommandByte(TIM_FUNC.TIM_SetCompare1, _type, _duty);
        }
        internal static byte[] TIM_SetCompare2(TIM_TYPE _type, UInt16 _duty)
        {
            return CommandByte(TIM_FUNC.TIM_SetCompare2, _type, _duty);
        }
        internal static byte[] TIM_SetCompare3(TIM_TYPE _type, UInt16 _duty)
        {
            return CommandByte(TIM_FUNC.TIM_SetCompare3, _type, _duty);
        }
        internal static byte[] TIM_SetCompare4(TIM_TYPE _type, UInt16 _duty)
        {
            return CommandByte(TIM_FUNC.TIM_SetCompare4, _type, _duty);
        }
        #endregion

        #region local function
        /// <summary>
        /// only _type _duty
        /// </summary>
        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type, UInt16 _duty)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 34;
            _i.func = (byte)_func;

            _i.addr0 = (uint)_type;
            // Only addr0 and addr3 are set here, and every other field stays at its default.
            _i.addr3 = _duty;

            int _Size = Marshal.SizeOf(_i);
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }

        /// <summary>
        /// only _type _enable
        /// </summary>
        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type, bool _enable)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 34;
            _i.func = (byte)_func;

            _i.addr0 = (uint)_type;
            // Convert.ToUInt32 maps true to 1 and false to 0.
            _i.addr6 = Convert.ToUInt32(_enable);

            int _Size = Marshal.SizeOf(_i);
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }

        /// <summary>
        /// addr0 _type
        /// </summary>
        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type, TIM_TimeBaseInitTypeDef _def)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 34;
            _i.func = (byte)_func;

            _i.addr0 = (uint)_type;
            // The prescaler, counter mode, period, clock division and repetition counter go into
            // addr1 to addr5 in that order, with the enums cast to uint.
            _i.addr1 = _def.TIM_Prescaler;
            _i.addr2 = (uint)_def.TIM_CounterMode;
            _i.addr3 = _def.TIM_Period;
            _i.addr4 = (uint)_def.TIM_ClockDivision;
            _i.addr5 = _def.TIM_RepetitionCounter;

            int _Size = Marshal.SizeOf(_i);
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }

        #region only TYPE function
        /// <summary>
        /// 只有addr0
        /// </summary>
        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type)
        {
            // The default settings object makes addr1 to addr5 carry its field values, so this
            // packet differs from a TimeBaseInit packet only in the function code and whatever the
            // defaults hold.
            return CommandByte(_func, _type, new TIM_TimeBaseInitTypeDef());
        }
        #endregion

        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type, TIM_OCPRELOAD_STATE _def)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 34;
            _i.func = (byte)_func;
            _i.addr0 = (uint)_type;
            // The preload state is cast to its underlying number.
            _i.addr1 = (uint)_def;

            int _Size = Marshal.SizeOf(_i);
            IntPtr _intPtr = Marshal.AllocHGlobal(_Size);
            Marshal.StructureToPtr(_i, _intPtr, true);

            Marshal.Copy(_intPtr, _array, 0, _Size);
            Marshal.FreeHGlobal(_intPtr);

            return _array;
        }
        internal static byte[] CommandByte(TIM_FUNC _func, TIM_TYPE _type, TIM_OCInitTypeDef _def)
        {
            INSTRUCTION _i = new INSTRUCTION();
            byte[] _array = new byte[64];

            _i.command = 34;
            _i.func = (byte)_func;
            _i.addr0 = (uint)_type;

            // The output-compare settings fill addr1 to addr5 and data0 to data2. The fields
            // assigned without a cast already convert implicitly to uint.
            _i.addr1 = (uint)_def.TIM_OCMode;
            _i.addr2 = (uint)_def.TIM_OutputState;
            _i.addr3 = _def.TIM_OutputNState;
            _i.addr4 = _def.TIM_Pulse;
            _i.addr5 = (uint)_def.TIM_OCPolarity;
            _i.data0 = _def.TIM_OCNPolarity;
            _i.data1 = _def.TIM_OCIdleState;
            _i.data2 = _def.TIM_OCNIdleState;

            // As in the other overloads, the bytes past the marshalled size stay zero, and the
            // buffer is freed before the method returns.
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
