/*
 * Routes callbacks from the application's COM event interfaces to managed delegates. For the
 * broker GUI events, a sink helper implements the callback interface and forwards each call to the
 * delegate it holds. The event provider finds the connection point through the container given to
 * its constructor. It creates and advises one sink per added handler and keeps each sink, with its
 * cookie, in a list. Removing a handler unadvises its sink, and removing the last one releases the
 * connection point, so the next add looks it up again. A second sink helper forwards the hooks
 * interface's order, position, quote, bar, window, layout and closing calls in the same way.
 */
namespace MiteZo {
    using System;
    using System.Collections;
    using System.Reflection.Emit;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// ClassInterfaceType.None means COM callers reach this object only through the event interface
    /// it implements. Each instance is created by the provider for a single handler, so at most one
    /// of its delegate fields is set and the others stay null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IBrokerGUIEvents_SinkHelper : _IBrokerGUIEvents {
        
        /// <summary>
        /// Set by add_OnBrokerRowDblClick. It is also the value remove_OnBrokerRowDblClick compares
        /// against to find this sink.
        /// </summary>
        public _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler m_OnBrokerRowDblClickDelegate;

        public _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler m_OnBrokerContextMenuCommandDelegate;

        public _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler m_OnBrokerMainMenuCommandDelegate;

        /// <summary>
        /// Cookie that Advise returned for this sink. The provider passes it to Unadvise to detach
        /// exactly this sink and no other.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The source calls every advised sink for each event, including sinks created for other
        /// events, so the null check makes those sinks ignore calls meant for someone else.
        /// </summary>
        public void OnBrokerRowDblClick(string sCategoryKey, string sRowKey) {
            if (m_OnBrokerRowDblClickDelegate != null) {
                m_OnBrokerRowDblClickDelegate(sCategoryKey, sRowKey);
            }
        }

        /// <summary>
        /// ppsaRowKeys is passed by reference, so a handler that assigns a new array to it hands that
        /// reference back to this method's caller.
        /// </summary>
        public void OnBrokerContextMenuCommand(string sContextCommandKey, ref Array ppsaRowKeys) {
            if (m_OnBrokerContextMenuCommandDelegate != null) {
                m_OnBrokerContextMenuCommandDelegate(sContextCommandKey, ref ppsaRowKeys);
            }
        }

        public void OnBrokerMainMenuCommand(string sMenuCommandKey) {
            if (m_OnBrokerMainMenuCommandDelegate != null) {
                m_OnBrokerMainMenuCommandDelegate(sMenuCommandKey);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates sinks. The
        /// explicit zero and null values make a new sink match no handler and hold no cookie until
        /// the provider fills them in.
        /// </summary>
        internal _IBrokerGUIEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnBrokerRowDblClickDelegate = null;
            m_OnBrokerContextMenuCommandDelegate = null;
            m_OnBrokerMainMenuCommandDelegate = null;
        }
    }
    
    internal sealed partial class _IBrokerGUIEvents_EventProvider : _IBrokerGUIEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Supplied by the constructor and kept so Init can look up the connection point again
        /// after the last handler has been removed.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per added handler, in the order added. It is null before the first
        /// add and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no handler is currently attached. Each add method checks it to decide whether
        /// Init must run first.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for _IBrokerGUIEvents and starts a new, empty sink list. It
        /// runs only when m_ConnectionPoint is null, under the caller's lock.
        /// </summary>
        private void Init() {
            Guid iid = typeof(_IBrokerGUIEvents).GUID;
            // Asks the container for the connection point matching that interface identifier. The
            // result comes back through the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            // A new list is created on every Init, so sinks from an earlier attach cycle never mix
            // with new ones.
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnBrokerRowDblClick(_IBrokerGUIEvents_OnBrokerRowDblClickEventHandler value) {
            // Locks on the provider itself, so the add and remove methods for all three events are
            // serialized against each other and never see a half-updated list or connection point.
            lock(this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // A separate sink per handler gives each handler its own cookie, so it can be
                // detached without affecting the others.
                _IBrokerGUIEvents_SinkHelper _sinkHelper = new _IBrokerGUIEvents_SinkHelper();
                // Advise runs before the delegate is stored and before the sink is listed. If
                // Advise throws, nothing has been added, and the list still matches what is
                // advised.
                m_ConnectionPoint.Advise(_sinkHelper, out _sinkHelper.m_dwCookie);
                _sinkHelper.m_OnBrokerRowDblClickDelegate = value;
                // Adding the same handler twice creates two sinks, and the source will call it
                // twice per event until both are removed.
                m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }

        public void remove_OnBrokerRowDblClick(_IBrokerGUIEvents_OnBrokerRowDblClickEventHandler value) {
            lock(this) {
                // Count is read before any removal. That value tells whether the sink about to be
                // removed is the last one in the list. With no list, before the first add or after
                // the last removal, it is 0 and nothing is removed.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++) {
                    _IBrokerGUIEvents_SinkHelper _sinkHelper = (_IBrokerGUIEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals matches on target and method, so a new delegate built from
                    // the same method and object finds the sink. With duplicate handlers, only the
                    // first match is removed, because of the break below.
                    if (_sinkHelper.m_OnBrokerRowDblClickDelegate != null && _sinkHelper.m_OnBrokerRowDblClickDelegate.Equals(value)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Detaches just this sink. Example: with two handlers advised under
                        // different cookies, removing one unadvises only its own cookie, and the
                        // other handler keeps receiving events.
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                        // count was taken before RemoveAt, so a value of 1 means the list is now
                        // empty.
                        if (count == 1) {
                            // Drops the reference to the connection point and clears both fields,
                            // which returns the provider to its initial state. The next add then
                            // runs Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops at the first match. This also keeps the loop from reading past the
                        // list, whose count has just shrunk by one.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same attach sequence as add_OnBrokerRowDblClick, but it stores the handler in the
        /// context-menu delegate field.
        /// </summary>
        public void add_OnBrokerContextMenuCommand(_IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler value) {
            lock(this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBrokerGUIEvents_SinkHelper _sinkHelper = new _IBrokerGUIEvents_SinkHelper();
                m_ConnectionPoint.Advise(_sinkHelper, out _sinkHelper.m_dwCookie);
                _sinkHelper.m_OnBrokerContextMenuCommandDelegate = value;
                m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }

        /// <summary>
        /// Looks only at the context-menu delegate field, so a row-double-click handler that is the
        /// same delegate never matches here.
        /// </summary>
        public void remove_OnBrokerContextMenuCommand(_IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler value) {
            lock(this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++) {
                    _IBrokerGUIEvents_SinkHelper _sinkHelper = (_IBrokerGUIEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (_sinkHelper.m_OnBrokerContextMenuCommandDelegate != null && _sinkHelper.m_OnBrokerContextMenuCommandDelegate.Equals(value)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                        if (count == 1) {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same attach sequence, storing the handler in the main-menu delegate field.
        /// </summary>
        public void add_OnBrokerMainMenuCommand(_IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler value) {
            lock(this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                _IBrokerGUIEvents_SinkHelper _sinkHelper = new _IBrokerGUIEvents_SinkHelper();
                m_ConnectionPoint.Advise(_sinkHelper, out _sinkHelper.m_dwCookie);
                _sinkHelper.m_OnBrokerMainMenuCommandDelegate = value;
                m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }

        /// <summary>
        /// Same search and teardown, keyed on the main-menu delegate field. Removing the last sink
        /// of any event kind releases the shared connection point.
        /// </summary>
        public void remove_OnBrokerMainMenuCommand(_IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler value) {
            lock(this) {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++) {
                    _IBrokerGUIEvents_SinkHelper _sinkHelper = (_IBrokerGUIEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (_sinkHelper.m_OnBrokerMainMenuCommandDelegate != null && _sinkHelper.m_OnBrokerMainMenuCommandDelegate.Equals(value)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                        if (count == 1) {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the object does not expose the connection
        /// point container interface. No lookup happens here; it waits for the first add.
        /// </summary>
        public _IBrokerGUIEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Calls Finalize directly to run the same cleanup as the finalizer.
        /// </summary>
        public void Dispose() {
            Finalize();
            // Keeps the garbage collector from calling the finalizer again for this object after
            // that cleanup has already run.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Forwards hooks callbacks to managed delegates. It follows the same pattern as the broker
    /// sink: one delegate field per callback, a cookie, and a null check before each call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IHooksEvents_SinkHelper : _IHooksEvents {
        
        public _IHooksEvents_OnEntitledValidEventHandler m_OnEntitledValidDelegate;

        public _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler m_OnTimeSalesAbsoluteBaseChangedDelegate;

        public _IHooksEvents_OnWindowSymbolChangeEventHandler m_OnWindowSymbolChangeDelegate;

        public _IHooksEvents_OnIntervalGroupChangeEventEventHandler m_OnIntervalGroupChangeEventDelegate;

        public _IHooksEvents_OnSymbolGroupChangeEventEventHandler m_OnSymbolGroupChangeEventDelegate;

        /// <summary>
        /// Called with no arguments when the application reports it is closing.
        /// </summary>
        public _IHooksEvents_OnAppClosingEventHandler m_OnAppClosingDelegate;

        public _IHooksEvents_OnLoadingLayoutOrPageEventHandler m_OnLoadingLayoutOrPageDelegate;

        public _IHooksEvents_OnSavingLayoutOrPageEventHandler m_OnSavingLayoutOrPageDelegate;

        public _IHooksEvents_OnWindowPosChangingEventHandler m_OnWindowPosChangingDelegate;

        public _IHooksEvents_OnWindowClosingEventHandler m_OnWindowClosingDelegate;

        public _IHooksEvents_OnWindowOpenEventHandler m_OnWindowOpenDelegate;

        /// <summary>
        /// Null unless a handler was attached for time-and-sales changes. Its callback passes only
        /// the time-and-sales handle.
        /// </summary>
        public _IHooksEvents_OnTimeSalesChangedEventHandler m_OnTimeSalesChangedDelegate;

        public _IHooksEvents_OnCancelAndReplaceEventHandler m_OnCancelAndReplaceDelegate;

        public _IHooksEvents_OnCloseAllPositionsEventHandler m_OnCloseAllPositionsDelegate;

        public _IHooksEvents_OnClosePositionEventHandler m_OnClosePositionDelegate;

        public _IHooksEvents_OnCancelOrderEventHandler m_OnCancelOrderDelegate;

        public _IHooksEvents_OnCancelOrderByOrderIDEventHandler m_OnCancelOrderByOrderIDDelegate;

        public _IHooksEvents_OnCancelAllOrdersEventHandler m_OnCancelAllOrdersDelegate;

        public _IHooksEvents_OnPlaceOrderEventHandler m_OnPlaceOrderDelegate;

        public _IHooksEvents_OnBarsReceivedEventHandler m_OnBarsReceivedDelegate;

        public _IHooksEvents_OnBarsChangedEventHandler m_OnBarsChangedDelegate;

        public _IHooksEvents_OnQuoteChangedEventHandler m_OnQuoteChangedDelegate;

        public _IHooksEvents_OnSymbolChangedEventHandler m_OnSymbolChangedDelegate;
        
        /// <summary>
        /// Holds the value the source returned when this sink was advised. It stays 0 until the
        /// attaching code stores it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Callbacks with no arguments simply invoke the delegate if one is set. When none is set,
        /// the call returns without doing anything.
        /// </summary>
        public void OnEntitledValid() {
            if (m_OnEntitledValidDelegate != null) {
                m_OnEntitledValidDelegate();
            }
        }

        public void OnTimeSalesAbsoluteBaseChanged(int lHandle, int lBaseDelta) {
            if (m_OnTimeSalesAbsoluteBaseChangedDelegate != null) {
                m_OnTimeSalesAbsoluteBaseChangedDelegate(lHandle, lBaseDelta);
            }
        }

        /// <summary>
        /// Window handles arrive as int values. They are passed on unchanged, together with the
        /// window type flags.
        /// </summary>
        public void OnWindowSymbolChange(int hWND, int hParentWnd, string sSymbol, windowTypeFlags wtf) {
            if (m_OnWindowSymbolChangeDelegate != null) {
                m_OnWindowSymbolChangeDelegate(hWND, hParentWnd, sSymbol, wtf);
            }
        }

        /// <summary>
        /// All three arguments are forwarded as received. Nothing here interprets sSymbol, the group
        /// number or the group colour.
        /// </summary>
        public void OnIntervalGroupChangeEvent(string sSymbol, int lGroupNum, int crGroupColor) {
            if (m_OnIntervalGroupChangeEventDelegate != null) {
                m_OnIntervalGroupChangeEventDelegate(sSymbol, lGroupNum, crGroupColor);
            }
        }

        public void OnSymbolGroupChangeEvent(string sSymbol, int lGroupNum, int crGroupColor) {
            if (m_OnSymbolGroupChangeEventDelegate != null) {
                m_OnSymbolGroupChangeEventDelegate(sSymbol, lGroupNum, crGroupColor);
            }
        }

        public void OnAppClosing() {
            if (m_OnAppClosingDelegate != null) {
                m_OnAppClosingDelegate();
            }
        }

        public void OnLoadingLayoutOrPage(string layoutName) {
            if (m_OnLoadingLayoutOrPageDelegate != null) {
                m_OnLoadingLayoutOrPageDelegate(layoutName);
            }
        }

        public void OnSavingLayoutOrPage(string layoutName) {
            if (m_OnSavingLayoutOrPageDelegate != null) {
                m_OnSavingLayoutOrPageDelegate(layoutName);
            }
        }

        public void OnWindowPosChanging(int hWND, int hParentWnd, windowTypeFlags wtf) {
            if (m_OnWindowPosChangingDelegate != null) {
                m_OnWindowPosChangingDelegate(hWND, hParentWnd, wtf);
            }
        }

        public void OnWindowClosing(int hWND, int hParentWnd, windowTypeFlags wtf) {
            if (m_OnWindowClosingDelegate != null) {
                m_OnWindowClosingDelegate(hWND, hParentWnd, wtf);
            }
        }

        public void OnWindowOpen(int hWND, int hParentWnd, windowTypeFlags wtf) {
            if (m_OnWindowOpenDelegate != null) {
                m_OnWindowOpenDelegate(hWND, hParentWnd, wtf);
            }
        }

        public void OnTimeSalesChanged(int lHandle) {
            if (m_OnTimeSalesChangedDelegate != null) {
                m_OnTimeSalesChangedDelegate(lHandle);
            }
        }

        /// <summary>
        /// The quantity, limit and stop values are passed through as doubles, with no checks or
        /// rounding.
        /// </summary>
        public void OnCancelAndReplace(string sOrderID, double dQuantity, double dLimitPrice, double dStopPrice) {
            if (m_OnCancelAndReplaceDelegate != null) {
                m_OnCancelAndReplaceDelegate(sOrderID, dQuantity, dLimitPrice, dStopPrice);
            }
        }

        public void OnCloseAllPositions() {
            if (m_OnCloseAllPositionsDelegate != null) {
                m_OnCloseAllPositionsDelegate();
            }
        }

        /// <summary>
        /// Only the symbol string is forwarded. The handler decides what to do with it.
        /// </summary>
        public void OnClosePosition(string sSymbol) {
            if (m_OnClosePositionDelegate != null) {
                m_OnClosePositionDelegate(sSymbol);
            }
        }

        public void OnCancelOrder(string sSymbol) {
            if (m_OnCancelOrderDelegate != null) {
                m_OnCancelOrderDelegate(sSymbol);
            }
        }

        public void OnCancelOrderByOrderID(string orderID) {
            if (m_OnCancelOrderByOrderIDDelegate != null) {
                m_OnCancelOrderByOrderIDDelegate(orderID);
            }
        }

        public void OnCancelAllOrders() {
            if (m_OnCancelAllOrdersDelegate != null) {
                m_OnCancelAllOrdersDelegate();
            }
        }

        /// <summary>
        /// The order definition arrives as a single string and is handed over without any parsing.
        /// </summary>
        public void OnPlaceOrder(string bstrOrderDefinition) {
            if (m_OnPlaceOrderDelegate != null) {
                m_OnPlaceOrderDelegate(bstrOrderDefinition);
            }
        }

        public void OnBarsReceived(int lHandle) {
            if (m_OnBarsReceivedDelegate != null) {
                m_OnBarsReceivedDelegate(lHandle);
            }
        }

        public void OnBarsChanged(int lHandle) {
            if (m_OnBarsChangedDelegate != null) {
                m_OnBarsChangedDelegate(lHandle);
            }
        }

        /// <summary>
        /// Forwards the symbol whose quote changed. It fires once per callback from the source.
        /// </summary>
        public void OnQuoteChanged(string bstrSymbol) {
            if (m_OnQuoteChangedDelegate != null) {
                m_OnQuoteChangedDelegate(bstrSymbol);
            }
        }

        public void OnSymbolChanged(string bstrNewSymbol) {
            if (m_OnSymbolChangedDelegate != null) {
                m_OnSymbolChangedDelegate(bstrNewSymbol);
            }
        }
        
        /// <summary>
        /// Starts with a zero cookie and all twenty-three delegates null, so the instance ignores
        /// every callback until a handler field is assigned.
        /// </summary>
        internal _IHooksEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OnEntitledValidDelegate = null;
            m_OnTimeSalesAbsoluteBaseChangedDelegate = null;
            m_OnWindowSymbolChangeDelegate = null;
            m_OnIntervalGroupChangeEventDelegate = null;
            m_OnSymbolGroupChangeEventDelegate = null;
            m_OnAppClosingDelegate = null;
            m_OnLoadingLayoutOrPageDelegate = null;
            m_OnSavingLayoutOrPageDelegate = null;
            m_OnWindowPosChangingDelegate = null;
            m_OnWindowClosingDelegate = null;
            m_OnWindowOpenDelegate = null;
            m_OnTimeSalesChangedDelegate = null;
            m_OnCancelAndReplaceDelegate = null;
            m_OnCloseAllPositionsDelegate = null;
            m_OnClosePositionDelegate = null;
            m_OnCancelOrderDelegate = null;
            m_OnCancelOrderByOrderIDDelegate = null;
            m_OnCancelAllOrdersDelegate = null;
            m_OnPlaceOrderDelegate = null;
            m_OnBarsReceivedDelegate = null;
            m_OnBarsChangedDelegate = null;
            m_OnQuoteChangedDelegate = null;
            m_OnSymbolChangedDelegate = null;
        }
    }
}
