/*
 * Declares the managed side of a COM component: two records copied field by field across the
 * interop boundary, and a creatable COM class in which every method is an extern call forwarded to
 * the native object. Market-data requests follow a handle pattern. A request call returns an int
 * handle, and the count, readiness, row and release calls take that handle. A caller therefore
 * requests, polls until ready, reads rows by index and then releases. The broker members build a
 * grid addressed by string keys, plus order, execution and position rows keyed by their own
 * strings, and events from the component arrive through the two event interfaces the class
 * implements.
 */
namespace MiteZo
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid ties this record to its type-library definition. With sequential layout and Pack=8,
    /// the fields sit in declared order: three doubles at offsets 0, 8 and 16, then three ints at
    /// 24, 28 and 32, padded to 40 bytes. Reordering or retyping a field would misread every quote
    /// returned by get_GetBasicQuote.
    /// </summary>
    [Guid("63F7D66E-0705-4F36-9CA6-171EB501E5A5")]
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct BasicQuote
    {
        public double dAsk;
        public double dBid;
        public double dLast;
        public int lAskSize;
        public int lBidSize;
        public int lLastSize;
    }
    
    [Guid("847437AD-C3AC-4D09-B41D-176BED488443")]
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct BarData
    {
        /// <summary>
        /// A DateTime field in a marshalled struct crosses as an OLE Automation date, so the
        /// marshaler converts between that double-based form and DateTime at the boundary.
        /// </summary>
        public System.DateTime dtTime;
        public double dOpen;
        public double dHigh;
        public double dLow;
        public double dClose;
        public double dVolume;
        public double dOI;
        /// <summary>
        /// The alias records the type-library enum name. If the enum is four bytes wide, the Pack=8
        /// sequential layout places it at offset 56 and adds four padding bytes, so dTickBid starts
        /// at offset 64.
        /// </summary>
        [ComAliasNameAttribute("MiteZo.barFlags")]
        public MiteZo.barFlags bfFlags;
        public double dTickBid;
        public double dTickAsk;
        public double dTickTrade;
    }
    /// <summary>
    /// Because of ComImport with no method bodies, constructing this class asks COM to create the
    /// object registered under this Guid, which FCanCreate allows. Each extern InternalCall method
    /// is then routed by the runtime to the matching member of one of the implemented interfaces.
    /// ClassInterfaceType.None adds no class interface of its own. The ComSourceInterfaces string
    /// lists both event interfaces, separated and ended by null characters, and these back the
    /// events of _IHooksEvents_Event and _IBrokerGUIEvents_Event.
    /// </summary>
    [Guid("4A0DD8DE-25D5-419D-A8E7-3615B98ADB0B")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("MiteZo._IHooksEvents\0MiteZo._IBrokerGUIEvents\0\0")]
    [ComImport()]
    public class HooksClass : IHooks, Hooks, _IHooksEvents_Event, IBrokerGUI, _IBrokerGUIEvents_Event
    {
        
        /// <summary>
        /// DispId values fix the dispatch numbers the component expects. They are not contiguous (5
        /// follows 3, and 8 follows 5), so each number must stay paired with its member.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoSymbolLink([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// bStream is an int rather than a bool, so callers pass a whole number. The symbol crosses
        /// as a BSTR, like every string in this class.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RequestSymbol([MarshalAs(UnmanagedType.BStr)] string sSymbol, int bStream);
        
        /// <summary>
        /// Takes the same symbol string RequestSymbol took; quotes use no handle, unlike history
        /// and time-and-sales.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseSymbol([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// The get_ prefix marks a COM property getter that takes an argument, which C# can only
        /// call as a method. The quote comes back by value as a BasicQuote copied out of the native
        /// record.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern BasicQuote get_GetBasicQuote([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// Takes the handle returned by get_RequestHistory, as get_GetBar, get_IsHistoryReady and
        /// ReleaseHistory also do.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_GetNumBars(int lHandle);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern BarData get_GetBar(int lHandle, int lBarIndex);
        
        /// <summary>
        /// The int result identifies this request in every other history call. lStartTime and
        /// lEndTime are ints, not DateTime, so times cross as plain numbers, while btType picks a
        /// barType member.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_RequestHistory([MarshalAs(UnmanagedType.BStr)] string sSymbol, [MarshalAs(UnmanagedType.BStr)] string sInterval, [ComAliasNameAttribute("MiteZo.barType")] MiteZo.barType btType, int lNumBars, int lStartTime, int lEndTime);
        
        /// <summary>
        /// After a handle is released it should not be passed to the bar accessors again.
        /// ReleaseAllHistory takes no handle at all.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseHistory(int lHandle);
        
        /// <summary>
        /// Returns an int flag rather than a bool; callers poll it with the same handle before
        /// reading bars.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsHistoryReady(int lHandle);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetApplication([MarshalAs(UnmanagedType.BStr)] string sApp);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSupportFlags([ComAliasNameAttribute("MiteZo.supportFlags")] MiteZo.supportFlags sf);
        
        /// <summary>
        /// All three XML helpers parse the same sXML string. One yields its placeOrderFlags, one
        /// yields the item count, and get_XMLGetOrderItem returns the item at nIndex, so a caller
        /// steps nIndex up to that count.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasNameAttribute("MiteZo.placeOrderFlags")]
        public virtual extern MiteZo.placeOrderFlags get_XMLToPlaceOrderFlag([MarshalAs(UnmanagedType.BStr)] string sXML);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_XMLGetNumOrderItems([MarshalAs(UnmanagedType.BStr)] string sXML);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern OrderItem get_XMLGetOrderItem([MarshalAs(UnmanagedType.BStr)] string sXML, int nIndex);
        
        /// <summary>
        /// tsFilter is passed by reference, so the component receives the struct's address rather
        /// than a copy. The int result is the handle the other time-and-sales calls take.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_RequestTimeSales(ref TimeSalesFilter tsFilter);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseTimeSales(int lHandle);
        
        /// <summary>
        /// Two separate counts exist for one time-and-sales handle, and get_GetTimeSalesBar reads
        /// rows for that same handle by index.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_GetNumTimeSalesBars(int lHandle);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_GetNumTimeSalesRtBars(int lHandle);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern MiteZo.TimeSalesData get_GetTimeSalesBar(int lHandle, int lBarIndex);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStatusBar([MarshalAs(UnmanagedType.BStr)] string sText, int crFG, int crBG);
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_GetSymbolGroupColor(int nIndex);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetGroupSymbol([MarshalAs(UnmanagedType.BStr)] string sSymbol, int nGroup);
        
        /// <summary>
        /// Window handles are int-typed throughout this class, so they travel as 32-bit values. The
        /// result can be given as hWND to SetSymbolByHWND or PostMessage.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_GetLastOrderHWND(int lHandle);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsTimeSalesReady(int lHandle);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseAllHistory();
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReleaseAllTimeSales();
        
        /// <summary>
        /// bAbsoluteIndexing is an int flag. The call takes no handle, so it is not tied to any one
        /// history or time-and-sales request.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetAbsoluteIndexing(int bAbsoluteIndexing);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ClearSymbolCache();
        
        /// <summary>
        /// OpenNewWindow loads a window from a file path, while CreateNewWindow builds one from
        /// windowTypeFlags. Both take position x, y, size cx, cy, an int popped-out flag and the
        /// symbol to show.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OpenNewWindow([MarshalAs(UnmanagedType.BStr)] string sFileToLoad, int x, int y, int cx, int cy, int bPoppedOut, [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateNewWindow([ComAliasNameAttribute("MiteZo.windowTypeFlags")] MiteZo.windowTypeFlags wtf, int x, int y, int cx, int cy, int bPoppedOut, [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// Returns the quote for sSymbol as a BSTR string instead of a BasicQuote record.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GetBasicQuoteXML([MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSymbolByHWND(int hWND, [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PostMessage(int hWND, int msg, int wParam, int lParam);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetIsEntitledError();
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ValidateUser([MarshalAs(UnmanagedType.BStr)] string sURL);
        
        /// <summary>
        /// From here on the members carry no DispId attribute, so this class pins no dispatch
        /// number on them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerName([MarshalAs(UnmanagedType.BStr)] string sBrokerName);
        
        /// <summary>
        /// Broker grid items are addressed by string keys. A category key names the category, and
        /// columns and rows are named by their own keys inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerCategory([MarshalAs(UnmanagedType.BStr)] string sNewCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// bAlignLeft is an int flag and nWidth an int; each column is attached to the category
        /// named by sCategoryKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerCategoryColumn([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, int bAlignLeft, int nWidth, [MarshalAs(UnmanagedType.BStr)] string sNewColumnKey, [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetBroker();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerCategoryRow([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sNewRowKey, int bAddToTop);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteBrokerCategoryRow([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        /// <summary>
        /// Every get/set pair for text, italic, bold and the two colours addresses one cell by the
        /// same three keys: category, column and row. Flags and colours cross as ints and text as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBrokerCellData([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerCellData([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey, [MarshalAs(UnmanagedType.BStr)] string sCellData);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetBrokerCellItalic([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerCellItalic([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey, int bItalic);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetBrokerCellBold([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerCellBold([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey, int bBold);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetBrokerCellFGColor([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerCellFGColor([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey, int argbFGColor);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetBrokerCellBGColor([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetBrokerCellBGColor([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [MarshalAs(UnmanagedType.BStr)] string sRowKey, int argbBGColor);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerMainMenuCommand([MarshalAs(UnmanagedType.BStr)] string sMenuCommandKey, [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Each trade menu command carries a transactionTypeFlags value alongside its key and
        /// description.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerTradeMenuCommand([MarshalAs(UnmanagedType.BStr)] string sTradeCommandKey, [MarshalAs(UnmanagedType.BStr)] string sDescription, [ComAliasNameAttribute("MiteZo.transactionTypeFlags")] MiteZo.transactionTypeFlags TransactionType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerContextMenuCommand([MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [MarshalAs(UnmanagedType.BStr)] string sContextCommandKey, [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// orderTime is an object marshalled as a VARIANT, so the caller passes a boxed value; a
        /// boxed DateTime becomes a VARIANT date. sOrderKey is the key that UpdateBrokerOrder and
        /// DeleteBrokerOrder later take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerOrder([MarshalAs(UnmanagedType.BStr)] string sOrderKey, [MarshalAs(UnmanagedType.BStr)] string sSymbol, [ComAliasNameAttribute("MiteZo.transactionTypeFlags")] MiteZo.transactionTypeFlags TransactionType, [ComAliasNameAttribute("MiteZo.orderTypeFlags")] MiteZo.orderTypeFlags OrderType, [ComAliasNameAttribute("MiteZo.expiryFlags")] MiteZo.expiryFlags Expiry, int nSize, [MarshalAs(UnmanagedType.BStr)] string sRoute, double dLimitPrice, double dStopPrice, [MarshalAs(UnmanagedType.Struct)] object orderTime);
        
        /// <summary>
        /// Takes no symbol, transaction type, order type, expiry or route, so those cannot be
        /// changed through this call. Only remaining size, prices and time are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateBrokerOrder([MarshalAs(UnmanagedType.BStr)] string sOrderKey, int nSizeRemaining, double dLimitPrice, double dStopPrice, [MarshalAs(UnmanagedType.Struct)] object orderTime);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteBrokerOrder([MarshalAs(UnmanagedType.BStr)] string sOrderKey);
        
        /// <summary>
        /// Executions have add and delete calls but no update call in this class. executionTime
        /// crosses as a VARIANT, the same way orderTime does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerExecution([MarshalAs(UnmanagedType.BStr)] string sExecutionKey, [MarshalAs(UnmanagedType.BStr)] string sSymbol, int nSize, [MarshalAs(UnmanagedType.BStr)] string sRoute, double dFillPrice, [MarshalAs(UnmanagedType.Struct)] object executionTime, [ComAliasNameAttribute("MiteZo.transactionTypeFlags")] MiteZo.transactionTypeFlags TransactionType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteBrokerExecution([MarshalAs(UnmanagedType.BStr)] string sExecutionKey);
        
        /// <summary>
        /// Positions are keyed by sPositionKey. The update call that follows changes only nSize,
        /// and the symbol is given once, here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddBrokerPosition([MarshalAs(UnmanagedType.BStr)] string sPositionKey, [MarshalAs(UnmanagedType.BStr)] string sSymbol, int nSize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateBrokerPosition([MarshalAs(UnmanagedType.BStr)] string sPositionKey, int nSize);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteBrokerPosition([MarshalAs(UnmanagedType.BStr)] string sPositionKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSmartBrokerBackground([MarshalAs(UnmanagedType.BStr)] string sBackgroundPNGFullPath);
        
        /// <summary>
        /// The four ints give a grid of xButtons by yButtons buttons, each xButtonSize by
        /// yButtonSize. For example, 3 by 2 gives six button slots for AddSmartBrokerVolumeButton
        /// to fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSmartBrokerVolumeButtonsDimensions(int xButtons, int yButtons, int xButtonSize, int yButtonSize);
        
        /// <summary>
        /// nValue is the int volume the button carries, and sDescription is its label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddSmartBrokerVolumeButton(int nValue, [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSmartBrokerHeaders([MarshalAs(UnmanagedType.BStr)] string sManualHeader, [MarshalAs(UnmanagedType.BStr)] string sButtonsHeader, [MarshalAs(UnmanagedType.BStr)] string sGridHeader);
        
        /// <summary>
        /// The layout is chosen by a single smartBrokerLayoutTypeFlags value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSmartBrokerLayoutType([ComAliasNameAttribute("MiteZo.smartBrokerLayoutTypeFlags")] MiteZo.smartBrokerLayoutTypeFlags smartBrokerLayoutType);
        
        /// <summary>
        /// The events of both event interfaces. The runtime backs each one with the provider that
        /// its event interface names.
        /// </summary>
        public virtual extern event _IHooksEvents_OnAppClosingEventHandler OnAppClosing;
        public virtual extern event _IHooksEvents_OnBarsChangedEventHandler OnBarsChanged;
        public virtual extern event _IHooksEvents_OnBarsReceivedEventHandler OnBarsReceived;
        public virtual extern event _IHooksEvents_OnCancelAllOrdersEventHandler OnCancelAllOrders;
        public virtual extern event _IHooksEvents_OnCancelAndReplaceEventHandler OnCancelAndReplace;
        public virtual extern event _IHooksEvents_OnCancelOrderByOrderIDEventHandler OnCancelOrderByOrderID;
        public virtual extern event _IHooksEvents_OnCancelOrderEventHandler OnCancelOrder;
        public virtual extern event _IHooksEvents_OnCloseAllPositionsEventHandler OnCloseAllPositions;
        public virtual extern event _IHooksEvents_OnClosePositionEventHandler OnClosePosition;
        public virtual extern event _IHooksEvents_OnEntitledValidEventHandler OnEntitledValid;
        public virtual extern event _IHooksEvents_OnIntervalGroupChangeEventEventHandler OnIntervalGroupChangeEvent;
        public virtual extern event _IHooksEvents_OnLoadingLayoutOrPageEventHandler OnLoadingLayoutOrPage;
        public virtual extern event _IHooksEvents_OnPlaceOrderEventHandler OnPlaceOrder;
        public virtual extern event _IHooksEvents_OnQuoteChangedEventHandler OnQuoteChanged;
        public virtual extern event _IHooksEvents_OnSavingLayoutOrPageEventHandler OnSavingLayoutOrPage;
        public virtual extern event _IHooksEvents_OnSymbolChangedEventHandler OnSymbolChanged;
        public virtual extern event _IHooksEvents_OnSymbolGroupChangeEventEventHandler OnSymbolGroupChangeEvent;
        public virtual extern event _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler OnTimeSalesAbsoluteBaseChanged;
        public virtual extern event _IHooksEvents_OnTimeSalesChangedEventHandler OnTimeSalesChanged;
        public virtual extern event _IHooksEvents_OnWindowClosingEventHandler OnWindowClosing;
        public virtual extern event _IHooksEvents_OnWindowOpenEventHandler OnWindowOpen;
        public virtual extern event _IHooksEvents_OnWindowPosChangingEventHandler OnWindowPosChanging;
        public virtual extern event _IHooksEvents_OnWindowSymbolChangeEventHandler OnWindowSymbolChange;
        public virtual extern event _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler OnBrokerContextMenuCommand;
        public virtual extern event _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler OnBrokerMainMenuCommand;
        public virtual extern event _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler OnBrokerRowDblClick;
    }
}
