/*
 * Turns ADC requests into 64-byte command packets. Each builder fills an INSTRUCTION with the ADC
 * command group in its first byte, an ADC_FUNC code in its second and the arguments in the addr
 * and data words. It then marshals the struct to unmanaged memory and copies it into a fresh
 * array. ADC_DeInit and the two-argument CommandByte reuse the full CommandByte with a default
 * settings struct, while ADC_RegularChannelConfig lays out its own four arguments. The enums
 * mirror ADC constants, and their numeric values are what reach the packet.
 */
using System;
using System.Runtime.InteropServices;

namespace BelveRio

#region Enum type define
{
    /// <summary>
    /// Zero-based unit selector whose value is written unchanged into addr0 of every ADC packet.
    /// </summary>
    enum ADC_TYPE
    {
        _1=0,
        _2=1,   
    }
    /// <summary>
    /// ADC_RegularChannelConfig casts these values straight into addr1, so the member value is the
    /// channel index sent.
    /// </summary>
    enum STM32_ADC_CHANNEL
    {
        ADC_Channel_0=0,
        ADC_Channel_1=1,
        ADC_Channel_2=2,
        ADC_Channel_3=3,
        ADC_Channel_4=4,
        ADC_Channel_5=5,
        ADC_Channel_6=6,
        ADC_Channel_7=7,
        ADC_Channel_8=8,
        ADC_Channel_9=9,
        ADC_Channel_10=10,
        ADC_Channel_11=11,
        ADC_Channel_12=12,
        ADC_Channel_13=13,
        ADC_Channel_14=14,
        ADC_Channel_15=15,
        ADC_Channel_16=16,
        ADC_Channel_17=17,
    }
    
#endregion
}

namespace BelveRio

#region STRUCT type define
{
    /// <summary>
    /// CommandByte maps these fields in order: mode to addr1, the two bools to addr2 and addr3 as 0
    /// or 1, trigger to addr4, alignment to addr5 and channel count to data0. A default instance
    /// sends zero in every one of those slots.
    /// </summary>
    struct ADC_InitTypeDef
    {
        /// <summary>
        /// The ADC working mode 
        /// </summary>
        public ADC_MODE ADC_Mode;
        
        /// <summary>
        /// Enable or disable the scan mode
        /// </summary>
        public bool ADC_ScanConvMode;
        
        /// <summary>
        /// Enable or disable the continuous mode, 
        /// </summary>
        public bool ADC_ContinuousConvMode;
        
        /// <summary>
        /// Define the external trigger source
        /// </summary>
        public ADC_EXT_TRIG ADC_ExternalTrigConv;
        
        /// <summary>
        /// Align to right or left
        /// </summary>
        public ADC_DATA_ALIGN ADC_DataAlign;
        
        /// <summary>
        /// Number of channels in the precency 
        /// </summary>
        public uint ADC_NbrOfChannel;
    }
    
#endregion
}

namespace BelveRio

#region enum defined type
{
    /// <summary>
    /// ADC Mode enabled
    /// </summary>
    enum ADC_MODE
    {
        /// <summary>
        /// Indenpendant mode
        /// </summary>
        ADC_Mode_Independent= 0x00000,
        
        /// <summary>
        /// Combined regulor and Injected simultaneous mode
        /// </summary>
        ADC_Mode_RegInjecSimult=0x10000,
        
        /// <summary>
        /// Combined regular simultaneous + alternate trigger mode
        /// </summary>
        ADC_Mode_RegSimult_AlterTrig=0x20000,
        
        /// <summary>
        /// Combined Injected simultaneous + fast interleaved mode
        /// </summary>
        ADC_Mode_InjecSimult_FastInterl=0x30000,
        
        /// <summary>
        /// Combined Injected simultaneous + slow interleaved mode
        /// </summary>
        ADC_Mode_InjecSimult_SlowInterl=0x40000,
        
        /// <summary>
        /// Injecte Simultaneous 
        /// </summary>
        ADC_Mode_InjecSimult=0x50000,
        
        /// <summary>
        /// Regular Simultaneous only
        /// </summary>
        ADC_Mode_RegSimult=0x60000,
        
        /// <summary>
        /// Fast interleaved only
        /// </summary>
        ADC_Mode_FastInterl=0x70000,
        
        /// <summary>
        /// Slow interleaved only
        /// </summary>
        ADC_Mode_SlowInterl=0x80000,
        
        /// <summary>
        /// Alternate Trigger only
        /// </summary>
        ADC_Mode_AlterTrig=0x90000,
    }
    
    /// <summary>
    /// Three-bit codes 0 to 7, sent as addr3 of a regular-channel packet; the code is an index, not
    /// the cycle count.
    /// </summary>
    enum ADC_SAMPLE_TIME
    {
        /// <summary>
        /// 1.5 cycles
        /// </summary>
        ADC_SampleTime_1Cycles5=0x00,
        /// <summary>
        /// 7.5 cycles
        /// </summary>
        ADC_SampleTime_7Cycles5=0x01,
        /// <summary>
        /// 13.5 cycless
        /// </summary>
        ADC_SampleTime_13Cycles5=0x02,
        /// <summary>
        /// 28.5 cycles
        /// </summary>
        ADC_SampleTime_28Cycles5=0x03,
        /// <summary>
        /// 41.5 cycles
        /// </summary>
        ADC_SampleTime_41Cycles5=0x04,
        /// <summary>
        /// 55.5 cycles
        /// </summary>
        ADC_SampleTime_55Cycles5=0x05,
        /// <summary>
        /// 71.5 cycles
        /// </summary>
        ADC_SampleTime_71Cycles5=0x06,
        /// <summary>
        /// 239.5 cycles
        /// </summary>
        ADC_SampleTime_239Cycles5=0x07    
    }
    /// <summary>
    /// Pairs of members share a value, for example T1_CC1 and T3_CC1 are both 0 and T1_CC2 and
    /// T2_CC3 are both 0x20000. The packet cannot tell such pairs apart, and converting a number
    /// back to this enum may yield either name.
    /// </summary>
    enum ADC_EXT_TRIG
    {
        ADC_ExternalTrigConv_T1_CC1=0x00000,
        ADC_ExternalTrigConv_T1_CC2=0x20000,
        ADC_ExternalTrigConv_T2_CC2=0x60000,
        ADC_ExternalTrigConv_T3_TRGO=0x80000,
        ADC_ExternalTrigConv_T4_CC4=0xA0000,
        ADC_ExternalTrigConv_Ext_IT11_TIM8_TRGO=0xC0000,
        ADC_ExternalTrigConv_T1_CC3=0x40000,
        ADC_ExternalTrigConv_None=0xE0000,
        ADC_ExternalTrigConv_T3_CC1= 0x00000,
        ADC_ExternalTrigConv_T2_CC3=0x20000, 
        ADC_ExternalTrigConv_T8_CC1=0x60000, 
        ADC_ExternalTrigConv_T8_TRGO=0x80000,
        ADC_ExternalTrigConv_T5_CC1=0xA0000,
        ADC_ExternalTrigConv_T5_CC3 =0xC0000, 
    }
    /// <summary>
    /// Left alignment is the single bit 0x800 and right alignment is zero, which is also what a
    /// default ADC_InitTypeDef sends.
    /// </summary>
    enum ADC_DATA_ALIGN
    {
        ADC_DataAlign_Right=0x00000,
        ADC_DataAlign_Left =0x00800,
    }
    /// <summary>
    /// The dividers step by 0x4000, so the four choices occupy a two-bit field at bits 14 and 15.
    /// </summary>
    enum ADC_clock_source
    {
        RCC_PCLK2_Div2=0x0000,
        RCC_PCLK2_Div4=0x4000,
        RCC_PCLK2_Div6=0x8000,
        RCC_PCLK2_Div8=0xC000,
    }
#endregion
}

namespace BelveRio

#region Private define 

{
    
    /// <summary>
    /// Each channel is a single bit from 1 to 128, so several channels can be OR-ed into one mask;
    /// channels 1, 3 and 8 give 1 | 4 | 128 = 133.
    /// </summary>
    public enum ADCChannel
    {
        _1=1,
        _2=2,
        _3=4,
        _4=8,
        _5=16,
        _6=32,
        _7=64,
        _8=128
    }

    public enum ADCSampleMode
    {
        Single=0,
        Continous=1,
    }

    /// <summary>
    /// Speed codes 0 to 3; the member name, not the value, carries the rate.
    /// </summary>
    public enum ADCSpeed1
    {
        _47K619Hz=0,
        _142K857Hz=1,
        _176K470Hz=2,
        _222K222Hz=3,
    }

    public delegate void eventADCReceived(byte[] bData);

    /// <summary>
    /// Packet builders only: each method returns a new 64-byte array and keeps no state between
    /// calls.
    /// </summary>
    internal static class STM32F10x_ADC
    {
        /// <summary>
        /// Each numeric value becomes byte 1 of the packet, so codes must stay below 256, and
        /// renumbering a member changes the command sent.
        /// </summary>
        internal enum ADC_FUNC
        {
            ADC_DeInit=0,
            ADC_Init=1,
            ADC_StructInit=2,
            ADC_Cmd=3,
            ADC_DMACmd=4,
            ADC_ITConfig=5,
            ADC_ResetCalibration=6,
            ADC_GetResetCalibrationStatus=7,
            ADC_StartCalibration=8,
            ADC_GetCalibrationStatus=9,
            ADC_SoftwareStartConvCmd=10,
            ADC_GetSoftwareStartConvStatus=11,
            ADC_DiscModeChannelCountConfig=12,
            ADC_DiscModeCmd=13,
            ADC_RegularChannelConfig=14,
            ADC_ExternalTrigConvCmd=15,
            ADC_GetConversionValue=16,
            ADC_GetDualModeConversionValue=17,
            ADC_AutoInjectedConvCmd=18,
            ADC_InjectedDiscModeCmd=19,
            ADC_ExternalTrigInjectedConvConfig=20,
            ADC_ExternalTrigInjectedConvCmd=21,
            ADC_SoftwareStartInjectedConvCmd=22,
            ADC_GetSoftwareStartInjectedConvCmdStatus=23,
            ADC_InjectedChannelConfig=24,
            ADC_InjectedSequencerLengthConfig=25,
            ADC_SetInjectedOffset=26,
            ADC_GetInjectedConversionValue=27,
            ADC_AnalogWatchdogCmd=28,
            ADC_AnalogWatchdogThresholdsConfig=29,
            ADC_AnalogWatchdogSingleChannelConfig=30,
            ADC_TempSensorVrefintCmd=31,
            ADC_GetFlagStatus=32,
            ADC_ClearFlag=33,
            ADC_GetITStatus=34,
            ADC_ClearITPendingBit=35,
        }



        //------ ADC_Init --------

        /// <summary>
        /// Initializes the peripharals register acording to ADC_InitTypedef 
        /// </summary>
        internal static byte[] ADC_Init(ADC_TYPE _type, ADC_InitTypeDef _def)
        {
            // Delegates to the three-argument CommandByte, so the settings land in addr1 to addr5
            // and data0.
            return CommandByte(ADC_FUNC.ADC_Init, _type, _def);
        }

        internal static byte[] ADC_RegularChannelConfig(ADC_TYPE _type, STM32_ADC_CHANNEL _ch,
            uint _rank, ADC_SAMPLE_TIME sampletime) 
        {
            // A fresh struct leaves every field not set below at zero, including para0 to para5
            // and data0 to data6.
            INSTRUCTION ins = new INSTRUCTION();
            // Sized to match the 64 bytes INSTRUCTION marshals to: eight one-byte fields plus
            // fourteen four-byte fields.
            byte[] _para = new byte[64];

            ins.command = (byte)Command1.CMD_ADC;
            ins.func = (byte)ADC_FUNC.ADC_RegularChannelConfig;

            // Argument order is unit, channel, rank, sample time in addr0 to addr3; unit _2,
            // channel 5, rank 1 and 7.5 cycles give addr0 = 1, addr1 = 5, addr2 = 1, addr3 = 1.
            ins.addr0 = (uint)_type;
            ins.addr1 = (uint)_ch;
            ins.addr2 = (uint)_rank;
            ins.addr3 = (uint)sampletime;
            // Marshalling through unmanaged memory yields the struct's bytes in field order and
            // host byte order; Copy throws if size exceeds the 64-byte array.
            int size = Marshal.SizeOf(ins);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ins, buffer, true);
            Marshal.Copy(buffer, _para, 0, size);
            // Freed right after the copy; the returned array holds its own bytes, so nothing
            // refers to the unmanaged buffer afterwards.
            Marshal.FreeHGlobal(buffer);
            return _para;
        }

        /// <summary>
        /// Only the unit matters here; the settings slots are sent as zero through the two-argument
        /// overload.
        /// </summary>
        internal static byte[] ADC_DeInit(ADC_TYPE _type)
        {
            return CommandByte(ADC_FUNC.ADC_DeInit, _type);
        }

        internal static byte[] CommandByte(ADC_FUNC _para, ADC_TYPE _type)
        {
            // default(ADC_InitTypeDef) makes mode, both bools, trigger, alignment and channel
            // count zero, so ADC_DeInit(ADC_TYPE._2) yields byte0 = 16, byte1 = 0, addr0 = 1 and
            // zeros elsewhere.
            return CommandByte(_para, _type, default(ADC_InitTypeDef));
        }


        /// <summary>
        /// Builds the command packet for an ADC function
        /// </summary>
        /// <param name="_para">ADC function</param>
        /// <param name="_type">ADC unit</param>
        /// <param name="_def">ADC settings</param>
        /// <returns>64 byte command packet</returns>
        internal static byte[] CommandByte(ADC_FUNC _para, ADC_TYPE _type, ADC_InitTypeDef _def) {
            INSTRUCTION ins = new INSTRUCTION();
            byte[] data = new byte[64];
            ins.command = (byte)Command1.CMD_ADC;
            ins.func = (byte)_para;
            ins.addr0 = (uint)_type;
            // The mode is already a shifted value such as 0x10000 and is passed through as is.
            ins.addr1 = (uint)_def.ADC_Mode;
            // A bool becomes 1 for true and 0 for false.
            ins.addr2 = Convert.ToUInt32(_def.ADC_ScanConvMode);
            ins.addr3 = Convert.ToUInt32(_def.ADC_ContinuousConvMode);
            ins.addr4 = (uint)_def.ADC_ExternalTrigConv;
            ins.addr5 = (uint)_def.ADC_DataAlign;
            
            // The channel count goes to data0, the first word after the seven addr words, at byte
            // offset 36.
            ins.data0 =_def.ADC_NbrOfChannel;
            
            // Same marshalling steps as ADC_RegularChannelConfig; the copy covers all 64 bytes of
            // the array.
            int size = Marshal.SizeOf(ins);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ins, buffer, true);
            Marshal.Copy(buffer, data, 0, size);
            Marshal.FreeHGlobal(buffer);
            return data;
        }
    }
#endregion private define
}
