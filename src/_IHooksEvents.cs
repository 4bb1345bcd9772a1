/*
 * Declares the dispatch interface for events about symbols, quotes, bars, time-and-sales, orders,
 * positions, windows, layouts, groups and application shutdown, plus a .NET delegate for each of
 * its 23 methods. Calls are bound by DispId, so the number, not the method name, is what the
 * caller invokes. Bar and time-and-sales events pass only int handles, while order events pass
 * IDs, symbols, prices or an XML string.
 */
namespace MiteZo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// InterfaceIsIDispatch routes every call through IDispatch::Invoke. Changing a DispId or a
    /// parameter type therefore breaks the caller's binding even if the name stays the same.
    /// </summary>
    [ComImport, Guid("3EBD5210-C4E9-4602-9268-20F0CB7B2584"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IHooksEvents
    {
        [DispId(1)]
        void OnSymbolChanged([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        [DispId(2)]
        void OnQuoteChanged([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        /// <summary>
        /// OnBarsChanged and OnBarsReceived each carry only the int handle and no bar data.
        /// </summary>
        [DispId(3)]
        void OnBarsChanged(int lHandle);
        [DispId(4)]
        void OnBarsReceived(int lHandle);
        /// <summary>
        /// The order arrives as a single XML string rather than as an OrderItem struct.
        /// </summary>
        [DispId(5)]
        void OnPlaceOrder([MarshalAs(UnmanagedType.BStr)] string sXML);
        [DispId(6)]
        void OnCancelAllOrders();
        [DispId(7)]
        void OnCancelOrderByOrderID([MarshalAs(UnmanagedType.BStr)] string sOrderID);
        [DispId(8)]
        void OnCancelOrder([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        [DispId(9)]
        void OnClosePosition([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        [DispId(10)]
        void OnCloseAllPositions();
        /// <summary>
        /// Parameters run quantity, then limit price, then stop price. OrderItem declares its
        /// fields stop first, then limit, so copying its fields positionally into this call would
        /// swap the two prices.
        /// </summary>
        [DispId(11)]
        void OnCancelAndReplace([MarshalAs(UnmanagedType.BStr)] string sOrderID, double dQuantity, double dLimitPrice, double dStopPrice);
        [DispId(12)]
        void OnTimeSalesChanged(int lHandle);
        /// <summary>
        /// All three window events share one shape: two handles held as int, then a windowTypeFlags
        /// value. That value must be compared as a whole, because windowTypeFlags numbers run 1 to
        /// 20 rather than being separate bits.
        /// </summary>
        [DispId(13)]
        void OnWindowOpen(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);
        [DispId(14)]
        void OnWindowClosing(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);
        [DispId(15)]
        void OnWindowPosChanging(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);
        [DispId(16)]
        void OnSavingLayoutOrPage([MarshalAs(UnmanagedType.BStr)] string sLayout);
        [DispId(17)]
        void OnLoadingLayoutOrPage([MarshalAs(UnmanagedType.BStr)] string sLayout);
        [DispId(18)]
        void OnAppClosing();
        /// <summary>
        /// The symbol-group and interval-group events have identical parameter lists and differ
        /// only by DispId, 19 versus 20.
        /// </summary>
        [DispId(19)]
        void OnSymbolGroupChangeEvent([MarshalAs(UnmanagedType.BStr)] string sSymbol, int lGroupNum, int crGroupColor);
        [DispId(20)]
        void OnIntervalGroupChangeEvent([MarshalAs(UnmanagedType.BStr)] string sSymbol, int lGroupNum, int crGroupColor);
        /// <summary>
        /// Unlike the other window events, this one places the symbol between the parent handle and
        /// the window type.
        /// </summary>
        [DispId(21)]
        void OnWindowSymbolChange(int hWND, int hParentWnd, [MarshalAs(UnmanagedType.BStr)] string sSymbol, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);
        [DispId(22)]
        void OnTimeSalesAbsoluteBaseChanged(int lHandle, int lBaseDelta);
        [DispId(23)]
        void OnEntitledValid();
    }

    /// <summary>
    /// Each delegate below is hidden from COM (ComVisible false; C# allows no TypeLibType on a
    /// delegate) and copies the parameter list of the interface method with the same name.
    /// Changing a method's signature needs the same change to its delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IHooksEvents_OnAppClosingEventHandler();

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnBarsChangedEventHandler(int lHandle);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnBarsReceivedEventHandler(int lHandle);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnCancelAllOrdersEventHandler();

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnCancelAndReplaceEventHandler([MarshalAs(UnmanagedType.BStr)] string sOrderID, double dQuantity, double dLimitPrice, double dStopPrice);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnCancelOrderByOrderIDEventHandler([MarshalAs(UnmanagedType.BStr)] string sOrderID);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnCancelOrderEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnCloseAllPositionsEventHandler();

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnClosePositionEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnEntitledValidEventHandler();

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnIntervalGroupChangeEventEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol, int lGroupNum, int crGroupColor);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnLoadingLayoutOrPageEventHandler([MarshalAs(UnmanagedType.BStr)] string sLayout);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnPlaceOrderEventHandler([MarshalAs(UnmanagedType.BStr)] string sXML);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnQuoteChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnSavingLayoutOrPageEventHandler([MarshalAs(UnmanagedType.BStr)] string sLayout);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnSymbolChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnSymbolGroupChangeEventEventHandler([MarshalAs(UnmanagedType.BStr)] string sSymbol, int lGroupNum, int crGroupColor);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler(int lHandle, int lBaseDelta);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnTimeSalesChangedEventHandler(int lHandle);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnWindowClosingEventHandler(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnWindowOpenEventHandler(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnWindowPosChangingEventHandler(int hWND, int hParentWnd, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);

    [ComVisible(false)]
    public delegate void _IHooksEvents_OnWindowSymbolChangeEventHandler(int hWND, int hParentWnd, [MarshalAs(UnmanagedType.BStr)] string sSymbol, [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf);

    /// <summary>
    /// The managed view of _IHooksEvents: one event per callback. The runtime hands += and -= to
    /// the event provider named here, which advises a sink on the source's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IHooksEvents), typeof(_IHooksEvents_EventProvider)), ComVisible(false)]
    public interface _IHooksEvents_Event
    {
        event _IHooksEvents_OnAppClosingEventHandler OnAppClosing;
        event _IHooksEvents_OnBarsChangedEventHandler OnBarsChanged;
        event _IHooksEvents_OnBarsReceivedEventHandler OnBarsReceived;
        event _IHooksEvents_OnCancelAllOrdersEventHandler OnCancelAllOrders;
        event _IHooksEvents_OnCancelAndReplaceEventHandler OnCancelAndReplace;
        event _IHooksEvents_OnCancelOrderByOrderIDEventHandler OnCancelOrderByOrderID;
        event _IHooksEvents_OnCancelOrderEventHandler OnCancelOrder;
        event _IHooksEvents_OnCloseAllPositionsEventHandler OnCloseAllPositions;
        event _IHooksEvents_OnClosePositionEventHandler OnClosePosition;
        event _IHooksEvents_OnEntitledValidEventHandler OnEntitledValid;
        event _IHooksEvents_OnIntervalGroupChangeEventEventHandler OnIntervalGroupChangeEvent;
        event _IHooksEvents_OnLoadingLayoutOrPageEventHandler OnLoadingLayoutOrPage;
        event _IHooksEvents_OnPlaceOrderEventHandler OnPlaceOrder;
        event _IHooksEvents_OnQuoteChangedEventHandler OnQuoteChanged;
        event _IHooksEvents_OnSavingLayoutOrPageEventHandler OnSavingLayoutOrPage;
        event _IHooksEvents_OnSymbolChangedEventHandler OnSymbolChanged;
        event _IHooksEvents_OnSymbolGroupChangeEventEventHandler OnSymbolGroupChangeEvent;
        event _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler OnTimeSalesAbsoluteBaseChanged;
        event _IHooksEvents_OnTimeSalesChangedEventHandler OnTimeSalesChanged;
        event _IHooksEvents_OnWindowClosingEventHandler OnWindowClosing;
        event _IHooksEvents_OnWindowOpenEventHandler OnWindowOpen;
        event _IHooksEvents_OnWindowPosChangingEventHandler OnWindowPosChanging;
        event _IHooksEvents_OnWindowSymbolChangeEventHandler OnWindowSymbolChange;
    }
}
