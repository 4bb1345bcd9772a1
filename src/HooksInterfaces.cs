/*
 * Declares two COM interfaces, IHooks and IBrokerGUI, that managed code uses to call into an
 * object supplied by the host application. IHooks covers symbol subscriptions, quote, history and
 * time-and-sales retrieval, window creation and status output. IBrokerGUI fills the broker panel:
 * categories, columns, rows and cells, menu commands, orders, executions, positions and the
 * smart-broker layout. Neither interface has a managed body, so every call crosses into the host
 * through COM. The runtime finds each interface by its GUID and each member by its vtable slot or
 * DispId. Strings travel as BSTRs, enums as their integer values, and order or execution times as
 * VARIANTs.
 */
namespace MiteZo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Declares the host's dual hooks interface, which managed code calls on a COM object the host
    /// supplies; no managed code implements it. Because the interface is ComImport and dual,
    /// early-bound calls go through vtable slots that follow the declaration order here. Inserting,
    /// removing or reordering members therefore shifts every later slot, while late-bound calls
    /// still find members by DispId. Every member uses the default HRESULT translation: a failing
    /// HRESULT from the host is thrown as an exception, and a declared return value is the COM
    /// retval. The get_ members are COM property getters that take parameters, kept as methods and
    /// flagged SpecialName because C# cannot declare indexed properties under those names.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("C5916B45-A7EB-4919-A742-AD47AE3AE996")]
    [ComImport()]
    public interface IHooks
    {
        
        /// <summary>
        /// Late-bound callers use this DispId through IDispatch::Invoke. It must match the host's
        /// type library, and it does not depend on the member's position in the declaration.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DoSymbolLink([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// bStream is a plain 32-bit int rather than a VARIANT_BOOL or bool, so whatever integer
        /// the caller passes reaches the host unchanged.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RequestSymbol([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] int bStream);
        
        /// <summary>
        /// Takes only the symbol string, the same kind of value RequestSymbol receives. Nothing on
        /// the managed side tracks which symbols were requested, so any pairing of the two calls is
        /// the caller's job.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseSymbol([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);

        /// <summary>
        /// The DispIds jump from 3 to 5 here. The gap does not move vtable slots, which follow
        /// declaration order alone. The BasicQuote result is marshaled according to that type's own
        /// definition.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        BasicQuote get_GetBasicQuote([In()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// Returns a count as an int for the given handle. The handle is an int, the same type
        /// RequestHistory returns.
        /// </summary>
        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_GetNumBars([InAttribute()] int lHandle);
        
        /// <summary>
        /// lBarIndex is passed to the host unchanged. How it maps onto bars is not settled here,
        /// and SetAbsoluteIndexing is the only member whose name refers to indexing.
        /// </summary>
        [DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        BarData get_GetBar([InAttribute()] int lHandle, [InAttribute()] int lBarIndex);
        
        /// <summary>
        /// The interval is a string and both time bounds are 32-bit ints. btType crosses as the
        /// enum's underlying integer; ComAliasName only records the type-library alias and does not
        /// change the marshaling. The int result has the same type as the lHandle that the history
        /// members below take.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_RequestHistory([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sInterval, [InAttribute()] [ComAliasName("MiteZo.barType")] barType btType, [InAttribute()] int lNumBars, [InAttribute()] int lStartTime, [InAttribute()] int lEndTime);
        
        /// <summary>
        /// Takes an int handle of the same type RequestHistory returns. Calling it does not touch
        /// any managed state, because none is kept.
        /// </summary>
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseHistory([InAttribute()] int lHandle);
        
        /// <summary>
        /// Returns an int rather than a bool, so callers compare the value themselves instead of
        /// relying on a managed true or false.
        /// </summary>
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_IsHistoryReady([InAttribute()] int lHandle);
        
        /// <summary>
        /// The application string is marshaled as a fresh BSTR for the duration of the call.
        /// </summary>
        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetApplication([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sApp);

        /// <summary>
        /// The enum value crosses as a single integer. A value built by OR-ing several members, or
        /// one outside the declared members, is passed exactly as it stands.
        /// </summary>
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSupportFlags([InAttribute()] [ComAliasName("MiteZo.supportFlags")] supportFlags sf);

        /// <summary>
        /// The returned integer is cast to placeOrderFlags without validation, so the result can
        /// hold a value that is not a declared member.
        /// </summary>
        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: ComAliasName("MiteZo.placeOrderFlags")]
        placeOrderFlags get_XMLToPlaceOrderFlag([In()] [MarshalAs(UnmanagedType.BStr)] string sXML);
        
        /// <summary>
        /// Takes the same XML string as XMLGetOrderItem. Each call marshals the string into a new
        /// BSTR.
        /// </summary>
        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_XMLGetNumOrderItems([In()] [MarshalAs(UnmanagedType.BStr)] string sXML);
        
        /// <summary>
        /// Looping over items copies sXML again on every call. For example, reading 10 items after
        /// XMLGetNumOrderItems converts the same string 11 times in all.
        /// </summary>
        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        OrderItem get_XMLGetOrderItem([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sXML, [InAttribute()] int nIndex);

        /// <summary>
        /// The filter is passed by reference, which marshals it as a pointer. Any fields the host
        /// writes are visible in the caller's variable after the call, so the caller must pass an
        /// initialized local or field, not a temporary.
        /// </summary>
        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_RequestTimeSales(ref TimeSalesFilter tsFilter);
        
        /// <summary>
        /// Takes an int handle of the same type get_RequestTimeSales returns.
        /// </summary>
        [DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseTimeSales([InAttribute()] int lHandle);
        
        /// <summary>
        /// Returns one count for the handle. GetNumTimeSalesRtBars returns a separate count for the
        /// same handle, and nothing here says which one bounds GetTimeSalesBar's index.
        /// </summary>
        [DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_GetNumTimeSalesBars([InAttribute()] int lHandle);
        
        /// <summary>
        /// Uses the same handle as GetNumTimeSalesBars, but a different DispId and vtable slot.
        /// </summary>
        [DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_GetNumTimeSalesRtBars([InAttribute()] int lHandle);
        
        /// <summary>
        /// Takes a handle plus an index, both plain ints. The TimeSalesData result is marshaled
        /// according to that type's own definition.
        /// </summary>
        [DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        TimeSalesData get_GetTimeSalesBar([InAttribute()] int lHandle, [InAttribute()] int lBarIndex);

        /// <summary>
        /// Both colors are raw 32-bit ints passed through unchanged. No managed conversion from
        /// System.Drawing.Color or any other type happens here.
        /// </summary>
        [DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStatusBar([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sText, [InAttribute()] int crFG, [InAttribute()] int crBG);

        /// <summary>
        /// The DispIds jump from 23 to 29. Late-bound callers must use these numbers exactly, while
        /// the vtable slot is simply the next one in declaration order.
        /// </summary>
        [DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_GetSymbolGroupColor([InAttribute()] int nIndex);
        
        /// <summary>
        /// The group is identified by an int, the same type GetSymbolGroupColor takes as its index.
        /// </summary>
        [DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGroupSymbol([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] int nGroup);
        
        /// <summary>
        /// Returns a plain int, the same type that SetSymbolByHWND and PostMessage take for their
        /// window parameter.
        /// </summary>
        [DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_GetLastOrderHWND([InAttribute()] int lHandle);
        
        /// <summary>
        /// Its DispId is 32 even though the other time-sales members sit at 18 to 22. Only the
        /// DispId ties it to late-bound callers, and its vtable slot depends on where it sits in
        /// this list.
        /// </summary>
        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_IsTimeSalesReady([InAttribute()] int lHandle);
        
        /// <summary>
        /// Takes no handle, unlike ReleaseHistory, so it releases whatever the host holds rather
        /// than one item.
        /// </summary>
        [DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseAllHistory();
        
        /// <summary>
        /// Takes no handle, in the same way as ReleaseAllHistory but for the time-sales members.
        /// </summary>
        [DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ReleaseAllTimeSales();
        
        /// <summary>
        /// The setting is a plain int, not a bool. Its effect on the lBarIndex arguments of the bar
        /// getters is decided by the host.
        /// </summary>
        [DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetAbsoluteIndexing([InAttribute()] int bAbsoluteIndexing);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so the only sign of failure is an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearSymbolCache();
        
        /// <summary>
        /// Position and size are four separate ints (x, y, cx, cy), and bPoppedOut is another plain
        /// int. The file path and symbol each cross as a BSTR.
        /// </summary>
        [DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OpenNewWindow([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sFileToLoad, [InAttribute()] int x, [InAttribute()] int y, [InAttribute()] int cx, [InAttribute()] int cy, [InAttribute()] int bPoppedOut, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// Takes the same geometry and symbol arguments as OpenNewWindow, but a windowTypeFlags
        /// value instead of a file path. That enum crosses as its integer.
        /// </summary>
        [DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateNewWindow([InAttribute()] [ComAliasName("MiteZo.windowTypeFlags")] windowTypeFlags wtf, [InAttribute()] int x, [InAttribute()] int y, [InAttribute()] int cx, [InAttribute()] int cy, [InAttribute()] int bPoppedOut, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// The host's returned BSTR is copied into a managed string and then freed by the
        /// marshaler. A null BSTR comes back as a null string, so callers should check for null as
        /// well as for an empty string.
        /// </summary>
        [DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_GetBasicQuoteXML([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// The window is identified only by an int. No managed window object is involved.
        /// </summary>
        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSymbolByHWND([InAttribute()] int hWND, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol);
        
        /// <summary>
        /// This is a call on the host object, not the Win32 PostMessage function. All four
        /// arguments are 32-bit ints that the host receives unchanged.
        /// </summary>
        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PostMessage([InAttribute()] int hWND, [InAttribute()] int msg, [InAttribute()] int wParam, [InAttribute()] int lParam);
        
        /// <summary>
        /// An ordinary method, not a property getter, even though it only returns a string. It is
        /// therefore called with parentheses and has no SpecialName flag.
        /// </summary>
        [DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetIsEntitledError();
        
        /// <summary>
        /// The URL crosses as a BSTR and the result is an int. Any meaning of specific result
        /// values is defined by the host, not here.
        /// </summary>
        [DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ValidateUser([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sURL);
    }

    /// <summary>
    /// The coclass interface: it carries IHooks' GUID and names HooksClass, so a client writes
    /// new Hooks() and gets a HooksClass with the hooks methods and events.
    /// </summary>
    [GuidAttribute("C5916B45-A7EB-4919-A742-AD47AE3AE996")]
    [CoClass(typeof(HooksClass))]
    [ComImport()]
    public interface Hooks : IHooks, _IHooksEvents_Event
    {
    }

    /// <summary>
    /// The broker-panel interface, another dual ComImport interface with its own GUID and the same
    /// rules. Its vtable follows declaration order, its DispIds serve late binding, and failing
    /// HRESULTs become exceptions. Categories, columns, rows, menu commands, orders, executions and
    /// positions are all addressed by caller-chosen key strings.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [GuidAttribute("667ADD3B-AB3D-4C5A-80EC-133ED644D2E1")]
    [ComImport()]
    public interface IBrokerGUI
    {
        
        /// <summary>
        /// The broker name crosses as a BSTR. No value is returned.
        /// </summary>
        [DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerName([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sBrokerName);
        
        /// <summary>
        /// The new key is the string that later members take as sCategoryKey, for example when
        /// adding columns, rows and context commands.
        /// </summary>
        [DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerCategory([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sNewCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Unlike the other category members, the alignment and width ints come before the new
        /// column key. A call with arguments in the wrong order still compiles whenever the types
        /// happen to line up.
        /// </summary>
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerCategoryColumn([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] int bAlignLeft, [InAttribute()] int nWidth, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sNewColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Takes no arguments, so no key is needed. What it resets is decided by the host.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetBroker();
        
        /// <summary>
        /// bAddToTop is a plain int. The new row key, together with the category and column keys,
        /// is what the cell getters and setters use to address a cell.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerCategoryRow([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sNewRowKey, [InAttribute()] int bAddToTop);
        
        /// <summary>
        /// The row is named by two keys, category and row, the same pair given to
        /// AddBrokerCategoryRow.
        /// </summary>
        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteBrokerCategoryRow([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        /// <summary>
        /// A cell is addressed by three keys in the order category, column, row. Because all three
        /// are strings, swapping two of them still compiles. The returned BSTR is copied into a
        /// managed string and then freed, and a null BSTR becomes null.
        /// </summary>
        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBrokerCellData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        /// <summary>
        /// Uses the same three-key order as GetBrokerCellData, followed by the new text.
        /// </summary>
        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerCellData([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCellData);
        
        /// <summary>
        /// Returns an int rather than a bool. The four get and set pairs for italic, bold and the
        /// two colors sit at consecutive DispIds from 9 to 16.
        /// </summary>
        [DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBrokerCellItalic([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        /// <summary>
        /// bItalic is a plain int passed through unchanged.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerCellItalic([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey, [InAttribute()] int bItalic);
        
        /// <summary>
        /// Returns an int, in the same way as GetBrokerCellItalic.
        /// </summary>
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBrokerCellBold([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);
        
        /// <summary>
        /// bBold is a plain int passed through unchanged.
        /// </summary>
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerCellBold([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey, [InAttribute()] int bBold);
        
        /// <summary>
        /// The color comes back as a raw 32-bit int with no managed conversion.
        /// </summary>
        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBrokerCellFGColor([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);

        /// <summary>
        /// The color is sent as a raw 32-bit int, the same type GetBrokerCellFGColor returns.
        /// </summary>
        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerCellFGColor([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey, [InAttribute()] int argbFGColor);

        /// <summary>
        /// The color comes back as a raw int, in the same way as the foreground getter.
        /// </summary>
        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBrokerCellBGColor([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey);

        /// <summary>
        /// Takes a raw int color, matching GetBrokerCellBGColor.
        /// </summary>
        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBrokerCellBGColor([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sColumnKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRowKey, [InAttribute()] int argbBGColor);

        /// <summary>
        /// Only a key and a description are given; this member takes no category.
        /// </summary>
        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerMainMenuCommand([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sMenuCommandKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// Unlike the main-menu command, this one also carries a transactionTypeFlags value, which
        /// crosses as its integer.
        /// </summary>
        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerTradeMenuCommand([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sTradeCommandKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription, [InAttribute()] [ComAliasName("MiteZo.transactionTypeFlags")] transactionTypeFlags TransactionType);
        
        /// <summary>
        /// Takes a category key, so the command is added under a category that was created by
        /// AddBrokerCategory.
        /// </summary>
        [DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerContextMenuCommand([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sCategoryKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sContextCommandKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
        
        /// <summary>
        /// orderTime is marshaled as a VARIANT. A boxed DateTime travels as VT_DATE, a double as
        /// VT_R8 and null as VT_EMPTY, and which of these the host accepts is not stated here. The
        /// three enums cross as integers, and their distinct types stop them from being swapped
        /// silently.
        /// </summary>
        [DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerOrder([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sOrderKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] [ComAliasName("MiteZo.transactionTypeFlags")] transactionTypeFlags TransactionType, [InAttribute()] [ComAliasName("MiteZo.orderTypeFlags")] orderTypeFlags OrderType, [InAttribute()] [ComAliasName("MiteZo.expiryFlags")] expiryFlags Expiry, [InAttribute()] int nSize, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRoute, [InAttribute()] double dLimitPrice, [InAttribute()] double dStopPrice, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object orderTime);
        
        /// <summary>
        /// Identifies the order by the key given to AddBrokerOrder. The time argument is marshaled
        /// as a VARIANT, in the same way as in AddBrokerOrder.
        /// </summary>
        [DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateBrokerOrder([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sOrderKey, [InAttribute()] int nSizeRemaining, [InAttribute()] double dLimitPrice, [InAttribute()] double dStopPrice, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object orderTime);
        
        /// <summary>
        /// The order key is the only argument.
        /// </summary>
        [DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteBrokerOrder([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sOrderKey);
        
        /// <summary>
        /// TransactionType comes last here but third in AddBrokerOrder. executionTime is marshaled
        /// as a VARIANT in the same way as orderTime.
        /// </summary>
        [DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerExecution([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sExecutionKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] int nSize, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sRoute, [InAttribute()] double dFillPrice, [InAttribute()] [MarshalAs(UnmanagedType.Struct)] object executionTime, [InAttribute()] [ComAliasName("MiteZo.transactionTypeFlags")] transactionTypeFlags TransactionType);
        
        /// <summary>
        /// The execution key is the only argument.
        /// </summary>
        [DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteBrokerExecution([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sExecutionKey);
        
        /// <summary>
        /// Size is a plain int. The position key is what UpdateBrokerPosition and
        /// DeleteBrokerPosition take.
        /// </summary>
        [DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddBrokerPosition([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sPositionKey, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sSymbol, [InAttribute()] int nSize);
        
        /// <summary>
        /// Passes a new int size for the keyed position. Nothing here says whether that size
        /// replaces the old one or is added to it.
        /// </summary>
        [DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateBrokerPosition([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sPositionKey, [InAttribute()] int nSize);
        
        /// <summary>
        /// The position key is the only argument.
        /// </summary>
        [DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteBrokerPosition([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sPositionKey);
        
        /// <summary>
        /// The full path crosses as a BSTR. Nothing here checks that the file exists.
        /// </summary>
        [DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSmartBrokerBackground([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sBackgroundPNGFullPath);

        /// <summary>
        /// Takes four ints: two counts or positions followed by two sizes. Their units are not
        /// stated here.
        /// </summary>
        [DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSmartBrokerVolumeButtonsDimensions([InAttribute()] int xButtons, [InAttribute()] int yButtons, [InAttribute()] int xButtonSize, [InAttribute()] int yButtonSize);
        
        /// <summary>
        /// Each call adds one button with an int value and a text description.
        /// </summary>
        [DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddSmartBrokerVolumeButton([InAttribute()] int nValue, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sDescription);

        /// <summary>
        /// All three header texts cross as separate BSTRs in the order manual, buttons, grid.
        /// </summary>
        [DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSmartBrokerHeaders([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sManualHeader, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sButtonsHeader, [InAttribute()] [MarshalAs(UnmanagedType.BStr)] string sGridHeader);
        
        /// <summary>
        /// The layout enum crosses as its underlying integer, and ComAliasName only records the
        /// type-library alias.
        /// </summary>
        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSmartBrokerLayoutType([InAttribute()] [ComAliasName("MiteZo.smartBrokerLayoutTypeFlags")] smartBrokerLayoutTypeFlags smartBrokerLayoutType);
    }
}
