/*
 * Defines status results as separate powers of two (1, 2, 4, 8), so each one occupies its own bit
 * of an integer.
 */
using LibUsbDotNet.Main;
using LibUsbDotNet;
using LibUsbDotNet.LudaHelpers;
using LibUsbDotNet.Descriptors;



namespace BelveRio
{
    public enum FStatus
    {
        OK = 1,   //正常
        ERROR = 2,// 发生错误
        EmptyError = 4,//槽里为空
        PleaseInitialize = 8, //如果发现实时时钟早就初始化过 返回
    }
}
