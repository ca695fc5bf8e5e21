using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BelveRio;
using BoardStandIn;
using Xunit;

// Every test talks to the one board stand-in, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ZenribexLibTests
    {
        /// <summary>
        /// Shared singleton, so packets from earlier tests stay in its list and counts must start
        /// from a recorded index.
        /// </summary>
        private readonly ZenribexBoard board = ZenribexBoard.Instance;

        /// <summary>
        /// Opens the board the way OutputTest does; the caller closes it, since the worker thread
        /// keeps the process alive.
        /// </summary>
        private static ZenribexLib OpenBoard(ushort _adcSize)
        {
            ZenribexLib lib = new ZenribexLib();
            Assert.Equal(FStatus.OK, lib.Open());
            Assert.Equal(FStatus.OK, lib.InitZenribex(_adcSize));
            return lib;
        }

        private static uint Addr(byte[] _packet, int _index)
        {
            return BitConverter.ToUInt32(_packet, 8 + (_index * 4));
        }

        /// <summary>
        /// The timer packets of function _func for timer _tim among the packets taken since _from.
        /// </summary>
        private List<byte[]> TimerPackets(int _from, int _func, uint _tim)
        {
            // Timer packets start with 34; byte 1 selects the function and addr0 the timer, 0 for
            // A and 1 for B.
            return this.board.Packets.Skip(_from).Where(p => p[0] == 34 && p[1] == _func && Addr(p, 0) == _tim).ToList();
        }

        [Fact]
        public void DiscoveryListsTheOneBoard()
        {
            // The replacement's AllDevices always holds exactly one registry, so discovery must
            // find one board.
            Assert.Single(new ZenribexLibs().ZenribexS);
        }

        /// <summary>
        /// The GPIO_Init packets that float a pin among the packets taken from _from to _to.
        /// </summary>
        private int FloatPackets(int _from, int _to)
        {
            return this.board.Packets.Skip(_from).Take(_to - _from).Count(p => p[0] == 26 && p[1] == 2 && p[3] == 0x04);
        }

        [Fact]
        public void OpenReadsTheBoardInfoAndCloseReleasesIt()
        {
            int opening = this.board.Packets.Count;
            ZenribexLib lib = OpenBoard(0);
            int closing = this.board.Packets.Count;
            try
            {
                Assert.Equal(ZenribexType.S, lib.GetZeroType());
                Assert.Equal(this.board.Version, lib.GetBoardVersion());
            }
            finally
            {
                lib.Close();
            }
            // Close floats every pin, as InitZenribex did, before the worker stops.
            Assert.Equal(this.FloatPackets(opening, closing), this.FloatPackets(closing, this.board.Packets.Count));
            Assert.False(lib.IsOpened);
            Assert.Equal(FStatus.ERROR, lib.PORT_DirOutputALL());
            lib.Dispose();

            ZenribexLib other = new ZenribexLib();
            Assert.Equal(FStatus.ERROR, other.Open(0x5754, 0x0102));
            Assert.Equal(ZenribexType.Known, other.GetZeroType());
            other.Dispose();

            // Without InitZenribex no worker runs, and Close still returns.
            ZenribexLib unstarted = new ZenribexLib();
            Assert.Equal(FStatus.OK, unstarted.Open());
            // Close runs on a background thread so a hang fails the Join instead of keeping the
            // test process alive.
            Thread closer = new Thread(unstarted.Close) { IsBackground = true };
            closer.Start();
            Assert.True(closer.Join(5000));
        }

        [Fact]
        public void CallsThatNeedTheBoardGiveErrorBeforeOpen()
        {
            ZenribexLib lib = new ZenribexLib();
            byte[] buffer;
            Assert.Equal(FStatus.ERROR, lib.InitZenribex(0));
            Assert.Equal(FStatus.ERROR, lib.PORT_DirOutputALL());
            Assert.Equal(FStatus.ERROR, lib.DisableAll());
            Assert.Equal(FStatus.ERROR, lib.InitADC());
            Assert.Equal(FStatus.ERROR, lib.ReadMemory(0, 16, out buffer));
            Assert.Equal(FStatus.ERROR, lib.ReadMemoryDirect(0, 16, out buffer));
        }

        [Fact]
        public void PinWritesMoveThePinsOfTheSTable()
        {
            ZenribexLib lib = OpenBoard(0);
            try
            {
                Assert.Equal(FStatus.OK, lib.PORT_DirOutputALL());
                lib.Pin_Reset(lib.PIN_ALL);
                lib.Pin_Write(PIN_NAME.PA0, true);
                lib.Pin_Set(PIN_NAME.PB10);
                lib.WaitStandby();
                // PA0 is port A bit 10 and PB10 is port C bit 13 on the S board; port B was reset
                // and nothing set it again.
                Assert.Equal(0x0400, this.board.Latch(0));
                Assert.Equal(0x0000, this.board.Latch(1));
                Assert.Equal(0x2000, this.board.Latch(2));

                lib.Pin_Write(PIN_NAME.PA0, false);
                lib.Pin_Reset(PIN_NAME.PB10);
                lib.WaitStandby();
                Assert.Equal(0, this.board.Latch(0) | this.board.Latch(2));
            }
            finally
            {
                lib.Close();
            }
        }

        /// <summary>
        /// The T board puts PA11 on port C bit 13 and the C board puts PA16 on port A bit 0.
        /// </summary>
        [Theory]
        [InlineData('T', PIN_NAME.PA11, 2, 0x2000)]
        [InlineData('C', PIN_NAME.PA16, 0, 0x0001)]
        public void TestAndCherryBoardsMapPinsByTheirOwnTables(char _type, PIN_NAME _pin, int _port, int _bit)
        {
            this.board.TypeLetter = _type;
            ZenribexLib lib = null;
            try
            {
                lib = OpenBoard(0);
                lib.PORT_DirOutputALL();
                lib.Pin_Reset(lib.PIN_ALL);
                lib.Pin_Set(_pin);
                lib.WaitStandby();
                Assert.Equal(_bit, this.board.Latch(_port));
            }
            finally
            {
                // Restored before Close so later tests open an S board again.
                this.board.TypeLetter = 'S';
                if (lib != null)
                {
                    lib.Close();
                }
            }
        }

        [Fact]
        public void InputLevelsComeBackInStmAndBoardPinNames()
        {
            ZenribexLib lib = OpenBoard(0);
            try
            {
                // A10 is PA0, A0 is PB13 and C13 is PB10 on the S board.
                this.board.PinLevels[0] = 0x0401;
                this.board.PinLevels[2] = 0x2000;
                // ReadPA gives raw port A, 0x0401. ReadPortAll maps by board pin name: A10 becomes
                // PA0 (0x0001), while A0 and C13 become PB13 and PB10 (0x2000 | 0x0400 = 0x2400).
                Assert.Equal(0x0401, lib.ReadPA());
                Assert.Equal(new uint[] { 0x0001, 0x2400, 0 }, lib.ReadPortAll());

                // A pin switched to output reads its latch, not the level put on it.
                lib.PORT_DirOutput(PIN_NAME.PA0);
                lib.Pin_Reset(PIN_NAME.PA0);
                Assert.Equal(0x0001, lib.ReadPA());
            }
            finally
            {
                this.board.PinLevels[0] = 0;
                this.board.PinLevels[2] = 0;
                lib.Close();
            }
        }

        /// <summary>
        /// Starts sampling _channels and gathers what ADCReceived delivers until _bytes bytes
        /// have come.
        /// </summary>
        private static List<ushort> Sample(ZenribexLib _lib, ADCChannel _channels, int _bytes)
        {
            List<ushort> samples = new List<ushort>();
            ManualResetEvent enough = new ManualResetEvent(false);
            // The handler stays subscribed after it signals, so later deliveries keep adding to
            // samples under the same lock.
            _lib.ADCReceived += delegate (byte[] _data)
            {
                lock (samples)
                {
                    // Each pair of bytes is one little-endian sample; a trailing odd byte is
                    // dropped.
                    for (int i = 0; i + 1 < _data.Length; i += 2)
                    {
                        samples.Add(BitConverter.ToUInt16(_data, i));
                    }
                    if (samples.Count * 2 >= _bytes)
                    {
                        enough.Set();
                    }
                }
            };
            Assert.Equal(FStatus.OK, _lib.InitADC(_channels, ADCSpeed1._47K619Hz));
            // Ten seconds without enough data fails the test instead of blocking it.
            Assert.True(enough.WaitOne(10000));
            lock (samples)
            {
                return new List<ushort>(samples);
            }
        }

        [Fact]
        public void AdcDeliversTheChannelsInTurnUntilDisabled()
        {
            // Null and empty starter arrays are refused before any board is needed.
            Assert.Equal(FStatus.EmptyError, new ZenribexLib().InitADC1(null));
            Assert.Equal(FStatus.EmptyError, new ZenribexLib().InitADC1(new ADCStarter[0]));

            this.board.AnalogLevels[0] = 1000;
            this.board.AnalogLevels[1] = 3000;
            ZenribexLib lib = OpenBoard(2400);
            try
            {
                List<ushort> samples = Sample(lib, ADCChannel._1 | ADCChannel._2, 16);
                // With channels 1 and 2 enabled, the samples come in rank order, alternating the
                // levels 1000 and 3000.
                Assert.Equal(1000, samples[0]);
                Assert.Equal(3000, samples[1]);
                Assert.Equal(new ushort[] { 1000, 3000, 1000, 3000, 1000, 3000, 1000, 3000 }, lib.GetADCValue(ADCChannel._1));

                // Pins read while sampling runs keep their own reply, not the next poll's status.
                this.board.PinLevels[0] = 0x0100;
                for (int i = 0; i < 3; i++)
                {
                    // Each read-all answer goes into the same queue as pin replies, so a mixed-up
                    // reply would show here as a wrong level.
                    Assert.Equal(0x0100, lib.ReadPA());
                }

                Assert.Equal(FStatus.OK, lib.DisableADC());
                int polls = this.board.Packets.Count(p => p[0] == 0x61);
                Thread.Sleep(100);
                // If polling had not stopped, 100 ms would add read-all packets.
                Assert.Equal(polls, this.board.Packets.Count(p => p[0] == 0x61));
            }
            finally
            {
                this.board.PinLevels[0] = 0;
                lib.Close();
            }
        }

        [Theory]
        // 240 bytes hold 60 sample pairs, so the circular DMA wraps every ten polls.
        [InlineData(240, ADCChannel._1 | ADCChannel._2)]
        // 250 bytes hold no whole number of three-sample groups.
        [InlineData(250, ADCChannel._1 | ADCChannel._2 | ADCChannel._3)]
        public void AdcStreamStaysInStepAcrossDmaWraps(int _size, ADCChannel _channels)
        {
            this.board.AnalogLevels[0] = 7;
            this.board.AnalogLevels[1] = 9;
            this.board.AnalogLevels[2] = 11;
            // The levels 7, 9 and 11 make channel k's level 7 + 2k, so any slip in step shows as a
            // wrong value.
            ZenribexLib lib = OpenBoard((ushort)_size);
            try
            {
                // Three times the buffer size in bytes makes the stream run past several DMA
                // wraps.
                List<ushort> samples = Sample(lib, _channels, 3 * _size);
                int count = lib.GetADCChannelCount();
                for (int i = 0; i < samples.Count; i++)
                {
                    // Sample i must come from rank i mod count: with two channels 7, 9, 7, 9; with
                    // three 7, 9, 11.
                    Assert.Equal(7 + (2 * (i % count)), samples[i]);
                }
                Assert.Equal(0, lib.GetADCOverFlowCount);
            }
            finally
            {
                lib.Close();
            }
        }

        [Fact]
        public void PwmSendsTheTimersTimeBaseAndDuties()
        {
            ZenribexLib lib = OpenBoard(0);
            try
            {
                int from = this.board.Packets.Count;
                Assert.Equal(FStatus.OK, lib.InitPWMA(PWM_Frequency._1Khz, 100, 200, 300));
                lib.WaitStandby();
                // At 1 kHz the maximum duty is 36000 and the period sent in addr3 is one less,
                // 35999.
                Assert.Equal(36000, lib.GetMaxDuty(PWM.A));
                byte[] timeBase = this.TimerPackets(from, 1, 0).Single();
                Assert.Equal(1u, Addr(timeBase, 1));
                Assert.Equal(35999u, Addr(timeBase, 3));
                // Outputs 1..3 of timer A are compare channels 3..1; the pulse is addr4.
                Assert.Equal(100u, Addr(this.TimerPackets(from, 4, 0).Single(), 4));
                Assert.Equal(200u, Addr(this.TimerPackets(from, 3, 0).Single(), 4));
                Assert.Equal(300u, Addr(this.TimerPackets(from, 2, 0).Single(), 4));

                from = this.board.Packets.Count;
                lib.InitPWMB(1000, 10, 20);
                ushort max;
                lib.InitPWMA_MS(20, 1, 2, 3, out max);
                lib.WaitStandby();
                // InitPWMA_MS(20) gives a maximum duty of 200, so timer A gets addr1 7200 and
                // period 199.
                Assert.Equal(200, max);
                timeBase = this.TimerPackets(from, 1, 1).Single();
                Assert.Equal(0u, Addr(timeBase, 1));
                Assert.Equal(1000u, Addr(timeBase, 3));
                timeBase = this.TimerPackets(from, 1, 0).Single();
                Assert.Equal(7200u, Addr(timeBase, 1));
                Assert.Equal(199u, Addr(timeBase, 3));

                from = this.board.Packets.Count;
                lib.DisablePWM();
                lib.WaitStandby();
                for (uint tim = 0; tim < 3; tim++)
                {
                    // DisablePWM must send exactly one function 0 packet to each of timers 0, 1
                    // and 2.
                    Assert.Single(this.TimerPackets(from, 0, tim));
                }
            }
            finally
            {
                lib.Close();
            }
        }

        [Fact]
        public void MemoryReadsReturnTheBoardRam()
        {
            byte[] expected = new byte[64];
            for (int i = 0; i < expected.Length; i++)
            {
                // The pattern i * 3 + 1 makes each of the 64 bytes differ from its neighbours, so
                // an offset error would show.
                expected[i] = (byte)(i * 3 + 1);
            }
            Buffer.BlockCopy(expected, 0, this.board.Ram, 5000, 64);
            // An ADC size is given here because the second half starts sampling.
            ZenribexLib lib = OpenBoard(2400);
            try
            {
                byte[] read;
                Assert.Equal(FStatus.OK, lib.ReadMemory(5000, 64, out read));
                Assert.Equal(expected, read);
                Assert.Equal(FStatus.OK, lib.ReadMemoryDirect(5000, 64, out read));
                Assert.Equal(expected, read);

                // While the worker polls the ADC, each read still gets its own reply.
                Sample(lib, ADCChannel._1 | ADCChannel._2, 16);
                for (int i = 0; i < 3; i++)
                {
                    lib.ReadMemory(5000, 64, out read);
                    Assert.Equal(expected, read);
                    lib.ReadMemoryDirect(5000, 64, out read);
                    Assert.Equal(expected, read);
                }
            }
            finally
            {
                lib.Close();
            }
        }
    }
}
