// Replacement for LibUsbDotNet's device and endpoint classes, written from BelveRio's calls alone:
// no registry here serves LibUsbDotNet and no USB board is on these machines. A device is a handle
// on the board stand-in (stubs/BoardStandIn); a write hands the packet to its OUT endpoint 2, a
// read takes what it has queued on IN endpoint 3.
using System;
using BoardStandIn;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class UsbDevice
    {
        /// <summary>
        /// Raised when a transfer is tried on a device that was closed.
        /// </summary>
        public static event EventHandler<UsbError> UsbErrorEvent;

        private readonly ZenribexBoard board;

        internal UsbDevice(ZenribexBoard _board)
        {
            this.board = _board;
            this.IsOpen = true;
        }

        /// <summary>
        /// Every device the replacement can reach: the one board stand-in.
        /// </summary>
        public static UsbRegDeviceList AllDevices
        {
            get { return new UsbRegDeviceList { new UsbRegistry(ZenribexBoard.Instance) }; }
        }

        public bool IsOpen { get; private set; }

        public bool Close()
        {
            this.IsOpen = false;
            return true;
        }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID _id)
        {
            return new UsbEndpointReader(this);
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID _id)
        {
            return new UsbEndpointWriter(this);
        }

        internal ErrorCode Write(byte[] _buffer, out int _transferLength)
        {
            _transferLength = 0;
            if (!this.IsOpen)
            {
                return this.Fail(ErrorCode.DeviceNotOpened);
            }
            this.board.Write(_buffer);
            _transferLength = _buffer.Length;
            return ErrorCode.Success;
        }

        /// <summary>
        /// The board queues each answer as it takes the packet, so a read has nothing to wait for:
        /// with nothing queued it fails at once.
        /// </summary>
        internal ErrorCode Read(byte[] _buffer, int _offset, int _count, out int _transferLength)
        {
            _transferLength = 0;
            if (!this.IsOpen)
            {
                return this.Fail(ErrorCode.DeviceNotOpened);
            }
            _transferLength = this.board.Read(_buffer, _offset, _count);
            return _transferLength > 0 ? ErrorCode.Success : ErrorCode.IoTimedOut;
        }

        internal void Flush()
        {
            this.board.Flush();
        }

        private ErrorCode Fail(ErrorCode _code)
        {
            EventHandler<UsbError> handler = UsbErrorEvent;
            if (handler != null)
            {
                handler(this, new UsbError(_code));
            }
            return _code;
        }
    }

    /// <summary>
    /// A whole USB device whose configuration and interface are chosen by the caller. The board
    /// stand-in's handle is not one, so callers skip these steps for it.
    /// </summary>
    public interface IUsbDevice
    {
        bool SetConfiguration(byte _config);
        bool ClaimInterface(int _interfaceId);
        bool ReleaseInterface(int _interfaceId);
    }

    public class UsbEndpointReader : IDisposable
    {
        private readonly UsbDevice device;

        internal UsbEndpointReader(UsbDevice _device)
        {
            this.device = _device;
        }

        public bool DataReceivedEnabled { get; set; }

        public ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            return this.device.Read(buffer, offset, count, out transferLength);
        }

        public ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            return this.device.Read(buffer, 0, buffer.Length, out transferLength);
        }

        /// <summary>
        /// Drops whatever the device has queued on the endpoint.
        /// </summary>
        public void Flush()
        {
            this.device.Flush();
        }

        public void Dispose()
        {
        }
    }

    public class UsbEndpointWriter : IDisposable
    {
        private readonly UsbDevice device;

        internal UsbEndpointWriter(UsbDevice _device)
        {
            this.device = _device;
        }

        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            return this.device.Write(buffer, out transferLength);
        }

        /// <summary>
        /// A write is handed over before it returns, so none is ever pending to abort.
        /// </summary>
        public void Abort()
        {
        }

        public void Dispose()
        {
        }
    }
}
