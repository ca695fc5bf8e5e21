namespace BelveRio
{
    /// <summary>
    /// Holds one decoded response: command, function byte and the raw payload array as given.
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
            data = _d;
        }
    }
}
