using System;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    /// <summary>
    /// Values the TRI-KA device writes into its records.
    /// </summary>
    internal static class Device
    {
        /// <summary>
        /// Bits of RawData.Flag; a record with any bit set is not a plain measured point.
        /// </summary>
        [Flags]
        public enum RecordInformationFlag : byte
        {
            None = 0,
            DarkData = 1
        }
    }
}
