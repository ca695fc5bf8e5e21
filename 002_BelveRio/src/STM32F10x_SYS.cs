/*
 * Defines the values that make up a command packet: group codes for the first byte, system
 * function codes, fixed peripheral addresses and the INSTRUCTION layout that builders marshal into
 * 64 bytes.
 */
using System;

namespace BelveRio

#region System enums
{
    enum SYSTEM_FUNC
    {
        DEVICE = 1,
        PIN_INPUT = 2,
        SysTick_Config = 0x00000011
    }


    /// <summary>
    /// Group code placed in byte 0; the codes mix decimal and hex literals, so CMD_WRITE_MEM is
    /// 0x41 = 65.
    /// </summary>
    enum Command1
    {

        CMD_SYSTEM_INIT = 1,
        CMD_SYSTEM_INFO = 2,
        CMD_ADC = 16,
        CMD_DBGMCU = 21,

        CMD_DMA = 22,
        CMD_GPIO = 26,
        CMD_RCC = 30,
        CMD_TIM = 34,
        CMD_WRITE_MEM = 0x41,
        CMD_READ_MEM = 0x42,
        CMD_READ_ALL = 0x61,

    }

    #region BASE_ADDRESS Definition

    /// <summary>
    /// PERIPH_BASE and APB1PERIPH_BASE share 0x40000000, and ADC2_BASE sits 0x400 above ADC1_BASE.
    /// </summary>
    enum BASE_ADDRESS : ulong
    {
        PERIPH_BASE = 0x40000000,
        APB1PERIPH_BASE = 0x40000000,
        APB2PERIPH_BASE = 0x40010000,
        AHBPERIPH_BASE = 0x40020000,
        ADC1_BASE = 0x40012400,
        ADC1_DR = ADC1_BASE + 0x4C, //0x4001244C;  //ADC Reg address 
        ADC2_BASE = 0x40012800,
    }
    #endregion
	#endregion
}


namespace BelveRio
{
    /// <summary>
    /// Field order fixes the packet: eight bytes, then addr0 to addr6 at offsets 8 to 32 and data0
    /// to data6 at 36 to 60, 64 bytes in all. Reordering or resizing a field moves every later
    /// argument.
    /// </summary>
    struct INSTRUCTION
    {

        public Byte command;
        public Byte func;
        public Byte para0;
        public Byte para1;
        public Byte para2;
        public Byte para3;
        public Byte para4;
        public Byte para5;
        public UInt32 addr0;
        public UInt32 addr1;
        public UInt32 addr2;
        public UInt32 addr3;
        public UInt32 addr4;
        public UInt32 addr5;
        public UInt32 addr6;
        public UInt32 data0;
        public UInt32 data1;
        public UInt32 data2;
        public UInt32 data3;
        public UInt32 data4;
        public UInt32 data5;
        public UInt32 data6;
    }
}
