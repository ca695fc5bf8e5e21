using System;

namespace BelveRio
{
    /// <summary>
    /// Board identity: type, version and seven PIN values, all zeroed by default.
    /// </summary>
    class ZenribexInfo
    {
        internal ZenribexType typeZENRIBEX;
        internal Version version;
        internal UInt16[] PIN;

        public ZenribexInfo()
        {
            // ZenribexType.Known is the default and reports a RAM size of 0.
            typeZENRIBEX = ZenribexType.Known;
            version = new Version(0, 0, 0, 0);
            PIN = new UInt16[7];
        }

        /// <summary>
        /// Returns RAM size in bytes: 15 * 1024 = 15360 for the small types, 11 * 1024 for M and L.
        /// </summary>
        public int GetRamSize
        {
            get
            {
                switch (typeZENRIBEX)
                {
                    case ZenribexType.Known:
                        return 0;
                    case ZenribexType.TEST:
                        return 15 * 1024;
                    case ZenribexType.Cherry:
                        return 15 * 1024;
                    case ZenribexType.S:
                        return 15 * 1024;
                    case ZenribexType.M:
                        return 11 * 1024;
                    case ZenribexType.L:
                        return 11 * 1024;
                }

                // Any type not listed also gives 0.
                return 0;
            }
        }
    }
}
