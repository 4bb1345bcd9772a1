/*
 * Holds one order's details in a sequential struct packed to 8 bytes so it crosses the COM
 * boundary field by field, with the symbol and route marshaled as BSTR strings.
 */
namespace MiteZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Field order is the binary layout. A default instance leaves all three enum fields at 0, and
    /// 0 is not a named member of any of those enums.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("006C45AD-7624-4131-BBE6-69EE44D892F2")]
    public struct OrderItem
    {
        [ComAliasName("MiteZo.transactionTypeFlags")]
        public transactionTypeFlags TransactionType;
        [ComAliasName("MiteZo.orderTypeFlags")]
        public orderTypeFlags OrderType;
        [ComAliasName("MiteZo.expiryFlags")]
        public expiryFlags Expiry;
        public double dQuantity;
        public double dStopPrice;
        public double dLimitPrice;
        [MarshalAs(UnmanagedType.BStr)]
        public string sSymbol;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRoute;
    }
}
