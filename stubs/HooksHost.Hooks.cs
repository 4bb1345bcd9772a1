/*
 * The stand-in host's answers to IHooks: plain state kept from what the client and the feed
 * methods (SetQuote, AddBar, AddTimeSales, PlaceOrder) gave it, and the events the host would
 * fire. ValidateUser is the host's licence check: the stand-in always refuses it.
 */
namespace MiteZo
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;

    public partial class HooksHost
    {
        private sealed class Window
        {
            public windowTypeFlags Type;
            public string File, Symbol;
            public int X, Y, Cx, Cy, PoppedOut;
            public readonly List<string> Messages = new List<string>();
        }

        private sealed class TimeSalesRequest
        {
            public TimeSalesFilter Filter;
            public readonly List<TimeSalesData> Entries = new List<TimeSalesData>();
            public int RealTime;
        }

        private static readonly int[] groupPalette = { 0x0000FF, 0x00FF00, 0xFF0000, 0x00FFFF, 0xFF00FF, 0xFFFF00 };

        private readonly Dictionary<string, BasicQuote> quotes = new Dictionary<string, BasicQuote>();
        private readonly HashSet<string> streamed = new HashSet<string>();
        private readonly Dictionary<string, List<BarData>> bars = new Dictionary<string, List<BarData>>();
        private readonly Dictionary<int, List<BarData>> histories = new Dictionary<int, List<BarData>>();
        private readonly Dictionary<string, List<TimeSalesData>> timeSales = new Dictionary<string, List<TimeSalesData>>();
        private readonly Dictionary<int, TimeSalesRequest> timeSalesRequests = new Dictionary<int, TimeSalesRequest>();
        private readonly SortedDictionary<int, Window> windows = new SortedDictionary<int, Window>();
        private readonly SortedDictionary<int, string> groups = new SortedDictionary<int, string>();
        private const int mainWindow = 1;
        private int lastHandle = mainWindow, lastOrderWindow, statusFG, statusBG;
        private bool absoluteIndexing;
        private string application, linkedSymbol, statusText, entitlementURL;
        private supportFlags support;

        public override void SetApplication(string sApp) { application = sApp; }

        public override void SetSupportFlags(supportFlags sf) { support = sf; }

        /// <summary>Feeds a symbol's quote; a symbol requested with streaming fires OnQuoteChanged.</summary>
        public void SetQuote(string symbol, BasicQuote quote)
        {
            quotes[symbol] = quote;
            if (streamed.Contains(symbol)) RaiseHooksEvent(e => e.OnQuoteChanged(symbol));
        }

        public override void RequestSymbol(string sSymbol, int bStream)
        {
            if (bStream != 0) streamed.Add(sSymbol);
            else streamed.Remove(sSymbol);
        }

        public override void ReleaseSymbol(string sSymbol) { streamed.Remove(sSymbol); }

        public override BasicQuote get_GetBasicQuote(string sSymbol)
        {
            BasicQuote quote;
            quotes.TryGetValue(sSymbol, out quote);
            return quote;
        }

        public override string get_GetBasicQuoteXML(string sSymbol)
        {
            return ToXml("BasicQuote", get_GetBasicQuote(sSymbol)).ToString();
        }

        public override void ClearSymbolCache() { quotes.Clear(); }

        public override void DoSymbolLink(string sSymbol)
        {
            linkedSymbol = sSymbol;
            RaiseHooksEvent(e => e.OnSymbolChanged(sSymbol));
        }

        /// <summary>Feeds one bar of a symbol's history, newer than the bars fed before it.</summary>
        public void AddBar(string symbol, BarData bar)
        {
            if (!bars.ContainsKey(symbol)) bars[symbol] = new List<BarData>();
            bars[symbol].Add(bar);
        }

        /// <summary>
        /// This stub ignores sInterval, btType, lStartTime and lEndTime. It keeps the last lNumBars
        /// bars fed for the symbol, all of them when fewer were fed and none for an unknown symbol,
        /// unlike the host, which serves the interval and range asked for.
        /// </summary>
        public override int get_RequestHistory(string sSymbol, string sInterval, barType btType, int lNumBars, int lStartTime, int lEndTime)
        {
            List<BarData> all;
            if (!bars.TryGetValue(sSymbol, out all)) all = new List<BarData>();
            int handle = ++lastHandle;
            histories[handle] = all.Skip(Math.Max(0, all.Count - lNumBars)).ToList();
            RaiseHooksEvent(e => e.OnBarsReceived(handle));
            return handle;
        }

        public override int get_IsHistoryReady(int lHandle) { return histories.ContainsKey(lHandle) ? 1 : 0; }

        public override int get_GetNumBars(int lHandle) { return histories.ContainsKey(lHandle) ? histories[lHandle].Count : 0; }

        public override BarData get_GetBar(int lHandle, int lBarIndex) { return ByIndex(histories[lHandle], lBarIndex); }

        public override void ReleaseHistory(int lHandle) { histories.Remove(lHandle); }

        public override void ReleaseAllHistory() { histories.Clear(); }

        /// <summary>Index 0 is the newest entry, or the oldest after SetAbsoluteIndexing(1).</summary>
        public override void SetAbsoluteIndexing(int bAbsoluteIndexing) { absoluteIndexing = bAbsoluteIndexing != 0; }

        private T ByIndex<T>(List<T> oldestFirst, int index)
        {
            return oldestFirst[absoluteIndexing ? index : oldestFirst.Count - 1 - index];
        }

        /// <summary>Feeds one time-and-sales entry; each open request whose filter it passes gains it.</summary>
        public void AddTimeSales(string symbol, TimeSalesData data)
        {
            if (!timeSales.ContainsKey(symbol)) timeSales[symbol] = new List<TimeSalesData>();
            timeSales[symbol].Add(data);
            foreach (var request in timeSalesRequests.Where(r => r.Value.Filter.sSymbol == symbol && Passes(r.Value.Filter, data)).ToList())
            {
                request.Value.Entries.Add(data);
                request.Value.RealTime++;
                RaiseHooksEvent(e => e.OnTimeSalesChanged(request.Key));
            }
        }

        /// <summary>
        /// Kind, price range, volume and, where its switch is set, the exchange list of the entry's
        /// kind (trades or bids and asks). The stand-in reads an exchange list as exchange codes
        /// separated by commas, spaces around a code ignored.
        /// </summary>
        private static bool Passes(TimeSalesFilter filter, TimeSalesData data)
        {
            bool trade = data.DataType == timeSalesDataFlags.tsdTRADE;
            bool kind = trade ? filter.bTrades != 0
                : data.DataType != timeSalesDataFlags.tsdNA && filter.bQuotes != 0;
            int filterExchanges = trade ? filter.bFilterTradeExchanges : filter.bFilterQuoteExchanges;
            string exchanges = trade ? filter.sTradeExchangesList : filter.sQuoteExchangesList;
            return kind
                && (filter.bFilterPrice == 0 || (data.dPrice >= filter.dMinPrice && data.dPrice <= filter.dMaxPrice))
                && (filter.bFilterVolume == 0 || data.lSize >= filter.lVolume)
                && (filterExchanges == 0 || (exchanges ?? "").Split(',').Any(code => code.Trim() == data.sExchange));
        }

        public override int get_RequestTimeSales(ref TimeSalesFilter tsFilter)
        {
            var request = new TimeSalesRequest { Filter = tsFilter };
            List<TimeSalesData> all;
            if (timeSales.TryGetValue(tsFilter.sSymbol, out all)) request.Entries.AddRange(all.Where(d => Passes(request.Filter, d)));
            int handle = ++lastHandle;
            timeSalesRequests[handle] = request;
            RaiseHooksEvent(e => e.OnTimeSalesChanged(handle));
            return handle;
        }

        public override int get_IsTimeSalesReady(int lHandle) { return timeSalesRequests.ContainsKey(lHandle) ? 1 : 0; }

        public override int get_GetNumTimeSalesBars(int lHandle) { return timeSalesRequests.ContainsKey(lHandle) ? timeSalesRequests[lHandle].Entries.Count : 0; }

        public override int get_GetNumTimeSalesRtBars(int lHandle) { return timeSalesRequests.ContainsKey(lHandle) ? timeSalesRequests[lHandle].RealTime : 0; }

        public override TimeSalesData get_GetTimeSalesBar(int lHandle, int lBarIndex) { return ByIndex(timeSalesRequests[lHandle].Entries, lBarIndex); }

        public override void ReleaseTimeSales(int lHandle) { timeSalesRequests.Remove(lHandle); }

        public override void ReleaseAllTimeSales() { timeSalesRequests.Clear(); }

        /// <summary>
        /// Stands for the host's order ticket: writes the order as XML, remembers the window it was
        /// placed from, fires OnPlaceOrder and returns the XML.
        /// </summary>
        public string PlaceOrder(int hWnd, placeOrderFlags flag, params OrderItem[] items)
        {
            string xml = new XElement("Order", new XAttribute("placeOrderFlag", flag), items.Select(i => ToXml("OrderItem", i))).ToString();
            lastOrderWindow = hWnd;
            RaiseHooksEvent(e => e.OnPlaceOrder(xml));
            return xml;
        }

        public override placeOrderFlags get_XMLToPlaceOrderFlag(string sXML)
        {
            var flag = XElement.Parse(sXML).Attribute("placeOrderFlag");
            return flag == null ? placeOrderFlags.pofUNKNOWN : (placeOrderFlags)Enum.Parse(typeof(placeOrderFlags), flag.Value);
        }

        public override int get_XMLGetNumOrderItems(string sXML) { return XElement.Parse(sXML).Elements("OrderItem").Count(); }

        public override OrderItem get_XMLGetOrderItem(string sXML, int nIndex)
        {
            object item = new OrderItem();
            var element = XElement.Parse(sXML).Elements("OrderItem").ElementAt(nIndex);
            foreach (var field in typeof(OrderItem).GetFields())
            {
                var value = element.Attribute(field.Name).Value;
                field.SetValue(item, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value) : Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
            }
            return (OrderItem)item;
        }

        public override int get_GetLastOrderHWND(int lHandle) { return lastOrderWindow; }

        private static XElement ToXml(string name, object record)
        {
            return new XElement(name, record.GetType().GetFields().Select(f => new XAttribute(f.Name, f.GetValue(record) ?? "")));
        }

        public override void OpenNewWindow(string sFileToLoad, int x, int y, int cx, int cy, int bPoppedOut, string sSymbol)
        {
            Open(new Window { Type = windowTypeFlags.wtfUNKNOWN, File = sFileToLoad, X = x, Y = y, Cx = cx, Cy = cy, PoppedOut = bPoppedOut, Symbol = sSymbol });
        }

        public override void CreateNewWindow(windowTypeFlags wtf, int x, int y, int cx, int cy, int bPoppedOut, string sSymbol)
        {
            Open(new Window { Type = wtf, X = x, Y = y, Cx = cx, Cy = cy, PoppedOut = bPoppedOut, Symbol = sSymbol });
        }

        private void Open(Window window)
        {
            int handle = ++lastHandle;
            windows[handle] = window;
            RaiseHooksEvent(e => e.OnWindowOpen(handle, mainWindow, window.Type));
        }

        public override void SetSymbolByHWND(int hWND, string sSymbol)
        {
            var window = windows[hWND];
            window.Symbol = sSymbol;
            RaiseHooksEvent(e => e.OnWindowSymbolChange(hWND, mainWindow, sSymbol, window.Type));
        }

        public override void PostMessage(int hWND, int msg, int wParam, int lParam)
        {
            windows[hWND].Messages.Add(string.Format("message {0} ({1}, {2})", msg, wParam, lParam));
        }

        public override void SetStatusBar(string sText, int crFG, int crBG)
        {
            statusText = sText;
            statusFG = crFG;
            statusBG = crBG;
        }

        public override void SetGroupSymbol(string sSymbol, int nGroup)
        {
            groups[nGroup] = sSymbol;
            RaiseHooksEvent(e => e.OnSymbolGroupChangeEvent(sSymbol, nGroup, 0));
        }

        public override int get_GetSymbolGroupColor(int nIndex) { return groupPalette[nIndex % groupPalette.Length]; }

        /// <summary>The licence check stays in force: the stand-in refuses every user.</summary>
        public override int ValidateUser(string sURL)
        {
            entitlementURL = sURL;
            return 0;
        }

        public override string GetIsEntitledError()
        {
            return entitlementURL == null ? "The user is not entitled." : "The user is not entitled (validated at " + entitlementURL + ").";
        }

        /// <summary>What the host application would now show, as text.</summary>
        public string Show()
        {
            var text = new StringBuilder();
            text.AppendLine("Application: " + application);
            text.AppendLine("Support flags: " + string.Join(", ", Enum.GetValues(typeof(supportFlags)).Cast<supportFlags>().Where(f => (support & f) != 0)));
            text.AppendLine("Linked symbol: " + linkedSymbol);
            text.AppendLine(string.Format("Status bar: {0} (fg #{1:X6}, bg #{2:X6})", statusText, statusFG, statusBG));
            foreach (var w in windows)
            {
                text.AppendLine(string.Format("Window {0}: {1} {2} at ({3}, {4}) {5}x{6}{7}{8}", w.Key, w.Value.Type, w.Value.Symbol,
                    w.Value.X, w.Value.Y, w.Value.Cx, w.Value.Cy, w.Value.PoppedOut != 0 ? " popped out" : "", w.Value.File == null ? "" : " from " + w.Value.File));
                foreach (var message in w.Value.Messages) text.AppendLine("  " + message);
            }
            foreach (var g in groups) text.AppendLine(string.Format("Group {0}: {1} (#{2:X6})", g.Key, g.Value, get_GetSymbolGroupColor(g.Key)));
            ShowBroker(text);
            return text.ToString();
        }

        partial void ShowBroker(StringBuilder text);
    }
}
