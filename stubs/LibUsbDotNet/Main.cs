// Replacement for LibUsbDotNet.Main, written from BelveRio's calls alone: the device list, the
// endpoint IDs and the error codes of the replacement in UsbDevice.cs.
using System;
using System.Collections.Generic;
using BoardStandIn;

namespace LibUsbDotNet.Main
{
    public enum ErrorCode
    {
        Success = 0,
        /// <summary>
        /// A read found nothing queued.
        /// </summary>
        IoTimedOut,
        DeviceNotOpened,
    }

    public enum ReadEndpointID
    {
        Ep03 = 0x83,
    }

    public enum WriteEndpointID
    {
        Ep02 = 0x02,
    }

    public class UsbError : EventArgs
    {
        public UsbError(ErrorCode _errorCode)
        {
            this.ErrorCode = _errorCode;
        }

        public ErrorCode ErrorCode { get; private set; }
    }

    /// <summary>
    /// One device that can be reached, before it is opened.
    /// </summary>
    public class UsbRegistry
    {
        private readonly ZenribexBoard board;

        internal UsbRegistry(ZenribexBoard _board)
        {
            this.board = _board;
        }

        public int Vid
        {
            get { return ZenribexBoard.Vid; }
        }

        public int Pid
        {
            get { return ZenribexBoard.Pid; }
        }

        public bool Open(out UsbDevice _usbDevice)
        {
            _usbDevice = new UsbDevice(this.board);
            return true;
        }
    }

    public class UsbRegDeviceList : List<UsbRegistry>
    {
    }
}
