using System;

namespace BelveRio
{
    #region Enum of GPIO
    /// <summary>
    /// GPIO function list.
    /// </summary>
    enum GPIO_FUNC
    {
        /// <summary>
        /// Function codes for CMD_GPIO; the position of each member is its code.
        /// </summary>
        GPIO_DeInit = 0,
        GPIO_AFIODeInit = 1,
        GPIO_Init = 2,
        GPIO_StructInit = 3,
        GPIO_ReadInputDataBit = 4,
        GPIO_ReadInputData = 5,
        GPIO_ReadOutputDataBit = 6,
        GPIO_ReadOutputData = 7,
        GPIO_SetBits = 8,
        GPIO_ResetBits = 9,
        GPIO_WriteBit = 10,
        GPIO_Write = 11,
        GPIO_PinLockConfig = 12,
        GPIO_EventOutputConfig = 13,
        GPIO_EventOutputCmd = 14,
        GPIO_PinRemapConfig = 15,
        GPIO_EXTILineConfig = 16,
        GPIO_ETH_MediaInterfaceConfig = 17,
        /// <summary>
        /// An extra code after the standard set, for reading all inputs at once.
        /// </summary>
        GPIO_ReadInputAll = 18,
    }



    /// <summary>
    /// ZenribexV2 onboard GPIO type
    /// </summary>
    enum STM32_GPIO
    {
        /// <summary>
        /// Ports are numbered from zero: A is 0.
        /// </summary>
        A=0,
        B=1,
        C=2,
        D=3,
        E=4,
        F=5,
        G=6,
    }



    #endregion
    }


namespace BelveRio
#region Enum of GPIO Type
{

    /// <summary>
    /// Speed for the GPIO
    /// </summary>
    enum GPIOSpeed_TypeDef
    {
        /// <summary>
        /// Input floting input speed setting
        /// </summary>
        GPIO_Speed_Input = 0,
        /// <summary>
        /// 10 MHZ speed setting
        /// </summary>
        GPIO_Speed_10MHz = 1,
        /// <summary>
        /// 2 MHZ speed setting
        /// </summary>
        GPIO_Speed_2MHz = 2,
        /// <summary>
        /// 50 MHZ speed setting
        /// </summary>
        GPIO_Speed_50MHz = 3
    }
    /// <summary>
    /// GPIO mode structure
    /// </summary>
    enum GPIOMode_TypeDef
    {
        /// <summary>
        /// Input modes use bits 0x20 and 0x40 to mark pull-down or pull-up beyond the basic code,
        /// and output modes set bit 0x10.
        /// </summary>
        GPIO_Mode_AIN = 0x0,  /*!<Analog Input		*/
        GPIO_Mode_IN_FLOATING = 0x04,    /*!<Input Floating		*/
        GPIO_Mode_IPD = 0x28,    /*!<Input with Pull-down */
        GPIO_Mode_IPU = 0x48,    /*!<Input with Pull-up	*/
        GPIO_Mode_Out_OD = 0x14,    /*!<Output open drain	*/
        GPIO_Mode_Out_PP = 0x10,    /*!<Output push-pull	*/
        GPIO_Mode_AF_OD = 0x1C,    /*!<Alternate Function, open drain	*/
        GPIO_Mode_AF_PP = 0x18     /*!<Alternate Function, push-pull	*/
    }

    #region GPIO Remap define

    /// <summary>
    /// GPIO Remap dictionary
    /// </summary>
    enum GPIO_REMAP
    {
        // *** SPI1 ***

        GPIO_Remap_SPI1 = 0x00000001,  /*!< SPI1 Alternate Remap             */
        // *** 1 bits ***

        //*** I2C1 1 bit region ( 1 bit ) ***

        GPIO_Remap_I2C1 = 0x00000002,  /*!< I2C1 Alternate Remap             */
        // *** 1 bits ***

        //*** USART1 1 bit region ( 1 bit ) ***

        GPIO_Remap_USART1 = 0x00000004,  /*!< USART1 Alternate Remap           */
        // *** 1 bits ***

        GPIO_Remap_USART2 = 0x00000008,  /*!< USART2 Alternate Remap           */
        // *** 2 bits ***

        GPIO_PartialRemap_USART3 = 0x00140000 | 0x010, /*!< USART3 Partial Alternate Remap   */
        /// <summary>
        /// High half-word gives the field position, and low bits give the field value; full remap
        /// sets both bits of USART3's 2-bit field, so 0x30 against partial 0x10.
        /// </summary>
        GPIO_FullRemap_USART3 = 0x00140000 | 0x030, /*!< USART3 Full Alternate Remap      */
        // *** 4 bits ***

        GPIO_PartialRemap_TIM1 = 0x00160000 | 0x040,       /*!< TIM1 Partial Alternate Remap     */
        /// <summary>
        /// Full remap 0xC0 covers both bits of the field, and partial sets only 0x40.
        /// </summary>
        GPIO_FullRemap_TIM1 = 0x00160000 | 0x0C0, /*!< TIM1 Full Alternate Remap        */
        // *** 4 bits ***

        GPIO_PartialRemap1_TIM2 = 0x00180000 | 0x0100,       /*!< TIM2 Partial1 Alternate Remap    */
        /// <summary>
        /// The two partial remaps are the single bits 0x100 and 0x200, and full is both, 0x300.
        /// </summary>
        GPIO_PartialRemap2_TIM2 = 0x00180000 | 0x0200, /*!< TIM2 Partial2 Alternate Remap    */
        GPIO_FullRemap_TIM2 = 0x00180000 | 0x0300, /*!< TIM2 Full Alternate Remap        */
        // *** 5 bits ***

        GPIO_PartialRemap_TIM3 = 0x001A0000 | 0x0800,       /*!< TIM3 Partial Alternate Remap     */
        /// <summary>
        /// Full 0xC00 against partial 0x800 in the 2-bit field.
        /// </summary>
        GPIO_FullRemap_TIM3 = 0x001A0000 | 0x0C00, /*!< TIM3 Full Alternate Remap        */
        // *** 6 bits ***

        GPIO_Remap_TIM4 = 0x00001000,  /*!< TIM4 Alternate Remap             */
        // *** 1 bits ***

        GPIO_Remap1_CAN1 = 0x001D4000, /*!< CAN1 Alternate Remap             */
        /// <summary>
        /// Remap1 and Remap2 differ only in the 0x2000 bit of the same field.
        /// </summary>
        GPIO_Remap2_CAN1 = 0x001D6000, /*!< CAN1 Alternate Remap             */
        // *** 3 bits ***

        GPIO_Remap_PD01 = 0x00008000, /*!< PD01 Alternate Remap             */
        // *** 1 bits **


        GPIO_Remap_TIM5CH4_LSI = 0x00200001, /*!< LSI connected to TIM5 Channel4 input capture for calibration */
        /// <summary>
        /// The 0x00200000 prefix marks a second register, and the low bits are flags within it.
        /// </summary>
        GPIO_Remap_ADC1_ETRGINJ = 0x00200002, /*!< ADC1 External Trigger Injected Conversion remapping          */
        GPIO_Remap_ADC1_ETRGREG = 0x00200004, /*!< ADC1 External Trigger Regular Conversion remapping           */
        GPIO_Remap_ADC2_ETRGINJ = 0x00200008, /*!< ADC2 External Trigger Injected Conversion remapping          */
        GPIO_Remap_ADC2_ETRGREG = 0x00200010, /*!< ADC2 External Trigger Regular Conversion remapping           */

        /// <summary>
        /// These apply only to connectivity-line devices.
        /// </summary>
        GPIO_Remap_ETH = 0x00200020,  /*!< Ethernet remapping (only for Connectivity line devices)      */
        GPIO_Remap_CAN2 = 0x00200040,  /*!< CAN2 remapping (only for Connectivity line devices)          */
        // *** 7 bits ***

        GPIO_Remap_SWJ_NoJTRST = 0x00300100, /*!< Full SWJ Enabled (JTAG-DP + SW-DP) but without JTRST          */
        /// <summary>
        /// The SWJ codes use the 0x00300000 prefix; they are alternatives in one field, not flags
        /// to combine.
        /// </summary>
        GPIO_Remap_SWJ_JTAGDisable = 0x00300200, /*!< JTAG-DP Disabled and SW-DP Enabled                            */
        GPIO_Remap_SWJ_Disable = 0x00300400, /*!< Full SWJ Disabled (JTAG-DP + SW-DP)                           */
        // *** 3 bits ***

        GPIO_Remap_SPI3 = 0x00201000, /*!< SPI3/I2S3 Alternate Remap (only for Connectivity line devices)*/


        /// <summary>
        /// Shares the 0x00200000 register prefix with the other second-register remaps.
        /// </summary>
        GPIO_Remap_TIM2ITR1_PTP_SOF = 0x00202000, /*!< Ethernet PTP output or USB OTG SOF (Start of Frame) connected
                                                       to TIM2 Internal Trigger 1 for calibration
                                                       (only for Connectivity line devices)                          */

        GPIO_Remap_PTP_PPS = 0x00204000  /*!< Ethernet MAC PPS_PTS output on PB05 (only for Connectivity line devices) */
    }

    #endregion
	#endregion
}

namespace BelveRio

#region GPIO_Pin enum withe value
{
    /// <summary>
    /// One bit per pin, so pins can be combined with OR; _All is all 16 bits.
    /// </summary>
    enum GPIO_PIN
    {
        /// <summary>
        /// Pin 0
        /// </summary>
        _0 = 0x0001,
        /// <summary>
        /// Pin 1
        /// </summary>
        _1 = 0x0002,
        /// <summary>
        /// Pin 2
        /// </summary>
        _2 = 0x0004,
        /// <summary>
        /// Pin 3
        /// </summary>
        _3 = 0x0008,
        /// <summary>
        /// Pin 4
        /// </summary>
        _4 = 0x0010,
        /// <summary>
        /// Pin 5
        /// </summary>
        _5 = 0x0020,
        /// <summary>
        /// Pin 6
        /// </summary>
        _6 = 0x0040,
        /// <summary>
        /// Pin 7
        /// </summary>
        _7 = 0x0080,
        /// <summary>
        /// Pin 8
        /// </summary>
        _8 = 0x0100,
        /// <summary>
        /// Pin 9
        /// </summary>
        _9 = 0x0200,
        /// <summary>
        /// Pin 10
        /// </summary>
        _10 = 0x0400,
        /// <summary>
        /// Pin 11
        /// </summary>
        _11 = 0x0800,
        /// <summary>
        /// Pin 12
        /// </summary>
        _12 = 0x1000,
        /// <summary>
        /// Pin 13
        /// </summary>
        _13 = 0x2000,
        /// <summary>
        /// Pin 14
        /// </summary>
        _14 = 0x4000,
        /// <summary>
        /// Pin 15
        /// </summary>
        _15 = 0x8000,
        /// All pins set
        _All = 0xFFFF,
    }
#endregion
}




namespace BelveRio

#region GPIO Pin and port define
{
    /// <summary>
    /// Pins of a port
    /// </summary>
    public enum PINS
    {
        /// <summary>
        /// Public copy of GPIO_PIN with the same bit values, so casts between them keep the
        /// meaning.
        /// </summary>
        _0 = 0x0001,
        _1 = 0x0002,
        _2 = 0x0004,
        _3 = 0x0008,
        _4 = 0x0010,
        _5 = 0x0020,
        _6 = 0x0040,
        _7 = 0x0080,
        _8 = 0x0100,
        _9 = 0x0200,
        _10 = 0x0400,
        _11 = 0x0800,
        _12 = 0x1000,
        _13 = 0x2000,
        _14 = 0x4000,
        _15 = 0x8000,
        _All = 0xFFFF,
    }

    /// <summary>
    /// Pin mapping
    /// </summary>
    public enum PIN_NAME : ulong
    {
        #region PA module
        /// <summary>
        /// One bit per pin across ports: port A uses bits 0 to 15, and port B uses bits 16 to 31.
        /// </summary>
        PA0 = 1,
        PA1 = 2,
        PA2 = 4,
        PA3 = 8,
        PA4 = 16,
        PA5 = 32,
        PA6 = 64,
        PA7 = 128,
        PA8 = 256,
        PA9 = 512,
        PA10 = 1024,
        PA11 = 2048,
        PA12 = 4096,
        PA13 = 8192,
        PA14 = 16384,
        PA15 = 32768,
        #endregion
        #region PB module
        /// <summary>
        /// PB0 is 1 shifted left by 16.
        /// </summary>
        PB0 = 65536,
        PB1 = 131072,
        PB2 = 262144,
        PB3 = 524288,
        PB4 = 1048576,
        PB5 = 2097152,
        PB6 = 4194304,
        PB7 = 8388608,
        PB8 = 16777216,
        PB9 = 33554432,
        PB10 = 67108864,
        PB11 = 134217728,
        PB12 = 268435456,
        PB13 = 536870912,
        PB14 = 1073741824,
        PB15 = 2147483648,
        /// <summary>
        /// This is 2^32, the bit after PB15, and it needs ulong; its name does not follow the
        /// pattern of the port A members.
        /// </summary>
        PA16=65536UL*65536UL,
        #endregion
    }

    /// <summary>
    /// Port index from zero; only A and B are exposed.
    /// </summary>
    public enum PORTS
    {
        /// <summary>
        /// Port A 
        /// </summary>
        A=0,
        /// <summary>
        /// Port B 
        /// </summary>
        B=1,
    }
    #endregion
}
