// Stand-in for the ZENRIBEX board (an STM32F10x on USB, VID 0x5754, PID 0x0101), for machines that
// have none. It is not the board's firmware: written from what BelveRio sends and reads, it carries
// out the board info request, the GPIO pins, the ADC's circular DMA into the board RAM and the
// memory reads, and only takes every other packet. The LibUsbDotNet replacement in stubs/ lists it
// as the one device. A test or trial chooses its type letter and puts levels on its pins and
// analog channels; it reads back the packets taken and the output latches.
using System;
using System.Collections.Generic;

namespace BoardStandIn
{
    public class ZenribexBoard
    {
        public const int Vid = 0x5754;
        public const int Pid = 0x0101;
        public const int RamSize = 15 * 1024;

        /// <summary>
        /// Rank groups the DMA moves on before each read-all answer; the DMA buffer is meant to
        /// hold more.
        /// </summary>
        private const int GroupsPerReadAll = 6;

        public static readonly ZenribexBoard Instance = new ZenribexBoard();

        /// <summary>
        /// 'S', 'T' (TEST) or 'C' (Cherry), answered to the board info request.
        /// </summary>
        public char TypeLetter = 'S';
        public Version Version = new Version(1, 2, 3, 4);
        /// <summary>
        /// Levels put on the pins of ports A, B and C from outside, bit n for pin n.
        /// </summary>
        public readonly ushort[] PinLevels = new ushort[3];
        /// <summary>
        /// Levels put on the analog channels from outside, by STM32 channel number.
        /// </summary>
        public readonly ushort[] AnalogLevels = new ushort[18];
        public readonly byte[] Ram = new byte[RamSize];

        private readonly object sync = new object();
        private readonly List<byte[]> packets = new List<byte[]>();
        private readonly Queue<byte> input = new Queue<byte>();
        private readonly ushort[] latches = new ushort[3];
        private readonly ushort[] outputs = new ushort[3];
        private readonly SortedDictionary<uint, uint> rankChannels = new SortedDictionary<uint, uint>();
        private List<uint> sequence = new List<uint>();
        private uint dmaBase;
        private uint dmaCount;
        private uint dmaDone;
        private ushort dmaWraps;

        /// <summary>
        /// Every packet taken on OUT endpoint 2 so far, in order.
        /// </summary>
        public List<byte[]> Packets
        {
            get { lock (this.sync) { return new List<byte[]>(this.packets); } }
        }

        public ushort Latch(int _port)
        {
            return this.latches[_port];
        }

        /// <summary>
        /// OUT endpoint 2: takes one packet and queues its answer, if it has one, on IN endpoint 3.
        /// </summary>
        public void Write(byte[] _packet)
        {
            lock (this.sync)
            {
                this.packets.Add((byte[])_packet.Clone());
                switch (_packet[0])
                {
                    case 2:
                        if (_packet[1] == 1)
                        {
                            this.AnswerBoardInfo();
                        }
                        break;
                    case 26:
                        this.Gpio(_packet);
                        break;
                    case 16:
                        this.Adc(_packet);
                        break;
                    case 22:
                        if (_packet[1] == 0)
                        {
                            this.sequence.Clear();
                        }
                        else if (_packet[1] == 1)
                        {
                            this.dmaBase = Addr(_packet, 2);
                            this.dmaCount = Addr(_packet, 4);
                            this.dmaDone = 0;
                            this.dmaWraps = 0;
                        }
                        break;
                    case 0x61:
                        this.AnswerReadAll();
                        break;
                    case 0x42:
                        this.Answer(this.Ram, (int)Addr(_packet, 0), (int)Addr(_packet, 1));
                        break;
                }
            }
        }

        /// <summary>
        /// IN endpoint 3: gives back up to _count queued bytes, and 0 when nothing is queued.
        /// </summary>
        public int Read(byte[] _buffer, int _offset, int _count)
        {
            lock (this.sync)
            {
                int n = Math.Min(_count, this.input.Count);
                for (int i = 0; i < n; i++)
                {
                    _buffer[_offset + i] = this.input.Dequeue();
                }
                return n;
            }
        }

        public void Flush()
        {
            lock (this.sync)
            {
                this.input.Clear();
            }
        }

        private static uint Addr(byte[] _packet, int _index)
        {
            return BitConverter.ToUInt32(_packet, 8 + (_index * 4));
        }

        private static void PutBigEndian(byte[] _to, int _at, uint _value)
        {
            _to[_at] = (byte)(_value >> 8);
            _to[_at + 1] = (byte)_value;
        }

        private void Answer(byte[] _data, int _start, int _size)
        {
            for (int i = 0; i < _size; i++)
            {
                this.input.Enqueue(_data[_start + i]);
            }
        }

        private void AnswerBoardInfo()
        {
            byte[] answer = new byte[64];
            answer[0] = (byte)this.TypeLetter;
            answer[4] = (byte)this.Version.Major;
            answer[5] = (byte)this.Version.Minor;
            answer[6] = (byte)this.Version.Build;
            answer[7] = (byte)this.Version.Revision;
            this.Answer(answer, 0, 64);
        }

        /// <summary>
        /// A pin in an output mode reads its latch; any other pin reads the level put on it.
        /// </summary>
        private ushort PortLevel(int _port)
        {
            return (ushort)((this.latches[_port] & this.outputs[_port]) | (this.PinLevels[_port] & ~this.outputs[_port]));
        }

        private void Gpio(byte[] _packet)
        {
            int port = (int)Addr(_packet, 0);
            ushort pins = (ushort)Addr(_packet, 1);
            byte[] answer = new byte[64];
            switch (_packet[1])
            {
                case 2:
                    // Output modes are the ones with bit 0x10 in the mode byte, para1.
                    if ((_packet[3] & 0x10) != 0)
                    {
                        this.outputs[port] |= pins;
                    }
                    else
                    {
                        this.outputs[port] &= (ushort)~pins;
                    }
                    break;
                case 8:
                    this.SetLatch(port, (ushort)(this.latches[port] | pins));
                    break;
                case 9:
                    this.SetLatch(port, (ushort)(this.latches[port] & ~pins));
                    break;
                case 5:
                    PutBigEndian(answer, 0, this.PortLevel(_packet[8]));
                    this.Answer(answer, 0, 64);
                    break;
                case 18:
                    for (int p = 0; p < 3; p++)
                    {
                        PutBigEndian(answer, 2 * p, this.PortLevel(p));
                    }
                    this.Answer(answer, 0, 64);
                    break;
            }
        }

        private void SetLatch(int _port, ushort _value)
        {
            if (this.latches[_port] != _value)
            {
                this.latches[_port] = _value;
                Console.Error.WriteLine("board: port {0} latch 0x{1:X4}", "ABC"[_port], _value);
            }
        }

        private void Adc(byte[] _packet)
        {
            switch (_packet[1])
            {
                case 0:
                    this.rankChannels.Clear();
                    this.sequence.Clear();
                    break;
                case 14:
                    this.rankChannels[Addr(_packet, 2)] = Addr(_packet, 1);
                    break;
                case 153:
                    if (this.dmaCount > 0)
                    {
                        this.sequence = new List<uint>(this.rankChannels.Values);
                    }
                    break;
            }
        }

        /// <summary>
        /// The DMA writes one little-endian sample per rank, in rank order, each the level on that
        /// rank's channel, and starts again at the memory base after dmaCount samples.
        /// </summary>
        private void AnswerReadAll()
        {
            for (int i = 0; i < GroupsPerReadAll * this.sequence.Count; i++)
            {
                ushort sample = this.AnalogLevels[this.sequence[(int)(this.dmaDone % this.sequence.Count)]];
                this.Ram[this.dmaBase + (2 * this.dmaDone)] = (byte)sample;
                this.Ram[this.dmaBase + (2 * this.dmaDone) + 1] = (byte)(sample >> 8);
                if (++this.dmaDone == this.dmaCount)
                {
                    this.dmaDone = 0;
                    this.dmaWraps++;
                }
            }
            // Status and trailer: the wrap count in bytes 6..7 and the samples left in this pass in
            // bytes 8..9, both big-endian.
            byte[] status = new byte[64];
            PutBigEndian(status, 6, this.dmaWraps);
            PutBigEndian(status, 8, this.dmaCount - this.dmaDone);
            this.Answer(status, 0, 64);
            this.Answer(this.Ram, 0, RamSize);
            this.Answer(status, 0, 64);
        }
    }
}
