/*
 * Carries the options for a time-and-sales request in a sequential COM struct. It holds int switch
 * fields beside the price range, volume and BSTR exchange-list values.
 */
namespace MiteZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Field order and field types fix the binary layout, so reordering or retyping any field
    /// shifts what the other side reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("01ADEF9C-5252-43B4-90BC-A52E2C7AA703")]
    public struct TimeSalesFilter
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string sSymbol;
        public int lNumDays;
        public int bQuotes;
        public int bTrades;
        public int bFilterPrice;
        public double dMinPrice;
        public double dMaxPrice;
        public int bFilterVolume;
        public int lVolume;
        public int bFilterTradeExchanges;
        [MarshalAs(UnmanagedType.BStr)]
        public string sTradeExchangesList;
        public int bFilterQuoteExchanges;
        [MarshalAs(UnmanagedType.BStr)]
        public string sQuoteExchangesList;
    }
}
