/*
 * Lists eight PWM frequency settings as codes 0 to 7, where each next code halves the frequency,
 * from 2 kHz down to 15.625 Hz.
 */
using LibUsbDotNet.Main;
using LibUsbDotNet;
using LibUsbDotNet.LudaHelpers;
using LibUsbDotNet.Descriptors;



namespace BelveRio
{
    public enum PWM_Frequency
    {
        _2Khz= 0, 
        _1Khz = 1, 
        _500hz = 2, 
        _250hz = 3, 
        _125hz = 4,
        _62_5hz = 5,
        _31_25hz = 6,
        _15_625hz = 7,

    }
}
