/*
 * Names clock-control constants: single-bit masks for peripherals on two peripheral buses, a unit
 * selector numbered 0 to 11, function codes for the clock-control group and a set of board
 * variants. The mask values are bit positions, so several peripherals are selected by OR-ing
 * members. The function codes are plain numbers and are not meant to be combined.
 */
using LibUsbDotNet.Main;
using LibUsbDotNet;
using LibUsbDotNet.LudaHelpers;
using LibUsbDotNet.Descriptors;




namespace BelveRio

#region RCC peripheral enums
{
    /// <summary>
    /// Each member is one bit, so enabling TIM2 and USART2 together uses 0x00000001 | 0x00020000 =
    /// 0x00020001. CAN2 is listed last but its bit lies between CAN1 and BKP; only the value
    /// matters, not the position in the list.
    /// </summary>
    enum APB1_peripheral
    {
        RCC_APB1Periph_TIM2 = 0x00000001,//定时器 
        RCC_APB1Periph_TIM3 = 0x00000002,//定时器 
        RCC_APB1Periph_TIM4 = 0x00000004,//定时器 
        RCC_APB1Periph_TIM5 = 0x00000008,//定时器 
        RCC_APB1Periph_TIM6 = 0x00000010,//定时器 
        RCC_APB1Periph_TIM7 = 0x00000020,//定时器 
        RCC_APB1Periph_WWDG = 0x00000800,//看门狗定时器
        RCC_APB1Periph_SPI2 = 0x00004000,
        RCC_APB1Periph_SPI3 = 0x00008000,
        RCC_APB1Periph_USART2 = 0x00020000,
        RCC_APB1Periph_USART3 = 0x00040000,
        RCC_APB1Periph_UART4 = 0x00080000,
        RCC_APB1Periph_UART5 = 0x00100000,
        RCC_APB1Periph_I2C1 = 0x00200000,//I2C接口0的时钟
        RCC_APB1Periph_I2C2 = 0x00400000,//I2C接口1的时钟
        RCC_APB1Periph_USB = 0x00800000,//USBIO的时钟 
        RCC_APB1Periph_CAN1 = 0x02000000,//CAN1的时钟
        RCC_APB1Periph_BKP = 0x08000000,//后备寄存器的工作时钟接口，如果产品无外接备用电池，为MCU节能，该时钟是可以关闭的。这里只是配置了时钟线路，还需要后备寄存器的模块中的使能后，该时钟才能其作用。
        RCC_APB1Periph_PWR = 0x10000000,//电源接口的时钟线，如果电池后备寄存器的模块使能了电池备份的，该时钟线才能作用。
        RCC_APB1Periph_DAC = 0x20000000,//DAC接口的时钟线
        RCC_APB1Periph_CAN2 = 0x04000000,//CAN2的时钟
    }

    /// <summary>
    /// One bit per member, like the other bus enum; bit 0x2 is not assigned, and the members
    /// spelled RCC_APBPeriph_ are ordinary members of this enum.
    /// </summary>
    enum APB2_peripheral
    {
        RCC_APB2Periph_AFIO = 0x00000001,//功能复用IO的时钟
        RCC_APBPeriph_GPIOA = 0x00000004,//GPIO组A的时钟接口
        RCC_APBPeriph_GPIOB = 0x00000008,//GPIO组B的时钟接口
        RCC_APBPeriph_GPIOC = 0x00000010,//GPIO组C的时钟接口
        RCC_APB2Periph_GPIOD = 0x00000020,//GPIO组D的时钟接口
        RCC_APB2Periph_GPIOE = 0x00000040,//GPIO组E的时钟接口
        RCC_APB2Periph_GPIOF = 0x00000080,//GPIO组F的时钟接口
        RCC_APB2Periph_GPIOG = 0x00000100,//GPIO组G的时钟接口
        RCC_APB2Periph_ADC1 = 0x00000200,//ADC0时钟线
        RCC_APB2Periph_ADC2 = 0x00000400,//ADC1时钟线
        RCC_APBPeriph_TIM1 = 0x00000800,//定时器1时钟线
        RCC_APB2Periph_SPI1 = 0x00001000,//SPI0时钟线
        RCC_APB2Periph_TIM8 = 0x00002000,//定时器8时钟线
        RCC_APB2Periph_USART1 = 0x00004000,//串口0时钟线
        RCC_APB2Periph_ADC3 = 0x00008000,//ADC2时钟线
    }
	#endregion
}

namespace BelveRio
{
    /// <summary>
    /// Carries the same twelve names and values 0 to 11 as DMA_TYPE, but the two enums are separate
    /// types, so a value of one needs a cast to become the other.
    /// </summary>
    enum RCC_TYPE
    {
        DMA1_Channel1=0,
        DMA1_Channel2=1,
        DMA1_Channel3=2,
        DMA1_Channel4=3,
        DMA1_Channel5=4,
        DMA1_Channel6=5,
        DMA1_Channel7=6,
        DMA2_Channel1=7,
        DMA2_Channel2=8,
        DMA2_Channel3=9,
        DMA2_Channel4=10,
        DMA2_Channel5=11,
    }

    /// <summary>
    /// Codes jump from 6 to 13, leaving 7 to 12 without a name, so a member's value cannot be
    /// worked out from its position.
    /// </summary>
    enum RCC_FUNC {
        RCC_DeInit = 0,
        RCC_HSEConfig = 1,
        RCC_WaitForHSEStartUp = 2,
        RCC_AdjustHSICalibrationValue = 3,
        RCC_HSICmd = 4,
        RCC_PLLConfig = 5,
        RCC_PLLCmd = 6,
        RCC_SYSCLKConfig = 13,
        RCC_GetSYSCLKSource = 14,
        RCC_HCLKConfig = 15,
        RCC_PCLK1Config = 16,
        RCC_PCLK2Config = 17,
        RCC_ITConfig = 18,
        RCC_USBCLKConfig = 19,
        RCC_OTGFSCLKConfig = 20,
        RCC_ADCCLKConfig = 21,
        RCC_I2S2CLKConfig = 22,
        RCC_I2S3CLKConfig = 23,
        RCC_LSEConfig = 24,
        RCC_LSICmd = 25,
        RCC_RTCCLKConfig = 26,
        RCC_RTCCLKCmd = 27,
        RCC_GetClocksFreq = 28,
        RCC_AHBPeriphClockCmd = 29,
        RCC_APB2PeriphClockCmd = 30,
        RCC_APB1PeriphClockCmd = 31,
        RCC_AHBPeriphResetCmd = 32,
        RCC_APB2PeriphResetCmd = 33,
        RCC_APB1PeriphResetCmd = 34,
        RCC_BackupResetCmd = 35,
        RCC_ClockSecuritySystemCmd = 36,
        RCC_MCOConfig = 37,
        RCC_GetFlagStatus = 38,
        RCC_ClearFlag = 39,
        RCC_GetITStatus = 40,
        RCC_ClearITPendingBit = 41,
    }
}

namespace BelveRio
{
    /// <summary>
    /// No explicit values are given, so Known is 0 up to L as 5; inserting a member shifts every
    /// later value.
    /// </summary>
    public enum ZenribexType
    {
        Known,
        TEST,
        Cherry,
        S,
        M,
        L
    };
}
