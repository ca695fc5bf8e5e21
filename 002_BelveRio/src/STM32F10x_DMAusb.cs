using System;

namespace BelveRio
{
    #region Enums of DMA 

    /// <summary>
    /// Channels are numbered from zero across both DMA units: DMA2 channel 1 is 7.
    /// </summary>
    enum DMA_TYPE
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
    #endregion
}

namespace BelveRio
    #region enums defined in the DMA.h file
{

    /// <summary>
    /// Direction values are register bit patterns; peripheral-as-source is zero, so it is the
    /// default.
    /// </summary>
    enum DMA_DIR
    {
        DMA_DIR_PeripheralDST=0x00000010,
        DMA_DIR_PeripheralSRC=0x00000000,
    }


    /// <summary>
    /// Function codes for CMD_DMA, in the board's table order.
    /// </summary>
    enum DMA_FUNC
    {
        DMA_DeInit = 0,
        DMA_Init = 1,
        DMA_StructInit = 2,
        DMA_Cmd = 3,
        DMA_ITConfig = 4,
        DMA_GetCurrDataCounter = 5,
        DMA_GetFlagStatus = 6,
        DMA_ClearFlag = 7,
        DMA_GetITStatus = 8,
        DMA_ClearITPendingBit = 9,
    }
    #endregion
}

namespace BelveRio
#region enums whitgin the DMA_init structure 
{
    /// <summary>
    /// Mirrors the device's DMA setup; each enum field already holds its bits at the register
    /// position.
    /// </summary>
    struct DMA_InitTypeDef
    {
        public UInt32 DMA_PeripheralBaseAddr;/*!< Specifies the peripheral base address for DMAy Channelx. */
        public UInt32 DMA_MemoryBaseAddr;/*!< Specifies the memory base address for DMAy Channelx. */
        public DMA_DIR DMA_DIR_PeripheralDST;/*!< Specifies if the peripheral is the destination or source.
                                 This parameter can be a value of @ref DMA_data_transfer_direction */
        public UInt32 DMA_BufferSize; /*!< Specifies the buffer size, in data unit, of the specified Channel. 
                                 The data unit is equal to the configuration set in DMA_PeripheralDataSize
                                 or DMA_MemoryDataSize members depending in the transfer direction. */

        public DMA_PERIPHERAL_INC_STATE DMA_PeripheralInc; /*!< Specifies whether the Peripheral address register is incremented or not.
                                  This parameter can be a value of @ref DMA_peripheral_incremented_mode */
        public DMA_MEMORY_INC_STATE DMA_MemoryInc;  /*!< Specifies whether the memory address register is incremented or not.
                                 This parameter can be a value of @ref DMA_memory_incremented_mode */
        public DMA_PERIPHERAL_DATA_SIZE DMA_PeripheralDataSize; /*!< Specifies the Peripheral data width.
                                   This parameter can be a value of @ref DMA_peripheral_data_size */
        public DMA_MEMORY_DATA_SIZE DMA_MemoryDataSize;/*!< Specifies the Memory data width.
                                  This parameter can be a value of @ref DMA_memory_data_size */
        public DMA_MODE DMA_Mode;     /*!< Specifies the operation mode of the DMAy Channely.
                                 This parameter can be a value of @ref DMA_circular_normal_mode.
                                 @note: The circular buffer mode cannot be used if the memory-to-memory
                                       data transfer is configured on the selected Channel */
        public DMA_PRIORITY DMA_Priority; /*!< Specifies the software priority for the DMAy ChannelX.
                                 This parameter can be a value of @ref DMA_priority_level */
        public DMA_M2M_STATE DMA_M2M;      /*!< Specifies if the DMAy Channelx will be used in memory-to-memory transfer.
                                 This parameter can be a value of @ref DMA_memory_to_memory */
    }
    /// <summary>
    /// Memory-to-memory enable is bit 14.
    /// </summary>
    enum DMA_M2M_STATE
    {
        DMA_M2M_Enable = 0x00 | (0x0001 << 14),
        DMA_M2M_Disable = 0x00,
    }

    /// <summary>
    /// Memory width code sits at bits 10 and 11: byte 0, half word 0x400, word 0x800.
    /// </summary>
    enum DMA_MEMORY_DATA_SIZE
    {
        DMA_MemoryDataSize_Byte = 0x00 | (0x00 << 10),
        DMA_MemoryDataSize_HalfWord = 0x00 | (0x01 << 10),
        DMA_MemoryDataSize_Word = 0x00 | (0x02 << 10),
    }

    enum DMA_MEMORY_INC_STATE
    {
        DMA_MemoryInc_Enable = 0x00 | (0x01 << 7),
        DMA_MemoryInc_Disable = 0x00,
    }

    /// <summary>
    /// Circular mode is bit 5, and normal mode is zero.
    /// </summary>
    enum DMA_MODE
    {
        DMA_Mode_Circular = 0x00 | (1 << 5),
        DMA_Mode_Normal = 0x00 | (0 << 5),
    }

    /// <summary>
    /// Peripheral width code sits at bits 8 and 9: byte 0, half word 0x100, word 0x200.
    /// </summary>
    enum DMA_PERIPHERAL_DATA_SIZE
    {
        DMA_PeripheralDataSize_Byte = 0x00 | (0x0 << 8),
        DMA_PeripheralDataSize_HalfWord = 0x00 | (0x1 << 8),
        DMA_PeripheralDataSize_Word = 0x00 | (0x2 << 8),
    }

    enum DMA_PERIPHERAL_INC_STATE
    {
        DMA_PeripheralInc_Enable = 0x00 | (0x01 << 6),
        DMA_PeripheralInc_Disable = 0x00,
    }

    /// <summary>
    /// Priority sits at bits 12 and 13: very high is 0x3000.
    /// </summary>
    enum DMA_PRIORITY
    {
        DMA_Priority_VeryHigh = 0x00 | (3 << 12),
        DMA_Priority_High = 0x00 | (0x2 << 12),
        DMA_Priority_Medium = 0x00 | (0x1 << 12),
        DMA_Priority_Low = 0x00 | (0x0 << 12),
    }
    #endregion


}
