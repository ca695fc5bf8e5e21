/*
 * Drives a USB-attached STM32-based I/O board. Host calls become command byte arrays in a queue,
 * and one worker thread started by InitZenribex sends at most one of them per pass while also
 * polling the board's ADC DMA buffer. Open finds the device by VID and PID, claims its interface
 * and reads the board type and version. InitZenribex then starts the worker and resets the pins,
 * and InitADC1 and the PWM init methods configure peripherals by queuing register-level commands.
 * The worker and its callers share the command queue, the response list and the ADC state, and
 * lock(this) keeps the worker's endpoint traffic apart from the direct memory reads.
 */
namespace BelveRio
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Threading;

    using LibUsbDotNet;
    using LibUsbDotNet.Main;

    /// <summary>
    /// Configuration never writes to the endpoints directly: commands are queued and the worker
    /// sends them, so a method that does not call WaitStandby returns before its commands reach the
    /// board. ReadMemory, ReadMemoryDirect and RequestBoardInfo are the members that use the
    /// endpoints themselves.
    /// </summary>
    public class ZenribexLib : IDisposable
    {
        #region Pin

        /// <summary>
        /// Bits 0 to 15 plus bit 32 of the pin mask. PINB_ALL covers bits 16 to 31, so the two
        /// masks do not overlap and PIN_ALL is simply their union.
        /// </summary>
        public PIN_NAME PINA_ALL
        {
            get
            {
                return (PIN_NAME)0x10000FFFFUL;
            }
        }

        public PIN_NAME PINB_ALL
        {
            get
            {
                return (PIN_NAME)0xFFFF0000UL;
            }
        }

        /// <summary>
        /// PORT_DirInputALL, PORT_DirOutputALL and DisableAll pass this mask, so every PIN_NAME
        /// value whose bits fall inside it gets its own command.
        /// </summary>
        public PIN_NAME PIN_ALL
        {
            get
            {
                return this.PINA_ALL | this.PINB_ALL;
            }
        }

        #endregion
        //==========================================이벤트 함수================================
        #region event function

        //================= adc 수신 이벤트
        private eventADCReceived m_ADCReceived;
        /// <summary>
        /// Handlers run on the worker thread while it holds lock(this), and each call receives a
        /// fresh array, which is empty when a non-Single overflow drops the data. A handler must
        /// not call WaitStandby, DisableADC or anything else that waits on the worker, because the
        /// worker cannot go on until the handler returns.
        /// </summary>
        public event eventADCReceived ADCReceived
        {
            // Synchronized on an instance accessor locks this, the same monitor the worker holds
            // for a whole pass, so subscribing or unsubscribing blocks until the current pass
            // ends.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.m_ADCReceived = (eventADCReceived)Delegate.Combine(this.m_ADCReceived, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ADCReceived = (eventADCReceived)Delegate.Remove(this.m_ADCReceived, value);
            }
        }
        #endregion


        //=========================private data=============================
        #region private data
        /// <summary>
        /// 열림 여부
        /// </summary>
        public bool IsOpened;            // Was device opened?

        /// <summary>
        /// command를 실행할 쓰레드
        /// </summary>
        private System.Threading.Thread threadADD;
        /// <summary>
        /// 쓰레드 종료 요청을 하는 데이터
        /// </summary>
        private bool m_bThreadRequestStop;
        /// <summary>
        /// 쓰레드 종료 여부
        /// </summary>
        private bool m_bThreadCompleted;

        /// <summary>
        /// command queue
        /// </summary>
        private Queue<CommandByteList> m_Commands = new Queue<CommandByteList>();
        /// <summary>
        /// 돌려온 command들을 저장하는 배열
        /// </summary>
        private List<ResponseInfo> m_ResponseList = new List<ResponseInfo>();
        /// <summary>
        /// 최고 듀티
        /// </summary>
        private ushort[] max_duty = new ushort[3];

        public byte[] Allcommand = new byte[64];



        private readonly uint WAT_OK = 0u;
        private readonly uint WAT_ERROR = 2u;
        #endregion
        //=========================little data=============================
        #region little data
        #region none
        private string mLogFileName = string.Empty;
        /// <summary>
        /// 보낼 data
        /// </summary>
        private WATIOInstruction m_Instruction = new WATIOInstruction();
        /// <summary>
        /// 지난 수신
        /// </summary>
        private WATIOInstruction m_LastRx = new WATIOInstruction();
        #endregion
        #region info
        /// <summary>
        /// Zeo정보
        /// </summary>
        internal ZenribexInfo m_ZENRIBEXInfo = new ZenribexInfo();
        /// <summary>
        /// usb
        /// </summary>
        private UsbDevice mUsbDevice;
        /// <summary>
        /// usb reader
        /// </summary>
        private UsbEndpointReader mEpReader;
        /// <summary>
        /// usb writer
        /// </summary>
        private UsbEndpointWriter mEpWriter;
        /// <summary>
        /// 사용가능한 USB 장치 리스트
        /// </summary>
        private UsbRegDeviceList mRegDevices;
        /// <summary>
        /// State shared by callers and the worker. InitZenribex sets the DMA buffer size, InitADC1
        /// sets the channel count and the open flag, DisableADC sets the close request, and the
        /// worker updates the positions, the overflow counters and LastBuffer on each poll.
        /// </summary>
        private ADCInfo m_ADC = new ADCInfo();
        #endregion
        #region dispose
        /// <summary>
        /// Makes a second Dispose(bool) call do nothing.
        /// </summary>
        private bool disposed = false;
        private IntPtr handle = IntPtr.Zero;

        #endregion

        #endregion
        #region tick
        /// <summary>
        /// Queues a SysTick configuration, which like every queued command is sent only by a
        /// running worker.
        /// </summary>
        private void SetTick(uint _tick)
        {
            this.AddCommand(STM32F10x.SysTick_Config(_tick));
        }
        #endregion

        #region ADC

        /// <summary>
        /// The worker reads this only when the wrap counter has jumped by two or more. Single keeps
        /// the first 16 bytes of the device buffer, and every other mode delivers an empty array.
        /// </summary>
        public ADCSampleMode ADCMode
        {
            get { return m_ADC.mode; }
            set
            {
                m_ADC.mode = value;
            }
        }

        /// <summary>
        /// The head command stays in the queue until the worker has written it, so this count
        /// reaches zero only after the last command has gone out. WaitStandby polls it, and it is
        /// read without the queue lock.
        /// </summary>
        public int CommandCount
        {
            get
            {
                return this.m_Commands.Count;
            }
        }



        #endregion
        #region constructor

        /// <summary>
        /// The hook is placed at construction, before any device is opened, and only Dispose(true)
        /// removes it.
        /// </summary>
        public ZenribexLib()
        {
            UsbDevice.UsbErrorEvent += this.UsbDevice_UsbErrorEvent;

        }
        #endregion

        #region destructor

        /// <summary>
        /// finalizer
        /// </summary>
        ~ZenribexLib()
        {
            // Close queues the shutdown commands and waits for them. With no live worker every
            // wait returns at once and the commands stay queued, after which the device is
            // released.
            this.Close();
            this.Dispose(false);
        }
        #region dispose
        [DllImport("Kernel32", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// 종료함수
        /// </summary>
        public void Dispose()
        {
            // The error-event hook is removed only on this path, because the disposing branch runs
            // only here.
            this.Dispose(true);

            // Dispose does not call Close, and suppressing finalization also skips the finalizer's
            // Close. Close must therefore be called separately to stop the worker and release the
            // device.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// disposing is true when called from Dispose() and false when called from the finalizer,
        /// and only the true case touches other managed objects.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Free the managed objects here.
                    m_Instruction = null;
                    m_LastRx = null;
                    // The static event would otherwise keep this object alive.
                    UsbDevice.UsbErrorEvent -= this.UsbDevice_UsbErrorEvent;
                }

                // Free the unmanaged objects here.
                CloseHandle(this.handle);
                this.handle = IntPtr.Zero;

                this.disposed = true;
            }
        }
        #endregion
        #endregion
        #region general method
        /// <summary>
        /// Holds what RequestBoardInfo last decoded from bytes 4 to 7 of the board reply, or the
        /// ZenribexInfo default before that call.
        /// </summary>
        public Version GetBoardVersion()
        {
            return this.m_ZENRIBEXInfo.version;
        }
        /// <summary>
        /// Set only by RequestBoardInfo. GetGPIO, ConvertToZENRIBEXPort and InitADC all receive
        /// this value, so their results depend on the board type reported at open.
        /// </summary>
        private ZenribexType zenribexType
        {
            get { return this.m_ZENRIBEXInfo.typeZENRIBEX; }
            set { this.m_ZENRIBEXInfo.typeZENRIBEX = value; }
        }
        public ZenribexType GetZeroType()
        {
            return zenribexType;
        }
        #endregion
        #region 시간 측정 함수

        /// <summary>
        /// Times one 10240-byte ReadMemoryDirect from address 0 in milliseconds. The queue is
        /// drained first, so no queued command is sent during the measurement, and the preallocated
        /// array is replaced by the out argument.
        /// </summary>
        public long TimeforRead10K()
        {
            Stopwatch s = new Stopwatch();
            byte[] buffer = new byte[10240];
            WaitStandby();
            
            s.Start();
            this.ReadMemoryDirect(0, 10240, out buffer);
            s.Stop();
            return s.ElapsedMilliseconds;
        }
        /// <summary>
        /// Ten reads of 10240 bytes, 102400 bytes in all. Each read may also wait for the worker's
        /// current pass, because ReadMemoryDirect takes lock(this).
        /// </summary>
        public long TimeforRead100K()
        {
            Stopwatch s = new Stopwatch();
            byte[] buffer = new byte[10240];
            WaitStandby();
            s.Start();
            for (int i = 0; i < 10; i++)
            {
                this.ReadMemoryDirect(0, 10240, out buffer);
            }
            s.Stop();
            return s.ElapsedMilliseconds;
        }
        /// <summary>
        /// A hundred reads, 1024000 bytes in all, timed the same way as TimeforRead10K.
        /// </summary>
        public long TimeforRead1000K()
        {
            Stopwatch s = new Stopwatch();
            byte[] buffer = new byte[10240];
            WaitStandby();
            s.Start();
            for (int i = 0; i < 100; i++)
            {
                this.ReadMemoryDirect(0, 10240, out buffer);
            }
            s.Stop();
            return s.ElapsedMilliseconds;
        }
        #endregion
        #region multi thread 처리
        /// <summary>
        /// command queue처리함수
        /// </summary>
        public void ThreadAdd()
        {
            // All buffers are sized from GetRamSize once, when the thread starts. txrxBuffer holds
            // one poll reply: a 64-byte leading status block, a RAM-sized data block and a 64-byte
            // trailing status block, hence the extra 128 bytes.
            byte[] oldBuffer = new byte[this.m_ZENRIBEXInfo.GetRamSize];
            System.Array.Clear(oldBuffer, 0, oldBuffer.Length);
            byte[] rxBuffer = new byte[this.m_ZENRIBEXInfo.GetRamSize];
            byte[] txrxBuffer = new byte[this.m_ZENRIBEXInfo.GetRamSize + 128];
            byte[] tbuffer = new byte[64];
            byte[] sbuffer = new byte[64];

            // Both flags are reset inside the new thread, so a stop request left from an earlier
            // worker does not end this one at once.
            this.m_bThreadCompleted = false;
            this.m_bThreadRequestStop = false;

            // The overflow total restarts with each worker; InitADC1 also resets it.
            this.m_ADC.iTotalOverCount = 0;
            // Each pass does at most one ADC poll and sends at most one queued command. There is
            // no sleep, so the loop spins continuously, even while the endpoints are missing or
            // the queue is empty.
            while (!this.m_bThreadRequestStop)
            {
                // The endpoints are null before Open and after Close, and the pass then does
                // nothing, leaving the queue untouched.
                if ((this.mEpReader != null) && (this.mEpWriter != null))
                {
                    int lengthrx;
                    ErrorCode returnVal;
                    // Endpoint traffic and the ADC state are touched under lock(this), so the ADC
                    // poll and command sends never overlap on the USB pipe; the queue has its own lock.
                    lock (this)
                    {
                        //close 시도시 ADC도 닫는다.
                        if (this.m_ADC.TryClose)
                        {
                            // Clearing IsOpened here completes the handshake with DisableADC,
                            // which waits for exactly this change before it deinitialises the ADC
                            // and the DMA.
                            this.m_ADC.IsOpened = false;
                        }
                        //ADC DMA 처리


                        if ((this.m_ADC.m_DataByteSize > 0) && this.m_ADC.IsOpened)
                        {
                            // Polling only happens once InitADC1 has opened the ADC and InitZenribex
                            // has set a nonzero DMA buffer size.
                            CommandByteList c = new CommandByteList(Command1.CMD_READ_ALL, (byte)1);
                            // One CMD_READ_ALL request per pass. The result of the read that
                            // follows overwrites returnVal, so only the read decides whether
                            // anything is processed.
                            returnVal = this.mEpWriter.Write(c.Command, 1000, out lengthrx);
                            
                            // Reads up to GetRamSize + 128 bytes within 1000 ms. If the read
                            // fails, the pass goes straight on to the command queue.
                            if ((returnVal = this.mEpReader.Read(txrxBuffer, 0, txrxBuffer.Length, 1000, out lengthrx)) == ErrorCode.Success)
                            {
                                // Splits the reply into the leading status block (bytes 0-63), the
                                // sample block (the next GetRamSize bytes) and the trailing status
                                // block (the last 64 bytes).
                                Buffer.BlockCopy(txrxBuffer, 0, sbuffer, 0, 64);
                                Buffer.BlockCopy(txrxBuffer, 64, rxBuffer, 0, this.m_ZENRIBEXInfo.GetRamSize);
                                Buffer.BlockCopy(txrxBuffer, 64 + this.m_ZENRIBEXInfo.GetRamSize, tbuffer, 0, 64);

                                if ((this.m_ADC.m_DataByteSize > 0) && this.m_ADC.IsOpened)
                                {
                                    // Bytes 8-9 of the leading status form a big-endian 16-bit
                                    // count. Doubled and subtracted from the buffer size, it gives
                                    // the write position in bytes. Example: with m_DataByteSize
                                    // 996 and a count of 100, the position is 996 - 200 = 796.
                                    this.m_ADC.iNowPos = this.m_ADC.m_DataByteSize - (((sbuffer[8] << 8) + sbuffer[9]) * 2);
                                    // The same position, taken from the trailing status block. It
                                    // is used only in the overflow test below and is not rounded.
                                    int m_iLastPos = this.m_ADC.m_DataByteSize - (((tbuffer[8] << 8) + tbuffer[9]) * 2);
                                    // Rounds the position down to a multiple of 12 bytes per
                                    // channel, so each delivery holds whole groups. Example: three
                                    // channels give 36-byte steps, and 796 becomes 22 * 36 = 792.
                                    this.m_ADC.iNowPos = (this.m_ADC.iNowPos / (12 * this.m_ADC.iChannelCount)) * (12 * this.m_ADC.iChannelCount);
                                    // Bytes 6-7 form a big-endian wrap counter. Its difference
                                    // from the last pass tells how many times the circular buffer
                                    // restarted in between.
                                    this.m_ADC.iNowAdcOverCount = (sbuffer[6] << 8) + sbuffer[7];
                                    int count = this.m_ADC.iNowAdcOverCount - this.m_ADC.iLastAdcOverCount;
                                    // Differences below 0 or above 2 become 2. This only sizes the
                                    // copy; the branch below still compares the raw counters, so a
                                    // counter going from 65535 to 0 lands in the overflow case.
                                    if ((count > 2) || (count < 0))
                                    {
                                        count = 2;
                                    }

                                    // The total grows when the trailing status shows the counter
                                    // two or more ahead of the last pass. It also grows when the
                                    // counter is exactly one ahead and the last read position is
                                    // below the trailing position.
                                    if ((tbuffer[6] << 8) + tbuffer[7] - this.m_ADC.iLastAdcOverCount >= 2)
                                    {
                                        this.m_ADC.iTotalOverCount++;
                                    }
                                    else if (((tbuffer[6] << 8) + tbuffer[7] - this.m_ADC.iLastAdcOverCount == 1) && (this.m_ADC.m_iLastBytePos < m_iLastPos))
                                    {
                                        this.m_ADC.iTotalOverCount++;
                                    }
                                    // The bytes to deliver are one whole buffer per wrap plus the
                                    // distance from the last position. Example: size 996, one
                                    // wrap, last position 900 and new position 72 give 996 + 72 -
                                    // 900 = 168.
                                    this.m_ADC.iRxNowcount = (this.m_ADC.m_DataByteSize * count) + (this.m_ADC.iNowPos - this.m_ADC.m_iLastBytePos);
                                    // With no wrap the amount cannot exceed one buffer. If it
                                    // does, continue abandons the pass, which leaves the lock,
                                    // skips this pass's command and keeps the old positions.
                                    if (((count == 0) && (this.m_ADC.iRxNowcount > this.m_ADC.m_DataByteSize)))
                                    {
                                        continue;
                                    }

                                    // A negative amount means the position moved back while the
                                    // counter stayed the same. One buffer size is added and the
                                    // counter is bumped, so the wrap branch handles it. Example:
                                    // last 900, new 72 and no wrap give -828 + 996 = 168.
                                    if (this.m_ADC.iRxNowcount < 0)
                                    {
                                        this.m_ADC.iRxNowcount += this.m_ADC.m_DataByteSize;
                                        this.m_ADC.iNowAdcOverCount++;
                                    }
                                    // Zero, for example when the position has not moved, copies
                                    // nothing, raises no event and leaves the baselines unchanged.
                                    if (this.m_ADC.iRxNowcount > 0)
                                    {
                                        byte[] buffer = new byte[0];
                                        buffer = new byte[this.m_ADC.iRxNowcount];
                                        // When the counter is unchanged the data is one contiguous
                                        // slice. Example: last 500 and new 792 copy
                                        // rxBuffer[500..792) into a 292-byte buffer.
                                        if (this.m_ADC.iNowAdcOverCount == this.m_ADC.iLastAdcOverCount)
                                        {
                                            Buffer.BlockCopy(rxBuffer, this.m_ADC.m_iLastBytePos, buffer, 0, this.m_ADC.iRxNowcount);
                                        }
                                        else if (this.m_ADC.iNowAdcOverCount == (this.m_ADC.iLastAdcOverCount + 1))
                                        {
                                            // For the usual wrap, the tail from the last position
                                            // to the buffer end goes first, and the copy after
                                            // this if/else appends the head. Example: last 900 and
                                            // new 72 copy 96 tail bytes, then 72 head bytes.
                                            if (this.m_ADC.iNowPos < this.m_ADC.m_iLastBytePos)
                                            {
                                                Buffer.BlockCopy(rxBuffer, this.m_ADC.m_iLastBytePos, buffer, 0, this.m_ADC.m_DataByteSize - this.m_ADC.m_iLastBytePos);
                                            }
                                            else
                                            {
                                                // A wrap where the new position is not behind the
                                                // old one takes its first part from oldBuffer and
                                                // the rest from rxBuffer, and it counts as an
                                                // overflow.
                                                Buffer.BlockCopy(oldBuffer, 0, buffer, 0, this.m_ADC.iNowPos - this.m_ADC.m_iLastBytePos);
                                                Buffer.BlockCopy(rxBuffer, this.m_ADC.iNowPos, buffer, this.m_ADC.iNowPos - this.m_ADC.m_iLastBytePos, this.m_ADC.m_DataByteSize - this.m_ADC.iNowPos);
                                                this.m_ADC.iTotalOverCount++;
                                            }
                                            // Runs after either wrap case and places
                                            // rxBuffer[0..iNowPos) right after the tail, at offset
                                            // m_DataByteSize - m_iLastBytePos.
                                            Buffer.BlockCopy(rxBuffer, 0, buffer, this.m_ADC.m_DataByteSize - this.m_ADC.m_iLastBytePos, this.m_ADC.iNowPos);
                                        }
                                        else
                                        {
                                            //ADC over flow인 경우 처리하는 부분
                                            //NORMAL인 경우 -> 마지막 데이터로 복사(LAST) -> 오버플로우 뿐만 아니라 업데이트가 되지 않았을때도 LAST에 복사한다.
                                            //BURST인 경우 -> 데이터 전체를 무시(NULL)
                                            switch (this.m_ADC.mode)
                                            {
                                                // Keeps the first 16 bytes, eight 16-bit samples, in
                                                // a buffer still sized iRxNowcount.
                                                case ADCSampleMode.Single:
                                                    Buffer.BlockCopy(rxBuffer, 0, buffer, 0, 16);
                                                    break;
                                                default:
                                                    buffer = new byte[0];
                                                    break;
                                            }
                                        }
                                        // The new position and counter become the baseline for the
                                        // next pass, even when the data was dropped.
                                        this.m_ADC.m_iLastBytePos = this.m_ADC.iNowPos;
                                        this.m_ADC.iLastAdcOverCount = this.m_ADC.iNowAdcOverCount;
                                        // Only the first 16 bytes are kept for GetADCValue.
                                        // Shorter or empty deliveries leave the previously stored
                                        // values in place.
                                        if (buffer.Length >= 16)
                                        {
                                            Buffer.BlockCopy(buffer, 0, this.m_ADC.LastBuffer, 0, 16);
                                        }

                                        // The event accessors lock the same monitor this block
                                        // already holds, so the field cannot change between the
                                        // null check and the call.
                                        if (this.m_ADCReceived != null)
                                        {
                                            this.m_ADCReceived(buffer);
                                        }
                                    }
                                }
                            }
                        }
                        //command queue처리 시작

                        if (this.m_Commands.Count > 0)
                        {
                            CommandByteList o;
                            // Only Peek here: the command stays queued while it is written and its
                            // reply is read, so CommandCount and WaitStandby still count it.
                            lock (this.m_Commands)
                                o = this.m_Commands.Peek();
                            if (null == o || null == o.Command)
                                continue;
                            // A failed write is only traced. The command is still dequeued below,
                            // so it is not retried.
                            returnVal = this.mEpWriter.Write(o.Command, 1000, out lengthrx);
                            if (returnVal != ErrorCode.Success)
                                Trace.Write("Write failed!");

                            // Only GPIO function 5, used by ReadPA, and function 18, used by
                            // ReadPortAll, expect a reply. Every other command gets no read, and
                            // the next pass moves on to the next command.
                            Command1 cmd = (Command1)o.Command[0];
                            if (cmd == Command1.CMD_GPIO)
                            {
                                if (o.Command[1] == 5)
                                {
                                    // A failed or timed-out read adds nothing to m_ResponseList,
                                    // so the reading method finds no entry for this request.
                                    if ((returnVal = this.mEpReader.Read(sbuffer, 0, 64, 1000, out lengthrx)) == ErrorCode.Success)
                                    {
                                        // sbuffer is reused on every read; ResponseInfo keeps its own copy.
                                        m_ResponseList.Add(new ResponseInfo((Command1)o.Command[0],
                                                                             o.Command[1],
                                                                             sbuffer));
                                    }
                                }
                                else if (o.Command[1] == 18)
                                {
                                    if ((returnVal = this.mEpReader.Read(sbuffer, 0, 64, 1000, out lengthrx)) == ErrorCode.Success)
                                    {
                                        m_ResponseList.Add(new ResponseInfo((Command1)o.Command[0],
                                                                            o.Command[1],
                                                                            sbuffer));
                                    }

                                }
                            }

                            // The command is dequeued only after the send and any reply read. The
                            // queue lock is taken because callers enqueue from other threads.
                            lock (this.m_Commands)
                                this.m_Commands.Dequeue();

                            
                        }

                    }
                }
            }
            Trace.Write("LIBbb m_bThreadCompleted = true;");
            // Stop waits on this flag. A worker ended by Abort never reaches this line.
            this.m_bThreadCompleted = true;
        }
        /// <summary>
        /// Asks the worker to finish its current pass and waits until it reports completion or
        /// dies. Returns at once when InitZenribex never started it.
        /// </summary>
        private void Stop()
        {
            if (this.threadADD == null)
                return;
            // The worker checks this flag only at the top of its loop, so the current pass
            // finishes first, including any pending 1000 ms read.
            this.m_bThreadRequestStop = true;

            // The loop also ends if the thread died, for example after the USB error handler
            // aborted it, which never sets m_bThreadCompleted.
            while (!this.m_bThreadCompleted && this.threadADD.IsAlive)
                Thread.Sleep(1);
        }
        /// <summary>
        /// UsbErrorEvent is static in LibUsbDotNet, so errors from any device reach every ZenribexLib
        /// not yet disposed.
        /// The worker is aborted and the device reference dropped; the endpoints stay set.
        /// </summary>
        private void UsbDevice_UsbErrorEvent(object sender, UsbError e)
        {
            Trace.WriteLine("UsbDevice_UsbErrorEvent");
            Trace.WriteLine(e.ErrorCode.ToString());
            // If no worker was ever started, nothing changes, not even the device reference.
            if (this.threadADD != null)
            {
                // The abort unwinds out of any lock(this) the worker holds. A command that was
                // written but not yet dequeued stays at the head of the queue.
                this.threadADD.Abort();
                // With the device reference gone, Close skips disposing the endpoints and closing
                // the device. With the worker dead, WaitStandby and Stop return at once.
                this.mUsbDevice = null;
            }

        }
        #endregion

        #region read
        /// <summary>
        /// Queues a read of port A's input data and waits for the worker to store the 64-byte
        /// reply. The result is data[0] and data[1] read as a big-endian value, so 0x12 and 0x34
        /// give 0x1234.
        /// </summary>
        public ushort ReadPA()
        {
            AddCommand(STM32F10x_GPIO.GPIO_ReadInputData(STM32_GPIO.A));
            // WaitStandby returns once the command has left the queue, which happens after the
            // worker's reply read, so a successful reply is already listed when the scan starts.
            // Without a worker it returns at once, and the loop below waits instead.
            this.WaitStandby();

            // Polls every 1 ms with no timeout, so it returns only when a function-5 reply is in
            // the list. An older unclaimed function-5 reply is returned before a newer one.
            while (true)
            {
                foreach (ResponseInfo res in this.m_ResponseList)
                {
                    if ((res.cmd == Command1.CMD_GPIO) && (res.func == 5))
                    {
                        // The return right after Remove means the enumerator is never advanced
                        // over the changed list.
                        this.m_ResponseList.Remove(res);
                        return System.Convert.ToUInt16((res.data[0] << 8) + res.data[1]);
                    }
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Works like ReadPA but for function 18. Three big-endian 16-bit values from data[0..5]
        /// are converted for the current board type.
        /// </summary>
        public uint[] ReadPortAll()
        {
            List<uint> val = new List<uint>();
            AddCommand(STM32F10x_GPIO.GPIO_ReadInputAll());
            this.WaitStandby();

            while (true)
            {
                foreach (ResponseInfo res in this.m_ResponseList)
                {
                    if ((res.cmd == Command1.CMD_GPIO) && (res.func == 18))
                    {
                        this.m_ResponseList.Remove(res);
                        List<uint> tval = new List<uint>();
                        tval.Add(System.Convert.ToUInt16((res.data[0] << 8) + res.data[1]));
                        tval.Add(System.Convert.ToUInt16((res.data[2] << 8) + res.data[3]));
                        tval.Add(System.Convert.ToUInt16((res.data[4] << 8) + res.data[5]));
                        val.AddRange(STM32F10x_GPIO.ConvertToZENRIBEXPort(tval.ToArray(), this.zenribexType));
                        return val.ToArray();
                    }
                }
                Thread.Sleep(1);
            }
        }
        #endregion

        #region open/close
        /// <summary>
        /// Each shutdown step is a queued command, so it affects the board only while a worker is
        /// alive. With no writer, DisableAll returns early and only the remap command is queued.
        /// Errors while releasing the device are swallowed by the catch.
        /// </summary>
        public void Close()
        {
            this.AddCommand(STM32F10x_GPIO.GPIO_PinRemapConfig(GPIO_REMAP.GPIO_Remap_SWJ_Disable, false));

            this.DisableAll();
            // DisableAll queues the pin floats last; they are sent before the worker stops.
            this.WaitStandby();

            this.IsOpened = false;
            //쓰레드 종료
            this.Stop();
            //장치 종료

            try
            {
                // Skipped when there is no open device, for example after the USB error handler
                // cleared the reference.
                if ((this.mUsbDevice != null) && this.mUsbDevice.IsOpen)
                {
                    if (this.mEpReader != null)
                    {
                        this.mEpReader.DataReceivedEnabled = false;

                        this.mEpReader.Dispose();
                        this.mEpReader = null;
                    }
                    if (this.mEpWriter != null)
                    {
                        this.mEpWriter.Abort();
                        this.mEpWriter.Dispose();
                        this.mEpWriter = null;
                    }



                    Trace.Write("Closed");
                    IUsbDevice wholeUsbDevice = this.mUsbDevice as IUsbDevice;
                    if (!ReferenceEquals(wholeUsbDevice, null))
                    {
                        // Interface 0 is released only for a whole device, matching the claim made
                        // in Open.
                        wholeUsbDevice.ReleaseInterface(0);
                    }
                    this.mUsbDevice.Close();
                    this.mUsbDevice = null;
                }

            }
            catch
            {
                // ignored
            }
        }
        /// <summary>
        /// PID와 VID로 디바이스 Open시도.
        /// </summary>
        /// <param name="_vid"> VID</param>
        /// <param name="_pid"> PID</param>
        public FStatus Open(Int32 _vid, Int32 _pid)
        {
            // AllDevices lists the registered devices. The first entry matching both VID and PID
            // is used, and later matches are ignored.
            this.mRegDevices = UsbDevice.AllDevices;
            FStatus returnVal = FStatus.OK;
            UsbRegistry m_regDevice = null;
            //Usb Device 리스트를 검색해서, 원하는 Device를 찾는다
            foreach (UsbRegistry u in this.mRegDevices)
            {
                if (u.Vid == _vid && u.Pid == _pid)
                {
                    m_regDevice = u;
                    break;
                }
            }


            //만약 정확한 Device를 찾았다고 가정하면.. 핸들열기를 시도한다.
            if (null != m_regDevice && m_regDevice.Open(out this.mUsbDevice))
            {

                returnVal = FStatus.OK;
                IUsbDevice wholeUsbDevice = this.mUsbDevice as IUsbDevice;
                if (!ReferenceEquals(wholeUsbDevice, null))
                {
                    // This is a "whole" USB device. Before it can be used, 
                    // the desired configuration and interface must be selected.

                    // Select config #1
                    wholeUsbDevice.SetConfiguration(1);

                    // Claim interface #0.
                    wholeUsbDevice.ClaimInterface(0);
                }

                if (returnVal == FStatus.OK)
                {
                    //reader, writer객체 생성
                    this.mEpReader = this.mUsbDevice.OpenEndpointReader(ReadEndpointID.Ep03);
                    // Replies come from endpoint 3 and commands go to endpoint 2. The worker and
                    // all direct reads share these two objects.
                    this.mEpWriter = this.mUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep02);
                    // Flushing discards anything already waiting on the read endpoint before the
                    // first request is sent.
                    this.mEpReader.Flush();

                    Trace.Write("OPEN GOOD:");

                }
            }
            else
            {
                // Also reached when the device is found but cannot be opened. Open() closes and
                // clears mUsbDevice after this result.
                returnVal = FStatus.ERROR;
            }
            return returnVal;
        }

        /// <summary>
        /// Talks to the endpoints directly instead of through the queue, so it must run while the
        /// worker thread is not running. Open calls it before InitZenribex.
        /// </summary>
        public FStatus RequestBoardInfo()
        {
            // A 64-byte request with bytes 0 and 1 set to 2 and 1. The same array then receives
            // the reply.
            byte[] tbyte = new byte[64];
            WATIOInstruction t = new WATIOInstruction();
            tbyte[0] = 2;
            tbyte[1] = 1;
            int leng;
            this.mEpWriter.Write(tbyte, 1000, out leng);
            // On a failed or timed-out read, the type and version keep their previous values and
            // OK is still returned.
            if (this.mEpReader.Read(tbyte, 0, 64, 1000, out leng) == ErrorCode.Success)
            {

                // Byte 0 of the reply is an ASCII letter naming the board type, and any other
                // value throws.
                switch (tbyte[0])
                {
                    case (byte)'T':
                        this.zenribexType = ZenribexType.TEST;
                        break;
                    case (byte)'C':
                        this.zenribexType = ZenribexType.Cherry;
                        break;
                    case (byte)'S':
                        this.zenribexType = ZenribexType.S;
                        break;
                    default:
                        throw new ArgumentException("알수 없는 ZENRIBEX 모듈", "알수 없는 ZENRIBEX 타입입니다.");
                }

                // Bytes 4 to 7 become the major, minor, build and revision parts, so each part is
                // between 0 and 255.
                this.m_ZENRIBEXInfo.version = new Version(tbyte[4], tbyte[5], tbyte[6], tbyte[7]);
            }
            return FStatus.OK;
        }
        /// <summary>
        /// Opens with this class's fixed VID and PID, then reads the board type and version.
        /// IsOpened is set before RequestBoardInfo, so it stays true even if that call throws.
        /// </summary>
        public FStatus Open()
        {
            //Vid/pid를 입력해줌으로써 Open() 실행
            FStatus result = this.Open(0x5754, 0x0101);
            if (result == FStatus.OK)
            {
                this.IsOpened = true;
                this.RequestBoardInfo();
            }
            else
            {
                Trace.Write("OPEN fail:");

                // A failed open may still leave a device object behind. It is closed if open and
                // then dropped, so a later Open starts without it.
                if (!ReferenceEquals(this.mUsbDevice, null))
                {
                    if (this.mUsbDevice.IsOpen)
                        this.mUsbDevice.Close();
                    this.mUsbDevice = null;
                }
            }
            return result;
        }
        #endregion
        #region send command
        /// <summary>
        /// 전송할 command를 큐에 추가하는 함수
        /// </summary>
        /// <param name="_cmd"> byte 배열 타입 </param>
        /// <returns> 추가 성공 여부</returns>

        internal bool AddCommand(byte[] _cmd)
        {


            // The array is queued by reference, not copied, so it must not be changed until the
            // worker has sent it.
            CommandByteList t = new CommandByteList();
            t.Command = _cmd;
            // The queue's own lock guards it against the worker, which holds lock(this) for its whole pass.
            lock (this.m_Commands)
            {
                this.m_Commands.Enqueue(t);
            }

            return true;
        }

        internal bool AddCommand(WATIOInstruction _i)
        {
            // Serialises the command byte, then the para bytes, then seven addr values and seven
            // data values, each converted by BitConverter in the machine's byte order
            // (little-endian on x86 and x64).
            List<byte> temp = new List<byte>();
            CommandByteList t = new CommandByteList();
            temp.Add(_i.command);
            temp.AddRange(_i.para);
            for (int i = 0; i < 7; i++)
            {
                temp.AddRange(BitConverter.GetBytes(_i.addr[i]));
            }
            for (int i = 0; i < 7; i++)
            {
                temp.AddRange(BitConverter.GetBytes(_i.data[i]));
            }

            t.Command = temp.ToArray();

            // The queue's own lock guards it against the worker, which holds lock(this) for its whole pass.
            lock (this.m_Commands)
            {
                this.m_Commands.Enqueue(t);
            }

            return true;
        }

        /// <summary>
        /// Busy-waits in 1 ms steps until the worker has sent every queued command. Without a
        /// running worker it returns at once and the commands stay queued.
        /// </summary>
        public void WaitStandby()
        {
            // Checks only that the queue is empty and the worker alive. It does not wait for ADC
            // polling or deliveries.
            while ((this.CommandCount > 0) && (this.threadADD != null) && this.threadADD.IsAlive)
            {
                Thread.Sleep(1);
            }
        }
        #endregion


        #region simple IO function

        /// <summary>
        /// Queues one pull-up input GPIO_Init for each PIN_NAME value whose bits all lie inside
        /// _pn. Returns ERROR without queuing anything when there is no writer, that is before Open
        /// or after Close.
        /// </summary>
        public FStatus PORT_DirInput(PIN_NAME _pn)
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            GPIOSpeed_TypeDef tGPIO_Speed = GPIOSpeed_TypeDef.GPIO_Speed_Input;
            GPIOMode_TypeDef tGPIO_Mode = GPIOMode_TypeDef.GPIO_Mode_IPU;

            // Enum.GetValues returns every declared PIN_NAME value, so a mask covering several
            // pins yields one command per matching value.
            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType), tGPIO_Speed, tGPIO_Mode));
                }
            }

            return FStatus.OK;
        }

        /// <summary>
        /// Same as PORT_DirInput, but the pins become pull-down inputs.
        /// </summary>
        public FStatus PORT_DirInputPullDown(PIN_NAME _pn)
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            GPIOSpeed_TypeDef tGPIO_Speed = GPIOSpeed_TypeDef.GPIO_Speed_Input;
            GPIOMode_TypeDef tGPIO_Mode = GPIOMode_TypeDef.GPIO_Mode_IPD;

            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType), tGPIO_Speed, tGPIO_Mode));
                }
            }

            return FStatus.OK;
        }

        /// <summary>
        /// Same pattern, but the pins become floating inputs. DisableAll passes PIN_ALL here to
        /// release every pin.
        /// </summary>
        public FStatus PORT_Floating(PIN_NAME _pn)
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            GPIOSpeed_TypeDef tGPIO_Speed = GPIOSpeed_TypeDef.GPIO_Speed_Input;
            GPIOMode_TypeDef tGPIO_Mode = GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING;

            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType), tGPIO_Speed, tGPIO_Mode));
                }
            }

            return FStatus.OK;
        }
        public FStatus PORT_DirInputALL()
        {
            //17bit 모두 input모드로 설정한다
            return this.PORT_DirInput(this.PIN_ALL);
        }
        /// <summary>
        /// Makes the pins push-pull outputs at the 2 MHz speed setting. Levels are then driven with
        /// Pin_Write, Pin_Set or Pin_Reset.
        /// </summary>
        public FStatus PORT_DirOutput(PIN_NAME _pn)
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            GPIOSpeed_TypeDef tGPIO_Speed = GPIOSpeed_TypeDef.GPIO_Speed_2MHz;
            GPIOMode_TypeDef tGPIO_Mode = GPIOMode_TypeDef.GPIO_Mode_Out_PP;

            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType), tGPIO_Speed, tGPIO_Mode));
                }
            }
            return FStatus.OK;
        }
        public FStatus PORT_DirOutputALL()
        {
            return this.PORT_DirOutput(this.PIN_ALL);
        }

        /// <summary>
        /// Unlike the direction methods this queues even without a writer, and it always returns
        /// OK. true queues GPIO_SetBits and false queues GPIO_ResetBits for each matching pin.
        /// </summary>
        public FStatus Pin_Write(PIN_NAME _pn, bool _val)
        {
            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if (_val)
                {
                    if ((_pn & pn) == pn)
                    {
                        this.AddCommand(STM32F10x_GPIO.GPIO_SetBits(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType)));
                    }
                }
                else
                {
                    if ((_pn & pn) == pn)
                    {
                        this.AddCommand(STM32F10x_GPIO.GPIO_ResetBits(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType)));
                    }
                }
            }
            return FStatus.OK;
        }
        /// <summary>
        /// Equivalent to Pin_Write(_pn, true).
        /// </summary>
        public FStatus Pin_Set(PIN_NAME _pn)
        {
            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_SetBits(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType)));
                }
            }
            return FStatus.OK;
        }
        /// <summary>
        /// Equivalent to Pin_Write(_pn, false).
        /// </summary>
        public FStatus Pin_Reset(PIN_NAME _pn)
        {
            foreach (PIN_NAME pn in Enum.GetValues(typeof(PIN_NAME)))
            {
                if ((_pn & pn) == pn)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_ResetBits(STM32F10x_GPIO.GetGPIO(pn, this.zenribexType)));
                }
            }
            return FStatus.OK;
        }
        #endregion

        #region Basic setting

        /// <summary>
        /// Must follow a successful Open. It starts the worker, then queues each setup step and
        /// waits for it, so the steps reach the board in order. The ADC buffer size is stored on
        /// the host only after command 1 carrying that size has been sent.
        /// </summary>
        public FStatus InitZenribex(ushort _adcSize)
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            this.threadADD = new Thread(new System.Threading.ThreadStart(this.ThreadAdd));
            this.threadADD.Start();
            // Spins until the thread runs, so the WaitStandby calls below, which need a live
            // worker, really wait.
            while (!this.threadADD.IsAlive)
            {
                Thread.Sleep(1);
            }
            //1번 핀은 JIF 핀과 JTRST가 겹쳐져 있으므로 JTAG을 사용 안하는부분 비활성화
            this.AddCommand(STM32F10x_GPIO.GPIO_PinRemapConfig(GPIO_REMAP.GPIO_Remap_SWJ_Disable, true));
            this.WaitStandby();

            //모든 핀을 Floating으로 보내고
            this.DisableAll();

            // addr[0] carries the ADC buffer size to the board. AddCommand(WATIOInstruction)
            // serialises the instruction.
            WATIOInstruction t = new WATIOInstruction();
            t.command = 1;
            t.addr[0] = (uint)_adcSize;
            this.AddCommand(t);

            this.WaitStandby();


            // A size of 0 keeps ADC polling off even after InitADC1.
            this.m_ADC.m_DataByteSize = _adcSize;
            return FStatus.OK;
        }


        /// <summary>
        /// PWM commands are queued first. DisableADC then waits for the worker to close the ADC and
        /// for the queue to drain, and the pin floats are queued last without waiting.
        /// </summary>
        public FStatus DisableAll()
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            //쓰고 있는거 다 끊고 PWA, ADC조회
            this.WaitStandby();
            // DisablePWM also floats the eleven timer pins, and the PORT_Floating call below
            // covers them again with the rest.
            this.DisablePWM();
            this.DisableADC();

            //모든 핀을 Floating으로 보내고
            this.PORT_Floating(this.PIN_ALL);
            return FStatus.OK;
        }

        #endregion

        #region ADC
        /// <summary>
        /// Counts the overflows detected by the worker since the last InitADC1 or worker start.
        /// </summary>
        public int GetADCOverFlowCount
        {
            get { return this.m_ADC.iTotalOverCount; }
        }

        /// <summary>
        /// Maps ADCChannel._1 to _8 onto STM32 channels 0 to 7. A combined flag value, or any other
        /// value, throws ArgumentException.
        /// </summary>
        internal STM32_ADC_CHANNEL Channel2STM32(ADCChannel _ch)
        {
            switch (_ch)
            {
                case ADCChannel._1:
                    return STM32_ADC_CHANNEL.ADC_Channel_0;
                case ADCChannel._2:
                    return STM32_ADC_CHANNEL.ADC_Channel_1;
                case ADCChannel._3:
                    return STM32_ADC_CHANNEL.ADC_Channel_2;
                case ADCChannel._4:
                    return STM32_ADC_CHANNEL.ADC_Channel_3;
                case ADCChannel._5:
                    return STM32_ADC_CHANNEL.ADC_Channel_4;
                case ADCChannel._6:
                    return STM32_ADC_CHANNEL.ADC_Channel_5;
                case ADCChannel._7:
                    return STM32_ADC_CHANNEL.ADC_Channel_6;
                case ADCChannel._8:
                    return STM32_ADC_CHANNEL.ADC_Channel_7;
                default:
                    throw new ArgumentException("알수 없는 ADCChannel", "ADCChannel 에러");
            }
        }

        /// <summary>
        /// ADC 입력 채널, DMA 초기화
        /// </summary>
        /// <param name="_start">초기화 채널 배열</param>
        /// <returns>성공 여부</returns>
        public FStatus InitADC1(ADCStarter[] _start)
        {

            if (_start == null)
            {
                return FStatus.EmptyError;
            }
            if (_start.Length == 0)
            {
                return FStatus.EmptyError;
            }
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }

            // The buffer size is rounded down to a whole number of 2-byte channel samples, the
            // size the DMA is given. Example: 1000 bytes with 3 channels becomes 996. The rounded
            // value is kept for later calls.
            this.m_ADC.iChannelCount = _start.Length;
            // The length check above guarantees at least one channel, so this division cannot be
            // by zero. If InitZenribex never set a size, 0 stays 0 and the worker never polls.
            this.m_ADC.m_DataByteSize = this.m_ADC.m_DataByteSize / (2 * this.m_ADC.iChannelCount);
            this.m_ADC.m_DataByteSize = this.m_ADC.m_DataByteSize * (2 * this.m_ADC.iChannelCount);

            this.m_ADC.iTotalOverCount = 0;
            this.AddCommand(STM32F10x_RCC.RCC_ADCCLKConfig(ADC_clock_source.RCC_PCLK2_Div6));
            this.AddCommand(STM32F10x_RCC.RCC_APB2PeriphClockCmd(APB2_peripheral.RCC_APB2Periph_ADC1, true));
            // Uses the rounded m_DataByteSize and the iChannelCount set just above, so those
            // assignments must come first.
            this.DMA_Init_for_ADC1();
            // index + 1 becomes the regular-sequence rank, so the array order sets the conversion
            // order and therefore the order of samples within each group in the buffer.
            int index = 0;
            foreach (ADCStarter s in _start)
            {
                //PIN Input용 갈무리
                if (s.ch == ADCChannel._1)
                {
                    // Channel n uses pin PA(n-1) as an analog input. A combined flag value matches
                    // none of these branches, and with a listed speed it later makes Channel2STM32
                    // throw after earlier commands were already queued.
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA0, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._2)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA1, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._3)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA2, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._4)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA3, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._5)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA4, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._6)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA5, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._7)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA6, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                else if (s.ch == ADCChannel._8)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(STM32F10x_GPIO.GetGPIO(PIN_NAME.PA7, this.zenribexType), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AIN));
                }
                //채널의 속도 지정
                switch (s.speed)
                {
                    // Each listed speed maps to one sample time, and faster speeds use shorter
                    // ones. An unlisted speed queues no channel configuration, yet the channel
                    // still counts in iChannelCount.
                    case ADCSpeed1._222K222Hz:
                        this.AddCommand(STM32F10x_ADC.ADC_RegularChannelConfig(ADC_TYPE._1, this.Channel2STM32(s.ch), (uint)(index + 1), ADC_SAMPLE_TIME.ADC_SampleTime_41Cycles5));
                        break;
                    case ADCSpeed1._176K470Hz:
                        this.AddCommand(STM32F10x_ADC.ADC_RegularChannelConfig(ADC_TYPE._1, this.Channel2STM32(s.ch), (uint)(index + 1), ADC_SAMPLE_TIME.ADC_SampleTime_55Cycles5));
                        break;
                    case ADCSpeed1._142K857Hz:
                        this.AddCommand(STM32F10x_ADC.ADC_RegularChannelConfig(ADC_TYPE._1, this.Channel2STM32(s.ch), (uint)(index + 1), ADC_SAMPLE_TIME.ADC_SampleTime_71Cycles5));
                        break;
                    case ADCSpeed1._47K619Hz:
                        this.AddCommand(STM32F10x_ADC.ADC_RegularChannelConfig(ADC_TYPE._1, this.Channel2STM32(s.ch), (uint)(index + 1), ADC_SAMPLE_TIME.ADC_SampleTime_239Cycles5));
                        break;
                    default:
                        break;
                }
                index++;
            }

            // Scan plus continuous conversion with no external trigger keeps converting the whole
            // sequence, and the circular DMA copies the results into the buffer the worker polls.
            ADC_InitTypeDef ADC_InitStructure = new ADC_InitTypeDef();
            ADC_InitStructure.ADC_Mode = ADC_MODE.ADC_Mode_Independent;
            ADC_InitStructure.ADC_ScanConvMode = true;
            ADC_InitStructure.ADC_ContinuousConvMode = true;
            ADC_InitStructure.ADC_ExternalTrigConv = ADC_EXT_TRIG.ADC_ExternalTrigConv_None;
            ADC_InitStructure.ADC_DataAlign = ADC_DATA_ALIGN.ADC_DataAlign_Right;
            ADC_InitStructure.ADC_NbrOfChannel = (uint)this.m_ADC.iChannelCount;

            this.AddCommand(STM32F10x_ADC.ADC_Init(ADC_TYPE._1, ADC_InitStructure));

            // Starts from an empty mask and ORs in every channel, so a duplicate collapses here
            // even though iChannelCount counted it twice.
            ADCChannel ch = (ADCChannel)0;
            foreach (ADCStarter s in _start)
            {
                ch |= s.ch;
            }

            //모든 채널 바뀐 이후. 시작을 걸어준다.
            WATIOInstruction temp = new WATIOInstruction();
            // This start instruction, with the channel mask in addr[0], is queued after the whole
            // configuration.
            temp.command = 16;
            temp.para[0] = 153;
            temp.addr[0] = (uint)ch;
            this.AddCommand(temp);

            // Every configuration command has been sent before the worker is allowed to poll.
            this.WaitStandby();

            // Polling starts on the worker's next pass, provided m_DataByteSize is nonzero.
            this.m_ADC.IsOpened = true;

            // Clears any leftover close request, so the worker does not close the ADC again on its
            // next pass.
            this.m_ADC.TryClose = false;

            return FStatus.OK;
        }

        public FStatus InitADC1(ADCChannel[] _ch, ADCSpeed1 _speed)
        {
            if (_ch == null)
            {
                return FStatus.EmptyError;
            }
            if (_ch.Length == 0)
            {
                return FStatus.EmptyError;
            }
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            // Every channel gets the same speed, and the caller's array order is kept as the rank
            // order.
            List<ADCStarter> l_s = new List<ADCStarter>();
            foreach (ADCChannel c in _ch)
            {
                l_s.Add(new ADCStarter(c, _speed));
            }
            return this.InitADC1(l_s.ToArray());
        }

        public FStatus InitADC()
        {
            // Channel 1 alone at the 47.619 kHz setting.
            ADCStarter[] starters = new ADCStarter[1] { new ADCStarter(ADCChannel._1, ADCSpeed1._47K619Hz) };
            return this.InitADC1(starters);
        }

        /// <summary>
        /// Splits the flag mask into single channels in ascending order, so ranks follow channel
        /// numbers whatever order the caller combined them in. Both board branches accept all eight
        /// channels. An empty mask ends in EmptyError, and any other board type throws.
        /// </summary>
        public FStatus InitADC(ADCChannel _ch, ADCSpeed1 _speed)
        {
            List<ADCChannel> l_ch = new List<ADCChannel>();
            switch (this.zenribexType)
            {
                case ZenribexType.TEST:
                    if ((_ch & ADCChannel._1) == ADCChannel._1)
                    {
                        l_ch.Add(ADCChannel._1);
                    }
                    if ((_ch & ADCChannel._2) == ADCChannel._2)
                    {
                        l_ch.Add(ADCChannel._2);
                    }
                    if ((_ch & ADCChannel._3) == ADCChannel._3)
                    {
                        l_ch.Add(ADCChannel._3);
                    }
                    if ((_ch & ADCChannel._4) == ADCChannel._4)
                    {
                        l_ch.Add(ADCChannel._4);
                    }
                    if ((_ch & ADCChannel._5) == ADCChannel._5)
                    {
                        l_ch.Add(ADCChannel._5);
                    }
                    if ((_ch & ADCChannel._6) == ADCChannel._6)
                    {
                        l_ch.Add(ADCChannel._6);
                    }
                    if ((_ch & ADCChannel._7) == ADCChannel._7)
                    {
                        l_ch.Add(ADCChannel._7);
                    }
                    if ((_ch & ADCChannel._8) == ADCChannel._8)
                    {
                        l_ch.Add(ADCChannel._8);
                    }
                    break;
                case ZenribexType.Cherry:
                case ZenribexType.S:
                    if ((_ch & ADCChannel._1) == ADCChannel._1)
                    {
                        l_ch.Add(ADCChannel._1);
                    }
                    if ((_ch & ADCChannel._2) == ADCChannel._2)
                    {
                        l_ch.Add(ADCChannel._2);
                    }
                    if ((_ch & ADCChannel._3) == ADCChannel._3)
                    {
                        l_ch.Add(ADCChannel._3);
                    }
                    if ((_ch & ADCChannel._4) == ADCChannel._4)
                    {
                        l_ch.Add(ADCChannel._4);
                    }
                    if ((_ch & ADCChannel._5) == ADCChannel._5)
                    {
                        l_ch.Add(ADCChannel._5);
                    }
                    if ((_ch & ADCChannel._6) == ADCChannel._6)
                    {
                        l_ch.Add(ADCChannel._6);
                    }
                    if ((_ch & ADCChannel._7) == ADCChannel._7)
                    {
                        l_ch.Add(ADCChannel._7);
                    }
                    if ((_ch & ADCChannel._8) == ADCChannel._8)
                    {
                        l_ch.Add(ADCChannel._8);
                    }
                    break;
                default:
                    throw new ArgumentException("알수 없는 ZENRIBEX 모듈", "현재 사용할수 없는 ZENRIBEX 모듈입니다.");
            }

            return this.InitADC1(l_ch.ToArray(), _speed);
        }

        /// <summary>
        /// 마지막에 저장된 ADC값을 반환
        /// </summary>
        /// <returns></returns>
        public ushort[] GetADCValue(ADCChannel _ch)
        {
            // Copies the 16 bytes the worker last stored into eight 16-bit values in machine byte
            // order.
            ushort[] data = new ushort[8];
            Buffer.BlockCopy(m_ADC.LastBuffer, 0, data, 0, 16);
            return data;
        }
        /// <summary>
        /// ADC 비활성화 함수
        /// </summary>
        /// <returns>성공여부</returns>
        public FStatus DisableADC()
        {
            // Handshake with the worker thread: it clears IsOpened at its next pass. Without a
            // running worker the ADC is marked closed here.
            this.m_ADC.TryClose = true;
            // Checks every 10 ms. A worker pass can include 1000 ms read timeouts, so this can
            // wait that long before the worker clears IsOpened.
            while (this.m_ADC.IsOpened && (this.threadADD != null) && this.threadADD.IsAlive)
            {
                Thread.Sleep(10);
            }
            this.m_ADC.IsOpened = false;

            this.m_ADC.TryClose = false;

            // Sends commands queued earlier, such as DisablePWM's, before the deinit commands are
            // added.
            this.WaitStandby();

            this.AddCommand(STM32F10x_ADC.ADC_DeInit(ADC_TYPE._1));
            this.AddCommand(STM32F10x_DMA.DMA_DeInit(DMA_TYPE.DMA1_Channel1));
            this.WaitStandby();

            // m_DataByteSize is kept, so a later InitADC1 rounds the existing size again. Example:
            // 996, rounded for three channels, becomes 992 when InitADC1 later runs with eight.
            this.m_ADC.iChannelCount = 0;

            return FStatus.OK;
        }
        public int GetADCChannelCount()
        {
            return this.m_ADC.iChannelCount;
        }
        #endregion
        #region DMA Access
        internal FStatus DMA_Init_for_ADC1()
        {
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            DMA_InitTypeDef DMA_InitStructure = new DMA_InitTypeDef();

            DMA_InitStructure.DMA_PeripheralBaseAddr = 0x4001244C;
            DMA_InitStructure.DMA_MemoryBaseAddr = (uint)0;
            // The peripheral is the source and memory the destination, so transfers run from the
            // fixed peripheral address into board memory.
            DMA_InitStructure.DMA_DIR_PeripheralDST = DMA_DIR.DMA_DIR_PeripheralSRC;

            // Transfer count in 16-bit samples, rounded down to whole channel groups. Example: 996
            // bytes with 3 channels gives 498 samples, and 166 * 3 = 498.
            uint num = (uint)(this.m_ADC.m_DataByteSize / 2 / this.m_ADC.iChannelCount * this.m_ADC.iChannelCount);

            DMA_InitStructure.DMA_BufferSize = num;
            DMA_InitStructure.DMA_PeripheralInc = DMA_PERIPHERAL_INC_STATE.DMA_PeripheralInc_Disable;
            DMA_InitStructure.DMA_MemoryInc = DMA_MEMORY_INC_STATE.DMA_MemoryInc_Enable;
            // Half-word size on both sides, with only the memory address advancing: each ADC
            // result takes 2 bytes, which matches the 2-byte samples the worker's position
            // arithmetic assumes.
            DMA_InitStructure.DMA_PeripheralDataSize = DMA_PERIPHERAL_DATA_SIZE.DMA_PeripheralDataSize_HalfWord;
            DMA_InitStructure.DMA_MemoryDataSize = DMA_MEMORY_DATA_SIZE.DMA_MemoryDataSize_HalfWord;
            // Circular mode restarts at the buffer start after the last transfer. The worker's
            // position and wrap-counter handling depends on this.
            DMA_InitStructure.DMA_Mode = DMA_MODE.DMA_Mode_Circular;
            DMA_InitStructure.DMA_Priority = DMA_PRIORITY.DMA_Priority_High;
            DMA_InitStructure.DMA_M2M = DMA_M2M_STATE.DMA_M2M_Disable;

            this.AddCommand(STM32F10x_DMA.DMA_Init(DMA_TYPE.DMA1_Channel1, DMA_InitStructure));

            return FStatus.OK;
        }
        /// <summary>
        /// Goes straight to the endpoints, skipping the queue. The request and its reply go under
        /// the worker's lock, so an ADC poll cannot take the reply.
        /// </summary>
        public FStatus ReadMemoryDirect(uint _start, uint _size, out byte[] _buffer)
        {
            int length;
            byte[] tbuffer = new byte[64];

            // The out array is allocated before the writer check, so callers get a zeroed array of
            // _size bytes even when ERROR is returned.
            _buffer = new byte[_size];
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }

            // Byte 0 is the command code, bytes 8-11 the start address and bytes 12-15 the size,
            // both little-endian. Example: _start 0x1234 gives 0x34, 0x12, 0, 0.
            tbuffer[0] = 66;
            tbuffer[8] = Convert.ToByte(_start & 0xff);
            tbuffer[9] = Convert.ToByte((_start >> 8) & 0xff);
            tbuffer[10] = Convert.ToByte((_start >> 16) & 0xff);
            tbuffer[11] = Convert.ToByte((_start >> 24) & 0xff);
            tbuffer[12] = Convert.ToByte(_size & 0xff);
            tbuffer[13] = Convert.ToByte((_size >> 8) & 0xff);
            tbuffer[14] = Convert.ToByte((_size >> 16) & 0xff);
            tbuffer[15] = Convert.ToByte((_size >> 24) & 0xff);
            lock (this)
            {
                // The write waits up to 100 ms, then one read of up to _size bytes waits up to
                // 1000 ms. OK is returned whatever the read yields, and bytes not received stay
                // zero.
                this.mEpWriter.Write(tbuffer, 100, out length);

                this.mEpReader.Read(_buffer, 1000, out length);
            }


            return FStatus.OK;
        }
        /// <summary>
        /// Commands already queued are sent first. The request is then written and the reply read
        /// here, under the worker's lock so an ADC poll cannot take it, until _size bytes arrive
        /// or a read fails. On failure the rest of _buffer stays zero and OK is still returned.
        /// </summary>
        public FStatus ReadMemory(uint _start, uint _size, out byte[] _buffer)
        {
            _buffer = new byte[_size];
            if (this.mEpWriter == null)
            {
                return FStatus.ERROR;
            }
            // Start and size go in addr[0] and addr[1] and are serialised by ToByteArray, unlike
            // the hand-built packet in ReadMemoryDirect.
            WATIOInstruction instruction = new WATIOInstruction();
            instruction.command = 66;
            instruction.addr[0] = _start;
            instruction.addr[1] = _size;
            // Sends pending commands first, so queued configuration reaches the board before the
            // read request.
            this.WaitStandby();

            ErrorCode returnVal;
            // A read may return fewer bytes than asked, so each chunk is copied at the running
            // offset. Example: a _size of 10240 arriving as 4096, 4096 and 2048 fills offsets 0,
            // 4096 and 8192.
            byte[] txrxBuffer = new byte[_size];
            int lengthrx;

            uint readed = 0;
            lock (this)
            {
                this.mEpWriter.Write(instruction.ToByteArray().ToArray(), 1000, out lengthrx);
                do
                {
                    if ((returnVal = this.mEpReader.Read(txrxBuffer, 1000, out lengthrx)) != ErrorCode.Success)
                        break;
                    Buffer.BlockCopy(txrxBuffer, 0, _buffer, (int)readed, lengthrx);
                    readed += (uint)lengthrx;
                } while (readed < _size);
            }

            if (returnVal != ErrorCode.Success)
                Trace.Write("error bytes read.:" + returnVal.ToString());



            return FStatus.OK;
        }
        #endregion
        #region PWM

        /// <summary>
        /// Returns the per-period count stored by the PWM_Frequency overloads of InitPWMA, InitPWMB
        /// and InitPWMC. It is 0 before any of them runs, and the other init overloads leave it
        /// unchanged.
        /// </summary>
        public ushort GetMaxDuty(PWM _pwm)
        {
            switch (_pwm)
            {
                case PWM.A:
                    return this.max_duty[0];
                case PWM.B:
                    return this.max_duty[1];
                case PWM.C:
                    return this.max_duty[2];
                default:
                    throw new ArgumentOutOfRangeException("_pwm");

            }
        }


        /// <summary>
        /// 3개의 PWM을 초기화 시키는 함수
        /// </summary>
        /// <param name="_Period">Period 수치</param>
        /// <param name="_duty1">1번 듀티</param>
        /// <param name="_duty2">2번</param>
        /// <returns></returns>
        public FStatus InitPWMA(ushort _Period, ushort _duty1, ushort _duty2)
        {
            return this.InitPWMA(_Period, _duty1, _duty2, 0);
        }
        /// <summary>
        /// Uses a raw period with prescaler 0 and does not update GetMaxDuty, so duties count
        /// against _Period + 1 ticks.
        /// </summary>
        public FStatus InitPWMA(ushort _Period, ushort _duty1, ushort _duty2, ushort _duty3)
        {
            //timerA사용을 위해 초기화.
            this.InitPWM(PWM.A, _Period);
            this.SetPWM(PWM.A, 1, _duty1);
            this.SetPWM(PWM.A, 2, _duty2);
            this.SetPWM(PWM.A, 3, _duty3);
            this.StartPWM(PWM.A);
            return FStatus.OK;
        }

        public FStatus InitPWMA(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3)
        {
            // The out argument writes straight into max_duty[0], where GetMaxDuty reads it.
            this.max_duty[0] = 0;
            return this.InitPWMA(_fre, _duty1, _duty2, _duty3, out this.max_duty[0]);
        }

        /// <summary>
        /// Same as the frequency overload of InitPWMA, but for timer B's four channels, storing the
        /// count in max_duty[1]. InitPWMC uses max_duty[2].
        /// </summary>
        public FStatus InitPWMB(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4)
        {
            this.max_duty[1] = 0;
            return this.InitPWMB(_fre, _duty1, _duty2, _duty3, _duty4, out this.max_duty[1]);
        }
        public FStatus InitPWMC(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4)
        {
            this.max_duty[2] = 0;
            return this.InitPWMC(_fre, _duty1, _duty2, _duty3, _duty4, out this.max_duty[2]);
        }

        /// <summary>
        /// The time base is queued first, then each channel's pin, compare value and preload, and
        /// StartPWM enables the counter last.
        /// </summary>
        public FStatus InitPWMA(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3, out ushort _maxValue)
        {
            //timerA사용을 위해 초기화.
            this.InitPWM(PWM.A, _fre,out _maxValue);
            this.SetPWM(PWM.A, 1, _duty1);
            this.SetPWM(PWM.A, 2, _duty2);
            this.SetPWM(PWM.A, 3, _duty3);
            this.StartPWM(PWM.A);
            return FStatus.OK;
        }
        public FStatus InitPWMB(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4, out ushort _maxValue)
        { 
            //timerB사용을 위해 초기화.
            this.InitPWM(PWM.B, _fre, out _maxValue);
            this.SetPWM(PWM.B, 1, _duty1);
            this.SetPWM(PWM.B, 2, _duty2);
            this.SetPWM(PWM.B, 3, _duty3);
            this.SetPWM(PWM.B, 4, _duty4);
            this.StartPWM(PWM.B);
            return FStatus.OK;
        }
        public FStatus InitPWMC(PWM_Frequency _fre, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4, out ushort _maxValue)
        {
            //timerC사용을 위해 초기화.
            this.InitPWM(PWM.C, _fre,out _maxValue);
            this.SetPWM(PWM.C, 1, _duty1);
            this.SetPWM(PWM.C, 2, _duty2);
            this.SetPWM(PWM.C, 3, _duty3);
            this.SetPWM(PWM.C, 4, _duty4);
            this.StartPWM(PWM.C);
            return FStatus.OK;
        }

        /// <summary>
        /// Channels that are not given get a duty of 0.
        /// </summary>
        public FStatus InitPWMB(ushort _Period, ushort _duty1, ushort _duty2)
        {
            return this.InitPWMB(_Period, _duty1, _duty2, 0, 0);
        }
        public FStatus InitPWMB(ushort _Period, ushort _duty1, ushort _duty2, ushort _duty3)
        {
            return this.InitPWMB(_Period, _duty1, _duty2, _duty3, 0);
        }
        public FStatus InitPWMB(ushort _Period, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4)
        {
            //timerB사용을 위해 초기화.
            this.InitPWM(PWM.B, _Period);
            this.SetPWM(PWM.B, 1, _duty1);
            this.SetPWM(PWM.B, 2, _duty2);
            this.SetPWM(PWM.B, 3, _duty3);
            this.SetPWM(PWM.B, 4, _duty4);
            this.StartPWM(PWM.B);
            return FStatus.OK;
        }
        public FStatus InitPWMC(ushort _Period, ushort _duty1, ushort _duty2, ushort _duty3, ushort _duty4)
        {
            //timerC사용을 위해 초기화.
            this.InitPWM(PWM.C, _Period);
            this.SetPWM(PWM.C, 1, _duty1);
            this.SetPWM(PWM.C, 2, _duty2);
            this.SetPWM(PWM.C, 3, _duty3);
            this.SetPWM(PWM.C, 4, _duty4);
            this.StartPWM(PWM.C);
            return FStatus.OK;
        }

        /// <summary>
        /// Millisecond variant: InitPWM_MS turns _fre into the period and the reported maximum.
        /// </summary>
        public FStatus InitPWMA_MS(ushort _fre, ushort _duty1, ushort _duty2, ushort _duty3, out ushort _maxValue)
        {
            //timerA사용을 위해 초기화.
            this.InitPWM_MS(PWM.A, _fre, out _maxValue);
            this.SetPWM(PWM.A, 1, _duty1);
            this.SetPWM(PWM.A, 2, _duty2);
            this.SetPWM(PWM.A, 3, _duty3);
            this.StartPWM(PWM.A);
            return FStatus.OK;
        }

        /// <summary>
        /// Microsecond variant: InitPWM_US turns _fre into the period and the reported maximum.
        /// </summary>
        public FStatus InitPWMA_US(ushort _fre, ushort _duty1, ushort _duty2, ushort _duty3, out ushort _maxValue)
        {
            //timerA사용을 위해 초기화.
            this.InitPWM_US(PWM.A, _fre, out _maxValue);
            this.SetPWM(PWM.A, 1, _duty1);
            this.SetPWM(PWM.A, 2, _duty2);
            this.SetPWM(PWM.A, 3, _duty3);
            this.StartPWM(PWM.A);
            return FStatus.OK;
        }

        /// <summary>
        /// Prescaler 0, clock division 1 and counting up, so the timer clock is divided only by
        /// _Period + 1.
        /// </summary>
        public FStatus InitPWM(PWM _pwm, ushort _Period)
        {
            this.InitPWM(_pwm, _Period, 0, TIM_Clock_Division_CKD.TIM_CKD_DIV1, TIM_COUNTER_MODE.TIM_CounterMode_Up);
            return FStatus.OK;
        }

        public FStatus InitPWM(PWM _pwm, PWM_Frequency _fre, out ushort _maxvalue)
        {
            // The period is fixed at 35999, that is 36000 counts, and only the prescaler changes.
            // Dividing by pre + 1 = 1, 2, 4 ... 128 halves the rate at each step, matching the
            // names from 2 kHz down to 15.625 Hz.
            ushort per = 35999;
            ushort pre = 0;
            TIM_Clock_Division_CKD clk = TIM_Clock_Division_CKD.TIM_CKD_DIV1;
            // Every case reports 36000, so duties run from 0 to 36000 at any listed frequency. An
            // unlisted value falls back to prescaler 0, the 2 kHz setting.
            _maxvalue = 36000;
            switch (_fre)
            {
                
                case PWM_Frequency._2Khz:
                    _maxvalue = 36000;
                    pre =              0;
                    break;
                case PWM_Frequency._1Khz:
                    _maxvalue = 36000;
                    pre =              1;
                    break;
                case PWM_Frequency._500hz:
                    _maxvalue = 36000;
                    pre =              3;
                    break;
                case PWM_Frequency._250hz:
                    _maxvalue = 36000;
                    pre =              7;
                    break;
                case PWM_Frequency._125hz:
                    _maxvalue = 36000;
                    pre =              15;
                    break;
                case PWM_Frequency._62_5hz:
                    _maxvalue = 36000;
                    pre =              31;
                    break;
                case PWM_Frequency._31_25hz:
                    _maxvalue = 36000;
                    pre =              63;
                    break;
                case PWM_Frequency._15_625hz:
                    _maxvalue = 36000;
                    pre =              127;
                    break;
                default:
                    break;
            }

            this.InitPWM(_pwm, per, pre, clk,
                TIM_COUNTER_MODE.TIM_CounterMode_Up);

            return FStatus.OK;
        }


        public FStatus InitPWM_US(PWM _pwm, ushort _freUs, out ushort _maxvalue)
        {
            // The requested value is the reported maximum, and the period register gets that value
            // minus 3. Example: 1000 gives a maximum of 1000 and a period of 997. Values below 3
            // make Convert.ToUInt16 throw OverflowException.
            _maxvalue = Convert.ToUInt16(_freUs);

            ushort per = Convert.ToUInt16(_maxvalue - 3);
            //us단위 주파수 계산 = 72000000 / ((_every - 1) + 1) 과
            //0이상의 정수를 나타내는 pre의 계산식으로 = 72 keyword : 72MHz
            ushort pre = 72;
            //ClockDivision
            TIM_Clock_Division_CKD clk = TIM_Clock_Division_CKD.TIM_CKD_DIV1;

            this.InitPWM(_pwm, per, pre, clk, TIM_COUNTER_MODE.TIM_CounterMode_Up);

            return FStatus.OK;
        }

        public FStatus InitPWM_MS(PWM _pwm, ushort _freMs, out ushort _maxvalue)
        {
            // The maximum is ten counts per millisecond. Example: 50 gives 500 and a period of
            // 499. Values above 6553 overflow the ushort and 0 makes the period -1, and
            // Convert.ToUInt16 throws OverflowException in both cases.
            _maxvalue = Convert.ToUInt16(_freMs * 10);

            ushort per = Convert.ToUInt16(_maxvalue - 1);
            //us단위 주파수 계산 = 72000000 / ((_every - 1) + 1) 과
            //0이상의 정수를 나타내는 pre의 계산식으로 = 7200 keyword : 7.2kHz + 1
            ushort pre = 7200;
            //ClockDivision
            TIM_Clock_Division_CKD clk = TIM_Clock_Division_CKD.TIM_CKD_DIV1;

            this.InitPWM(_pwm, per, pre, clk, TIM_COUNTER_MODE.TIM_CounterMode_Up);

            return FStatus.OK;
        }

        internal FStatus InitPWM(PWM _pwm, ushort _Period, ushort _Prescaler, TIM_Clock_Division_CKD _ClockDivision, TIM_COUNTER_MODE _CounterMode)
        {
            // Timer 3 is the fallback when _pwm is none of A, B or C, and in that case no clock is
            // enabled for it.
            TIM_TYPE tim = TIM_TYPE._3;

            if (_pwm == PWM.A)
            {
                tim = TIM_TYPE._1;
                // Each timer's bus clock is enabled before its time base is queued: TIM1 sits on
                // APB2, while TIM2 and TIM3 sit on APB1.
                this.AddCommand(STM32F10x_RCC.RCC_APB2PeriphClockCmd(APB2_peripheral.RCC_APBPeriph_TIM1, true));
            }
            else if (_pwm == PWM.B)
            {
                tim = TIM_TYPE._2;
                this.AddCommand(STM32F10x_RCC.RCC_APB1PeriphClockCmd(APB1_peripheral.RCC_APB1Periph_TIM2, true));
            }
            else if (_pwm == PWM.C)
            {
                tim = TIM_TYPE._3;
                this.AddCommand(STM32F10x_RCC.RCC_APB1PeriphClockCmd(APB1_peripheral.RCC_APB1Periph_TIM3, true));
            }
            //apb1enr apb2enr
            TIM_TimeBaseInitTypeDef TIM_TimeBaseStructure = new TIM_TimeBaseInitTypeDef();

            TIM_TimeBaseStructure.TIM_Period = _Period;
            TIM_TimeBaseStructure.TIM_Prescaler = _Prescaler;
            TIM_TimeBaseStructure.TIM_ClockDivision = _ClockDivision;
            TIM_TimeBaseStructure.TIM_CounterMode = _CounterMode;

            this.AddCommand(STM32F10x_TIM.TIM_TimeBaseInit(tim, TIM_TimeBaseStructure));

            return FStatus.OK;
        }



        public FStatus UpdatePWMA(ushort _num, ushort _duty)
        {
            // Queues only a new output-compare setup for one channel; the pin mode, preload and
            // start are left as set before. Channels map in reverse, 1 to OC3 through 3 to OC1,
            // the same mapping SetPWM uses. Any other number queues nothing and still returns OK.
            TIM_TYPE tim = TIM_TYPE._1;

            TIM_OCInitTypeDef TIM_OCInitStructure = new TIM_OCInitTypeDef();
            TIM_OCInitStructure.TIM_OCMode = TIM_OC_MODE.TIM_OCMode_PWM1;
            TIM_OCInitStructure.TIM_OutputState = TIM_OUTPUT_STATE.TIM_OutputState_Enable;
            TIM_OCInitStructure.TIM_Pulse = _duty;
            TIM_OCInitStructure.TIM_OCPolarity = TIM_OC_POLARITY.TIM_OCPolarity_High;

            if (_num == 1)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 2)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 3)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
            }

            return FStatus.OK;
        }

        /// <summary>
        /// Channels 1 to 4 map directly to OC1 to OC4 on timer 2. Any other number queues nothing
        /// and still returns OK.
        /// </summary>
        public FStatus UpdatePWMB(ushort _num, ushort _duty)
        {
            TIM_TYPE tim = TIM_TYPE._2;

            TIM_OCInitTypeDef TIM_OCInitStructure = new TIM_OCInitTypeDef();
            TIM_OCInitStructure.TIM_OCMode = TIM_OC_MODE.TIM_OCMode_PWM1;
            TIM_OCInitStructure.TIM_OutputState = TIM_OUTPUT_STATE.TIM_OutputState_Enable;
            TIM_OCInitStructure.TIM_Pulse = _duty;
            TIM_OCInitStructure.TIM_OCPolarity = TIM_OC_POLARITY.TIM_OCPolarity_High;

            if (_num == 1)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 2)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 3)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 4)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC4Init(tim, TIM_OCInitStructure));
            }

            return FStatus.OK;
        }

        /// <summary>
        /// Timer 3's channels map in reverse, 1 to OC4 through 4 to OC1, the same mapping SetPWM
        /// uses.
        /// </summary>
        public FStatus UpdatePWMC(ushort _num, ushort _duty)
        {
            TIM_TYPE tim = TIM_TYPE._3;

            TIM_OCInitTypeDef TIM_OCInitStructure = new TIM_OCInitTypeDef();
            TIM_OCInitStructure.TIM_OCMode = TIM_OC_MODE.TIM_OCMode_PWM1;
            TIM_OCInitStructure.TIM_OutputState = TIM_OUTPUT_STATE.TIM_OutputState_Enable;
            TIM_OCInitStructure.TIM_Pulse = _duty;
            TIM_OCInitStructure.TIM_OCPolarity = TIM_OC_POLARITY.TIM_OCPolarity_High;

            if (_num == 1)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC4Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 2)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 3)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
            }
            else if (_num == 4)
            {
                this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
            }

            return FStatus.OK;
        }

        public FStatus SetPWM(PWM _pwm, ushort _num, uint _duty)
        {
            return this.SetPWM(_pwm, _num, _duty, TIM_OC_MODE.TIM_OCMode_PWM1, TIM_OUTPUT_STATE.TIM_OutputState_Enable, TIM_OC_POLARITY.TIM_OCPolarity_High);
        }
               
        /// <summary>
        /// Sets two channels of the same timer in one call and returns the status of the second.
        /// </summary>
        public FStatus SetPWM(PWM _pwm, ushort _num1, uint _duty1, ushort _num2, uint _duty2)
        {
            this.SetPWM(_pwm, _num1, _duty1, TIM_OC_MODE.TIM_OCMode_PWM1, TIM_OUTPUT_STATE.TIM_OutputState_Enable, TIM_OC_POLARITY.TIM_OCPolarity_High);
            return this.SetPWM(_pwm, _num2, _duty2, TIM_OC_MODE.TIM_OCMode_PWM1, TIM_OUTPUT_STATE.TIM_OutputState_Enable, TIM_OC_POLARITY.TIM_OCPolarity_High);
        }

        /// <summary>
        /// For each channel, three commands are queued in order: its pin as a 50 MHz
        /// alternate-function push-pull output, the output compare with the given pulse, and the
        /// compare preload enable.
        /// </summary>
        internal FStatus SetPWM(PWM _pwm, ushort _num, uint _Pulse, TIM_OC_MODE _OCMode,
                         TIM_OUTPUT_STATE _OutputState, TIM_OC_POLARITY _OCPolarity)
        {
            TIM_OCInitTypeDef TIM_OCInitStructure = new TIM_OCInitTypeDef();
            TIM_TYPE tim = TIM_TYPE._3;
            TIM_OCInitStructure.TIM_OCMode = TIM_OC_MODE.TIM_OCMode_PWM1;
            TIM_OCInitStructure.TIM_OutputState = TIM_OUTPUT_STATE.TIM_OutputState_Enable;
            TIM_OCInitStructure.TIM_Pulse = _Pulse;
            TIM_OCInitStructure.TIM_OCPolarity = TIM_OC_POLARITY.TIM_OCPolarity_High;
            if (_pwm == PWM.A)
            {

                // Timer A drives PA10, PA9 and PA8 through OC3, OC2 and OC1 for channels 1 to 3.
                tim = TIM_TYPE._1;
                if (_num == 1)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._10), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 2)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._9), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 3)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._8), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));

                }

            }
            else if (_pwm == PWM.B)
            {
                // Timer B uses PA0 to PA3, the same pins InitADC1 makes analog inputs for ADC
                // channels 1 to 4, so whichever configuration is queued last decides the pin mode.
                tim = TIM_TYPE._2;
                if (_num == 1)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._0), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 2)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._1), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 3)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._2), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 4)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._3), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC4Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC4PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
            }
            else if (_pwm == PWM.C)
            {
                // Timer C drives PB1, PB0, PA7 and PA6 through OC4 down to OC1. PA6 and PA7 are
                // also the pins of ADC channels 7 and 8.
                tim = TIM_TYPE._3;

                if (_num == 1)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.B, GPIO_PIN._1), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC4Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC4PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 2)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.B, GPIO_PIN._0), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC3PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 3)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._7), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC2PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
                else if (_num == 4)
                {
                    this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._6), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_AF_PP));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1Init(tim, TIM_OCInitStructure));
                    this.AddCommand(STM32F10x_TIM.TIM_OC1PreloadConfig(tim, TIM_OCPRELOAD_STATE.TIM_OCPreload_Enable));
                }
            }
            return FStatus.OK;
    
        }


        /// <summary>
        /// PWM설정 후 생성시키는 함수
        /// </summary>
        /// <returns>성공 유무 반환</returns>

        internal FStatus StartPWM(PWM _pwm)
        {
            // Queued after the channels are set up: auto-reload preload, then counter enable, then
            // main output enable.
            TIM_TYPE tim = TIM_TYPE._3;

            if (_pwm == PWM.A)
            {
                tim = TIM_TYPE._1;
            }
            else if (_pwm == PWM.B)
            {
                tim = TIM_TYPE._2;
            }
            else if (_pwm == PWM.C)
            {
                tim = TIM_TYPE._3;
            }

            this.AddCommand(STM32F10x_TIM.TIM_ARRPreloadConfig(tim, true));
            this.AddCommand(STM32F10x_TIM.TIM_Cmd(tim, true));
            this.AddCommand(STM32F10x_TIM.TIM_CtrlPWMOutputs(tim, true));
            return FStatus.OK;
        }

        public FStatus DisablePWM()
        {
            // All three timers are shut down whether or not they were started. Each gets deinit,
            // preload off, counter off and outputs off.
            List<TIM_TYPE> timers = new List<TIM_TYPE>() { TIM_TYPE._1, TIM_TYPE._2, TIM_TYPE._3 };

            foreach (TIM_TYPE p in timers.ToArray())
            {
                this.AddCommand(STM32F10x_TIM.TIM_DeInit(p));
                this.AddCommand(STM32F10x_TIM.TIM_ARRPreloadConfig(p, false));
                this.AddCommand(STM32F10x_TIM.TIM_Cmd(p, false));
                this.AddCommand(STM32F10x_TIM.TIM_CtrlPWMOutputs(p, false));
            }

            this.AddCommand(STM32F10x_RCC.RCC_APB2PeriphClockCmd(APB2_peripheral.RCC_APBPeriph_TIM1, false));
            this.AddCommand(STM32F10x_RCC.RCC_APB1PeriphClockCmd(APB1_peripheral.RCC_APB1Periph_TIM2, false));
            this.AddCommand(STM32F10x_RCC.RCC_APB1PeriphClockCmd(APB1_peripheral.RCC_APB1Periph_TIM3, false));

            //가이드대로 clock은 끄되 채널은 다른데서도 쓸수 있게 복원시킨다.
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._10), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._9), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._8), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._0), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._1), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._2), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._3), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.B, GPIO_PIN._1), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.B, GPIO_PIN._0), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._7), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            this.AddCommand(STM32F10x_GPIO.GPIO_Init(new GPIOPortPin(STM32_GPIO.A, GPIO_PIN._6), GPIOSpeed_TypeDef.GPIO_Speed_50MHz, GPIOMode_TypeDef.GPIO_Mode_IN_FLOATING));
            return FStatus.OK;
        }
        #endregion
    }

}
