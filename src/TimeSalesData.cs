/*
 * Describes one time-and-sales entry in a sequential struct packed to 8 bytes, so its fields line
 * up with the layout expected across COM.
 */
namespace MiteZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("30A6CBE2-5B08-4185-B7B3-DA4366DF7738")]
    public struct TimeSalesData
    {
        /// <summary>
        /// A default instance leaves DataType at 0, which is tsdNA.
        /// </summary>
        [ComAliasName("MiteZo.timeSalesDataFlags")]
        public timeSalesDataFlags DataType;
        public DateTime dtTime;
        public double dPrice;
        public int lSize;
        [MarshalAs(UnmanagedType.BStr)]
        public string sExchange;
        public int lFlags;
    }
}
