/*
 * Provides the events of _IHooksEvents_Event. Like the broker provider, it finds the connection
 * point through the container given to its constructor, advises one sink per added handler and
 * keeps each sink, with its cookie, in a list. Removing a handler unadvises the first sink that
 * holds it, and removing the last one releases the connection point, so the next add looks it up
 * again.
 */
namespace MiteZo {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Each sink is a separate _IHooksEvents_SinkHelper, advised on the one connection point, with
    /// one delegate field set. m_ConnectionPoint and m_aEventSinkHelpers are either both null or
    /// both set, and Add, Remove and Finalize, the only paths that change them, all lock this
    /// instance.
    /// </summary>
    internal sealed class _IHooksEvents_EventProvider : _IHooksEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The constructor sets this once and it is kept for the provider's life, so Init can look
        /// the connection point up again after the last handler is removed or after Finalize.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sinks are listed in the order they were added, and Remove scans from the front, so of
        /// two equal handlers the earlier one is detached first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for _IHooksEvents and starts a new, empty sink list. It
        /// runs only when m_ConnectionPoint is null, under the caller's lock.
        /// </summary>
        private void Init() {
            // The GUID comes from the _IHooksEvents type, which names the outgoing interface whose
            // connection point the container is asked for.
            Guid iid = typeof(_IHooksEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The attach sequence every add accessor shares: Advise runs before store puts the
        /// handler into its delegate field and before the sink is listed.
        /// </summary>
        private void Add(Action<_IHooksEvents_SinkHelper> store) {
            lock(this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                // A fresh sink is made on every add, even for a handler that is already attached.
                // Adding the same handler twice advises two sinks, so the host calls it twice, and
                // two removes are needed to detach both.
                _IHooksEvents_SinkHelper _sinkHelper = new _IHooksEvents_SinkHelper();
                // Advise fills the sink's m_dwCookie, which is all that Unadvise later needs to
                // detach this sink.
                m_ConnectionPoint.Advise(_sinkHelper, out _sinkHelper.m_dwCookie);
                store(_sinkHelper);
                m_aEventSinkHelpers.Add(_sinkHelper);
            }
        }

        /// <summary>
        /// The search and teardown every remove accessor shares, keyed on the delegate field that
        /// field reads. Only the first matching sink is removed.
        /// </summary>
        private void Remove(Func<_IHooksEvents_SinkHelper, Delegate> field, Delegate value) {
            lock(this) {
                // Without a connection point the list is null and count is 0, so a remove before
                // any add, after the last remove or after Finalize does nothing.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++) {
                    _IHooksEvents_SinkHelper _sinkHelper = (_IHooksEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Sinks made for other events hold null in this field and are skipped.
                    // Delegate.Equals compares method and target, so a separately built delegate
                    // to the same method and target also matches.
                    if (field(_sinkHelper) != null && field(_sinkHelper).Equals(value)) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 means the list is now empty. With
                        // two sinks listed, the first removal keeps the connection point, the
                        // second releases it, and the next add runs Init again.
                        if (count == 1) {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stopping here matters: count no longer matches the shortened list, and
                        // going on would read past its end or into a list that has just been set
                        // to null.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each event below gives Add a lambda that writes value into that event's own field of the
        /// new sink, and gives Remove a lambda that reads the same field, so a remove matches only
        /// handlers added through the same event.
        /// </summary>
        public event _IHooksEvents_OnAppClosingEventHandler OnAppClosing {
            // A null value is still advised and listed, but Remove skips sinks whose field is
            // null, so such a sink stays until Finalize.
            add { Add(s => s.m_OnAppClosingDelegate = value); }
            remove { Remove(s => s.m_OnAppClosingDelegate, value); }
        }

        public event _IHooksEvents_OnBarsChangedEventHandler OnBarsChanged {
            add { Add(s => s.m_OnBarsChangedDelegate = value); }
            remove { Remove(s => s.m_OnBarsChangedDelegate, value); }
        }

        public event _IHooksEvents_OnBarsReceivedEventHandler OnBarsReceived {
            add { Add(s => s.m_OnBarsReceivedDelegate = value); }
            remove { Remove(s => s.m_OnBarsReceivedDelegate, value); }
        }

        public event _IHooksEvents_OnCancelAllOrdersEventHandler OnCancelAllOrders {
            add { Add(s => s.m_OnCancelAllOrdersDelegate = value); }
            remove { Remove(s => s.m_OnCancelAllOrdersDelegate, value); }
        }

        public event _IHooksEvents_OnCancelAndReplaceEventHandler OnCancelAndReplace {
            add { Add(s => s.m_OnCancelAndReplaceDelegate = value); }
            remove { Remove(s => s.m_OnCancelAndReplaceDelegate, value); }
        }

        public event _IHooksEvents_OnCancelOrderByOrderIDEventHandler OnCancelOrderByOrderID {
            add { Add(s => s.m_OnCancelOrderByOrderIDDelegate = value); }
            remove { Remove(s => s.m_OnCancelOrderByOrderIDDelegate, value); }
        }

        public event _IHooksEvents_OnCancelOrderEventHandler OnCancelOrder {
            add { Add(s => s.m_OnCancelOrderDelegate = value); }
            remove { Remove(s => s.m_OnCancelOrderDelegate, value); }
        }

        public event _IHooksEvents_OnCloseAllPositionsEventHandler OnCloseAllPositions {
            add { Add(s => s.m_OnCloseAllPositionsDelegate = value); }
            remove { Remove(s => s.m_OnCloseAllPositionsDelegate, value); }
        }

        public event _IHooksEvents_OnClosePositionEventHandler OnClosePosition {
            add { Add(s => s.m_OnClosePositionDelegate = value); }
            remove { Remove(s => s.m_OnClosePositionDelegate, value); }
        }

        public event _IHooksEvents_OnEntitledValidEventHandler OnEntitledValid {
            add { Add(s => s.m_OnEntitledValidDelegate = value); }
            remove { Remove(s => s.m_OnEntitledValidDelegate, value); }
        }

        public event _IHooksEvents_OnIntervalGroupChangeEventEventHandler OnIntervalGroupChangeEvent {
            add { Add(s => s.m_OnIntervalGroupChangeEventDelegate = value); }
            remove { Remove(s => s.m_OnIntervalGroupChangeEventDelegate, value); }
        }

        public event _IHooksEvents_OnLoadingLayoutOrPageEventHandler OnLoadingLayoutOrPage {
            add { Add(s => s.m_OnLoadingLayoutOrPageDelegate = value); }
            remove { Remove(s => s.m_OnLoadingLayoutOrPageDelegate, value); }
        }

        public event _IHooksEvents_OnPlaceOrderEventHandler OnPlaceOrder {
            add { Add(s => s.m_OnPlaceOrderDelegate = value); }
            remove { Remove(s => s.m_OnPlaceOrderDelegate, value); }
        }

        public event _IHooksEvents_OnQuoteChangedEventHandler OnQuoteChanged {
            add { Add(s => s.m_OnQuoteChangedDelegate = value); }
            remove { Remove(s => s.m_OnQuoteChangedDelegate, value); }
        }

        public event _IHooksEvents_OnSavingLayoutOrPageEventHandler OnSavingLayoutOrPage {
            add { Add(s => s.m_OnSavingLayoutOrPageDelegate = value); }
            remove { Remove(s => s.m_OnSavingLayoutOrPageDelegate, value); }
        }

        public event _IHooksEvents_OnSymbolChangedEventHandler OnSymbolChanged {
            add { Add(s => s.m_OnSymbolChangedDelegate = value); }
            remove { Remove(s => s.m_OnSymbolChangedDelegate, value); }
        }

        public event _IHooksEvents_OnSymbolGroupChangeEventEventHandler OnSymbolGroupChangeEvent {
            add { Add(s => s.m_OnSymbolGroupChangeEventDelegate = value); }
            remove { Remove(s => s.m_OnSymbolGroupChangeEventDelegate, value); }
        }

        public event _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler OnTimeSalesAbsoluteBaseChanged {
            add { Add(s => s.m_OnTimeSalesAbsoluteBaseChangedDelegate = value); }
            remove { Remove(s => s.m_OnTimeSalesAbsoluteBaseChangedDelegate, value); }
        }

        public event _IHooksEvents_OnTimeSalesChangedEventHandler OnTimeSalesChanged {
            add { Add(s => s.m_OnTimeSalesChangedDelegate = value); }
            remove { Remove(s => s.m_OnTimeSalesChangedDelegate, value); }
        }

        public event _IHooksEvents_OnWindowClosingEventHandler OnWindowClosing {
            add { Add(s => s.m_OnWindowClosingDelegate = value); }
            remove { Remove(s => s.m_OnWindowClosingDelegate, value); }
        }

        public event _IHooksEvents_OnWindowOpenEventHandler OnWindowOpen {
            add { Add(s => s.m_OnWindowOpenDelegate = value); }
            remove { Remove(s => s.m_OnWindowOpenDelegate, value); }
        }

        public event _IHooksEvents_OnWindowPosChangingEventHandler OnWindowPosChanging {
            add { Add(s => s.m_OnWindowPosChangingDelegate = value); }
            remove { Remove(s => s.m_OnWindowPosChangingDelegate, value); }
        }

        public event _IHooksEvents_OnWindowSymbolChangeEventHandler OnWindowSymbolChange {
            add { Add(s => s.m_OnWindowSymbolChangeDelegate = value); }
            remove { Remove(s => s.m_OnWindowSymbolChangeDelegate, value); }
        }

        /// <summary>
        /// The container is only cast and stored here, and nothing is looked up until the first
        /// handler is added. An object that is not a UCOMIConnectionPointContainer fails the cast
        /// at this point.
        /// </summary>
        public _IHooksEvents_EventProvider(object container) {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Finalize detaches every remaining sink and leaves the provider as it was after
        /// construction, so a later add would look the connection point up again.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Under the same lock, unadvises every sink still listed and releases the connection point.
        /// </summary>
        public void Finalize() {
            lock(this) {
                // When no connection point is held this does nothing, so a second call, or
                // Finalize after Dispose, has no effect.
                if (m_ConnectionPoint != null) {
                    foreach (_IHooksEvents_SinkHelper _sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(_sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
