using System;
using LibUsbDotNet.Main;
using LibUsbDotNet;
using LibUsbDotNet.LudaHelpers;
using LibUsbDotNet.Descriptors;

using System.Threading;


namespace BelveRio

#region struct defined based 

{
    /// <summary>
    /// Timer base struct setting
    /// </summary>
    internal struct TIM_TimeBaseInitTypeDef
    {
        /// <summary>
        /// Passed the pre-scaler into the runtime unit
        /// Run time meas := input_clock / Prescaler
        /// </summary>
        internal UInt32 TIM_Prescaler;    
        /// <summary>
        /// Counter mode bits are already shifted into place, as in the enum values.
        /// </summary>
        internal TIM_COUNTER_MODE TIM_CounterMode; 
        internal UInt32 TIM_Period;
        /// <summary>
        /// The division code is placed at bits 8 and 9.
        /// </summary>
        internal TIM_Clock_Division_CKD TIM_ClockDivision;
        internal Byte TIM_RepetitionCounter; 
    }

    // The structure of out put the compare struct
    internal struct  TIM_OCInitTypeDef                                                                                                                                                                                                                                                                                              
    {
        /// <summary>
        /// Output compare setup; the fields typed UInt32 carry raw register values.
        /// </summary>
        internal TIM_OC_MODE TIM_OCMode;
        internal TIM_OUTPUT_STATE TIM_OutputState;
        internal UInt32 TIM_OutputNState; 
        internal UInt32 TIM_Pulse; 
        internal TIM_OC_POLARITY TIM_OCPolarity;
        internal UInt32 TIM_OCNPolarity;
        internal UInt32 TIM_OCIdleState; 
        internal UInt32 TIM_OCNIdleState; 
    } 

#endregion
}


namespace BelveRio

#region  enum define

{
    /// <summary>
    /// 3 PWM OUTPUT
    /// </summary>
    public enum PWM
    {
        /// <summary>
        /// Three PWM outputs, numbered from zero.
        /// </summary>
        A=0,
        B=1,
        C=2
    }

    /// <summary>
    /// Function codes for CMD_TIM; the number is what the board dispatches on.
    /// </summary>
    enum TIM_FUNC : int
    {
            /// <summary>
        /// Deinitializes the TIMx peripheral registers to their default reset value
        /// </summary>
        TIM_DeInit = 0,             
            /// <summary>
        /// Initializes the TIMx Counter according to the specified parameters in the
        ///   TIM_TimeBaseInitStruct.
        /// </summary>
        TIM_TimeBaseInit = 1,
            /// <summary>
        /// Initializes the TIMx Channel1 according to the specified parameters in
        ///   the TIM_OCInitStruct.
        /// </summary>
        TIM_OC1Init = 2,
            /// <summary>
        /// Initializes the TIMx Channel2 according to the specified parameters in
        ///   the TIM_OCInitStruct.
        /// </summary>
        TIM_OC2Init = 3,
            /// <summary>
        /// Initializes the TIMx Channel3 according to the specified parameters in
        ///   the TIM_OCInitStruct.
        /// </summary>
        TIM_OC3Init =4,
            /// <summary>
        /// Initializes the TIMx Channel4 according to the specified parameters in
        ///   the TIM_OCInitStruct.
        /// </summary>
        TIM_OC4Init = 5,
            /// <summary>
        /// Configures the TIMx Channel according to the specified parameters in
        ///   the TIM_ICInitStruct.
        /// </summary>
        TIM_ICInit = 6,
            /// <summary>
        /// Configures the TIMx peripheral according to the specified parameters in
        ///   the TIM_ICInitStruct to measure an external PWM signal.
        /// </summary>
        TIM_PWMIConfig = 7,
            /// <summary>
        /// Configures the Break feature, dead time, Lock level, the OSSI,
        ///   the OSSR State and the AOE(automatic output enable).(called BDTR)
        /// </summary>
        TIM_BDTRConfig = 8,
            /// <summary>
        /// Fills each TIM_TimeBaseInitStruct member with its default value.
        /// </summary>
        TIM_TimeBaseStructInit = 9,
            /// <summary>
        /// Fills each TIM_OCInitStruct member with its default value.
        /// </summary>
        TIM_OCStructInit = 10,
            /// <summary>
        /// Fills each TIM_ICInitStruct member with its default value.
        /// </summary>
        TIM_ICStructInit = 11,
            /// <summary>
        /// Fills each TIM_BDTRInitStruct member with its default value.
        /// </summary>
        TIM_BDTRStructInit = 12,
            /// <summary>
        /// Enables or disables the TIM Counter.
        /// </summary>
        TIM_Cmd = 13,
            /// <summary>
        /// Enables or disables the specified TIM peripheral Main Outputs.
        /// </summary>
        TIM_CtrlPWMOutputs = 14,
            /// <summary>
        /// Enables or disables the specified TIM interrupts.
        /// </summary>
        TIM_ITConfig = 15,
            /// <summary>
        /// Configures the TIMx event to be generate by software.
        /// </summary>
        TIM_GenerateEvent = 16,
            /// <summary>
        /// Configures the TIMx's DMA interface.
        /// </summary>
        TIM_DMAConfig = 17,
            /// <summary>
        /// Enables or disables the TIMx's DMA Requests.
        /// </summary>
        TIM_DMACmd = 18,

            
        /// <summary>
        /// From 19 on, the codes continue in sequence up to 86 with no gaps.
        /// </summary>
        TIM_InternalClockConfig = 19,
        TIM_ITRxExternalClockConfig = 20,
        TIM_TIxExternalClockConfig = 21,
        TIM_ETRClockMode1Config = 22,
        TIM_ETRClockMode2Config = 23,
        TIM_ETRConfig = 24,
        TIM_PrescalerConfig = 25,
        TIM_CounterModeConfig = 26,
        TIM_SelectInputTrigger = 27,
        TIM_EncoderInterfaceConfig = 28,
        TIM_ForcedOC1Config = 29,
        TIM_ForcedOC2Config = 30,
        TIM_ForcedOC3Config = 31,
        TIM_ForcedOC4Config = 32,
        TIM_ARRPreloadConfig = 33,
        TIM_SelectCOM = 34,
        TIM_SelectCCDMA = 35,
        TIM_CCPreloadControl = 36,
        TIM_OC1PreloadConfig = 37,
        TIM_OC2PreloadConfig = 38,
        TIM_OC3PreloadConfig = 39,
        TIM_OC4PreloadConfig = 40,
        TIM_OC1FastConfig = 41,
        TIM_OC2FastConfig = 42,
        TIM_OC3FastConfig = 43,
        TIM_OC4FastConfig = 44,
        TIM_ClearOC1Ref = 45,
        TIM_ClearOC2Ref = 46,
        TIM_ClearOC3Ref = 47,
        TIM_ClearOC4Ref = 48,
        TIM_OC1PolarityConfig = 49,
        TIM_OC1NPolarityConfig = 50,
        TIM_OC2PolarityConfig = 51,
        TIM_OC2NPolarityConfig = 52,
        TIM_OC3PolarityConfig = 53,
        TIM_OC3NPolarityConfig = 54,
        TIM_OC4PolarityConfig = 55,
        TIM_CCxCmd = 56,
        TIM_CCxNCmd = 57,
        TIM_SelectOCxM = 58,
        TIM_UpdateDisableConfig = 59,
        TIM_UpdateRequestConfig = 60,
        TIM_SelectHallSensor = 61,
        TIM_SelectOnePulseMode = 62,
        TIM_SelectOutputTrigger = 63,
        TIM_SelectSlaveMode = 64,
        TIM_SelectMasterSlaveMode = 65,
        TIM_SetCounter = 66,
        TIM_SetAutoreload = 67,
        TIM_SetCompare1 = 68,
        TIM_SetCompare2 = 69,
        TIM_SetCompare3 = 70,
        TIM_SetCompare4 = 71,
        TIM_SetIC1Prescaler = 72,
        TIM_SetIC2Prescaler = 73,
        TIM_SetIC3Prescaler = 74,
        TIM_SetIC4Prescaler = 75,
        TIM_SetClockDivision = 76,
        TIM_GetCapture1 = 77,
        TIM_GetCapture2 = 78,
        TIM_GetCapture3 = 79,
        TIM_GetCapture4 = 80,
        TIM_GetCounter = 81,
        TIM_GetPrescaler = 82,
        TIM_GetFlagStatus = 83,
        TIM_ClearFlag = 84,
        TIM_GetITStatus = 85,
        TIM_ClearITPendingBit = 86,


    }

    /// <summary>
    /// Center-aligned modes share the 0x60 field: modes 1 to 3 are 0x20, 0x40 and 0x60.
    /// </summary>
    internal enum TIM_COUNTER_MODE
    {
        /// <summary>
        /// Timer up counting
        /// </summary>
        TIM_CounterMode_Up = 0,
        /// <summary>
        /// Timer down count mode
        /// </summary>
        TIM_CounterMode_Down = 0x0010,
        /// <summary>
        /// Timer center aligned mode 1,
        /// </summary>
        TIM_CounterMode_CenterAligned1 = 0x0020,
        /// <summary>
        /// Timer center align mode 2
        /// </summary>
        TIM_CounterMode_CenterAligned2  = 0x0040,
        /// <summary>
        /// Timer center align mode 3
        /// </summary>
        TIM_CounterMode_CenterAligned3 = 0x0060,

    };

    /// <summary>
    /// Preload enable is bit 3.
    /// </summary>
    internal enum TIM_OCPRELOAD_STATE
    {
        /// <summary>
        /// Capture/Compare 1 register preload control
        /// </summary>
        TIM_OCPreload_Enable = 0x0008,
        /// <summary>
        /// Capture/Compare 1 register preload control
        /// </summary>
        TIM_OCPreload_Disable = 0x0000,
    }

    /// <summary>
    /// CKD codes sit at bits 8 and 9.
    /// </summary>
    internal enum TIM_Clock_Division_CKD
    {
        /// <summary>
        /// Clock division factor = 1
        /// </summary>
        TIM_CKD_DIV1 = 0x0000,
        /// <summary>
        /// Clock division factor = 2
        /// </summary>
        TIM_CKD_DIV2 = 0x0100,
        /// <summary>
        /// Clock division factor = 4
        /// </summary>
        TIM_CKD_DIV4 = 0x0200,
    };


    //Output Compare mode
    internal enum TIM_OC_MODE
    {
        /// <summary>
        /// The output pin level can be changed by the timmer CNT of the compare
        /// register
        /// </summary>
        TIM_OCMode_Timing = 0x0000,
        /// <summary>
        /// Output Pin on
        /// </summary>
        TIM_OCMode_Active = 0x0010,
        /// <summary>
        /// Output pin off
        /// </summary>
        TIM_OCMode_Inactive = 0x0020,
        /// <summary>
        /// Output pin toggle mode
        /// </summary>
        TIM_OCMode_Toggle = 0x0030,
        /// <summary>
        /// PWM mode 1, when the CNT count hit the comapre reg it goes low
        /// </summary>
        TIM_OCMode_PWM1 = 0x0060,
        /// <summary>
        /// PWM mode 2, when CNT hit the compare, it goes high
        /// </summary>
        TIM_OCMode_PWM2 = 0x0070,

    }

    //OC output state,
    internal enum TIM_OUTPUT_STATE
    {
        /// <summary>
        /// Make sure the PWM is high
        /// </summary>
        TIM_OutputState_Disable = 0x0000,
        /// <summary>
        /// AS default statue
        /// </summary>
        TIM_OutputState_Enable = 0x0001,
    }

    //To select the output compare polarity
    internal enum TIM_OC_POLARITY
    {
        
        /// <summary>
        /// Active-high polarity is zero, so a default struct is active high.
        /// </summary>
        TIM_OCPolarity_High = 0x0000,
        /// <summary>
        /// For safety, default case
        /// </summary>
        TIM_OCPolarity_Low = 0x0002,
    }

    //IS_TIM_TYPE define
    internal enum TIM_TYPE : int
    {
        /// <summary>
        /// Timers are numbered from zero: timer 1 is 0.
        /// </summary>
        _1=0,
        _2=1,
        _3=2,
        _4=3,
        _5=4,
        _6=5,
        _7=6
    }


#endregion
}
