/*
 * HooksHost stands in for the host trading application's Hooks COM object, which does not exist
 * off Windows. For the events it does the host's part, a connection point container whose
 * connection points keep the advised sinks by cookie, and the runtime's part, handing each
 * event's += and -= to the provider that the event interface names.
 */
namespace MiteZo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    public partial class HooksHost : HooksClass, UCOMIConnectionPointContainer
    {
        static HooksHost()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(ConnectionPoint.Create);
        }

        private readonly ConnectionPoint hooksPoint;
        private readonly ConnectionPoint brokerPoint;
        private _IHooksEvents_Event hooksProvider;
        private _IBrokerGUIEvents_Event brokerProvider;

        public HooksHost()
        {
            hooksPoint = new ConnectionPoint(typeof(_IHooksEvents).GUID, this);
            brokerPoint = new ConnectionPoint(typeof(_IBrokerGUIEvents).GUID, this);
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid == hooksPoint.Iid) ppCP = hooksPoint;
            else if (riid == brokerPoint.Iid) ppCP = brokerPoint;
            else throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
        }

        /// <summary>
        /// A real container must hand back an enumerator of its connection points and may not
        /// answer that it does not implement the call, but this stub throws NotSupportedException
        /// instead.
        /// </summary>
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        /// <summary>Fires one callback at every sink advised on _IHooksEvents.</summary>
        public void RaiseHooksEvent(Action<_IHooksEvents> fire)
        {
            hooksPoint.Fire(fire);
        }

        /// <summary>Fires one callback at every sink advised on _IBrokerGUIEvents.</summary>
        public void RaiseBrokerGUIEvent(Action<_IBrokerGUIEvents> fire)
        {
            brokerPoint.Fire(fire);
        }

        /// <summary>Disposes the event providers, as the runtime does when the COM object is released.</summary>
        public void DisposeEventProviders()
        {
            ((IDisposable)hooksProvider)?.Dispose();
            ((IDisposable)brokerProvider)?.Dispose();
            hooksProvider = null;
            brokerProvider = null;
        }

        private T Provider<T>(ref T provider) where T : class
        {
            if (provider == null)
            {
                var attribute = (ComEventInterfaceAttribute)typeof(T).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
                provider = (T)Activator.CreateInstance(attribute.EventProvider, this);
            }
            return provider;
        }

        private _IHooksEvents_Event Hooks { get { return Provider(ref hooksProvider); } }

        private _IBrokerGUIEvents_Event Broker { get { return Provider(ref brokerProvider); } }

        public override event _IHooksEvents_OnAppClosingEventHandler OnAppClosing { add { Hooks.OnAppClosing += value; } remove { Hooks.OnAppClosing -= value; } }
        public override event _IHooksEvents_OnBarsChangedEventHandler OnBarsChanged { add { Hooks.OnBarsChanged += value; } remove { Hooks.OnBarsChanged -= value; } }
        public override event _IHooksEvents_OnBarsReceivedEventHandler OnBarsReceived { add { Hooks.OnBarsReceived += value; } remove { Hooks.OnBarsReceived -= value; } }
        public override event _IHooksEvents_OnCancelAllOrdersEventHandler OnCancelAllOrders { add { Hooks.OnCancelAllOrders += value; } remove { Hooks.OnCancelAllOrders -= value; } }
        public override event _IHooksEvents_OnCancelAndReplaceEventHandler OnCancelAndReplace { add { Hooks.OnCancelAndReplace += value; } remove { Hooks.OnCancelAndReplace -= value; } }
        public override event _IHooksEvents_OnCancelOrderByOrderIDEventHandler OnCancelOrderByOrderID { add { Hooks.OnCancelOrderByOrderID += value; } remove { Hooks.OnCancelOrderByOrderID -= value; } }
        public override event _IHooksEvents_OnCancelOrderEventHandler OnCancelOrder { add { Hooks.OnCancelOrder += value; } remove { Hooks.OnCancelOrder -= value; } }
        public override event _IHooksEvents_OnCloseAllPositionsEventHandler OnCloseAllPositions { add { Hooks.OnCloseAllPositions += value; } remove { Hooks.OnCloseAllPositions -= value; } }
        public override event _IHooksEvents_OnClosePositionEventHandler OnClosePosition { add { Hooks.OnClosePosition += value; } remove { Hooks.OnClosePosition -= value; } }
        public override event _IHooksEvents_OnEntitledValidEventHandler OnEntitledValid { add { Hooks.OnEntitledValid += value; } remove { Hooks.OnEntitledValid -= value; } }
        public override event _IHooksEvents_OnIntervalGroupChangeEventEventHandler OnIntervalGroupChangeEvent { add { Hooks.OnIntervalGroupChangeEvent += value; } remove { Hooks.OnIntervalGroupChangeEvent -= value; } }
        public override event _IHooksEvents_OnLoadingLayoutOrPageEventHandler OnLoadingLayoutOrPage { add { Hooks.OnLoadingLayoutOrPage += value; } remove { Hooks.OnLoadingLayoutOrPage -= value; } }
        public override event _IHooksEvents_OnPlaceOrderEventHandler OnPlaceOrder { add { Hooks.OnPlaceOrder += value; } remove { Hooks.OnPlaceOrder -= value; } }
        public override event _IHooksEvents_OnQuoteChangedEventHandler OnQuoteChanged { add { Hooks.OnQuoteChanged += value; } remove { Hooks.OnQuoteChanged -= value; } }
        public override event _IHooksEvents_OnSavingLayoutOrPageEventHandler OnSavingLayoutOrPage { add { Hooks.OnSavingLayoutOrPage += value; } remove { Hooks.OnSavingLayoutOrPage -= value; } }
        public override event _IHooksEvents_OnSymbolChangedEventHandler OnSymbolChanged { add { Hooks.OnSymbolChanged += value; } remove { Hooks.OnSymbolChanged -= value; } }
        public override event _IHooksEvents_OnSymbolGroupChangeEventEventHandler OnSymbolGroupChangeEvent { add { Hooks.OnSymbolGroupChangeEvent += value; } remove { Hooks.OnSymbolGroupChangeEvent -= value; } }
        public override event _IHooksEvents_OnTimeSalesAbsoluteBaseChangedEventHandler OnTimeSalesAbsoluteBaseChanged { add { Hooks.OnTimeSalesAbsoluteBaseChanged += value; } remove { Hooks.OnTimeSalesAbsoluteBaseChanged -= value; } }
        public override event _IHooksEvents_OnTimeSalesChangedEventHandler OnTimeSalesChanged { add { Hooks.OnTimeSalesChanged += value; } remove { Hooks.OnTimeSalesChanged -= value; } }
        public override event _IHooksEvents_OnWindowClosingEventHandler OnWindowClosing { add { Hooks.OnWindowClosing += value; } remove { Hooks.OnWindowClosing -= value; } }
        public override event _IHooksEvents_OnWindowOpenEventHandler OnWindowOpen { add { Hooks.OnWindowOpen += value; } remove { Hooks.OnWindowOpen -= value; } }
        public override event _IHooksEvents_OnWindowPosChangingEventHandler OnWindowPosChanging { add { Hooks.OnWindowPosChanging += value; } remove { Hooks.OnWindowPosChanging -= value; } }
        public override event _IHooksEvents_OnWindowSymbolChangeEventHandler OnWindowSymbolChange { add { Hooks.OnWindowSymbolChange += value; } remove { Hooks.OnWindowSymbolChange -= value; } }
        public override event _IBrokerGUIEvents_OnBrokerContextMenuCommandEventHandler OnBrokerContextMenuCommand { add { Broker.OnBrokerContextMenuCommand += value; } remove { Broker.OnBrokerContextMenuCommand -= value; } }
        public override event _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler OnBrokerMainMenuCommand { add { Broker.OnBrokerMainMenuCommand += value; } remove { Broker.OnBrokerMainMenuCommand -= value; } }
        public override event _IBrokerGUIEvents_OnBrokerRowDblClickEventHandler OnBrokerRowDblClick { add { Broker.OnBrokerRowDblClick += value; } remove { Broker.OnBrokerRowDblClick -= value; } }
    }

    /// <summary>
    /// A COM class with no members of its own: a class derived from it gets a COM identity from the
    /// callback that its static constructor registers, so Marshal.ReleaseComObject accepts it.
    /// </summary>
    [ComImport, Guid("B3E1C0A4-6F51-4D2B-9E47-2C8D5A7F1E93")]
    public class ComIdentity
    {
    }

    /// <summary>A connection point that keeps the advised sinks by cookie.</summary>
    internal sealed class ConnectionPoint : ComIdentity, UCOMIConnectionPoint
    {
        static ConnectionPoint()
        {
            ExtensibleClassFactory.RegisterObjectCreationCallback(Create);
        }

        internal static IntPtr Create(IntPtr aggregator)
        {
            return Marshal.GetIUnknownForObject(new object());
        }

        private readonly UCOMIConnectionPointContainer container;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        public ConnectionPoint(Guid iid, UCOMIConnectionPointContainer container)
        {
            Iid = iid;
            this.container = container;
        }

        public Guid Iid { get; }

        /// <summary>
        /// A real connection point asks the sink for the connection's event interface and refuses
        /// to connect a sink that lacks it. This stub stores any object, so a sink of the wrong
        /// type is only caught when Fire casts it and throws InvalidCastException.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie)) throw new COMException("Unknown cookie " + dwCookie, unchecked((int)0x80040200));
        }

        public void Fire<T>(Action<T> fire)
        {
            foreach (var sink in sinks.Values.ToList()) fire((T)sink);
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = Iid;
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
