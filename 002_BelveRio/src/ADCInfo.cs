/*
 * Holds per-stream ADC state: channel count, open and close flags, byte-position and overrun
 * counters, a sample mode that starts as Continous, and a 16-byte LastBuffer created by the
 * constructor.
 */
namespace BelveRio
{
    internal class ADCInfo
    {
        public int iChannelCount;
        public bool TryClose;
        public bool IsOpened;
        public int m_iLastBytePos;
        public int m_DataByteSize;
        public int iLastAdcOverCount;
        public int iRxNowcount;
        public int iNowPos;
        public int iNowAdcOverCount;
        //choose mode tpye
        public ADCSampleMode mode = ADCSampleMode.Continous;
        internal int iTotalOverCount;
        internal byte[] LastBuffer;
        public ADCInfo()
            : base()
        {
            LastBuffer = new byte[16];
        }
    }


}
