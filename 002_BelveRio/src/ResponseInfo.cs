namespace BelveRio
{
    /// <summary>
    /// Holds one decoded response: command, function byte and its own copy of the raw payload.
    /// </summary>
    class ResponseInfo
    {
        internal Command1 cmd;
        internal byte func;
        public byte[] data;

        public ResponseInfo(Command1 _cmd, byte _func, byte[] _d)
        {
            cmd = _cmd;
            func = _func;
            data = (byte[])_d.Clone();
        }
    }
}
