/*
 * A short client of the library: it connects to the host, listens to a few of its events, reads
 * quotes, history and time and sales, places an order and reads its XML back, opens a window and
 * asks for entitlement. On Linux the host is the stand-in in stubs/, which also feeds the data.
 */
namespace MiteZo.Example
{
    using System;

    public static class Program
    {
        public static void Main()
        {
            // host is kept under its own type because SetQuote, AddBar, AddTimeSales, PlaceOrder,
            // RaiseBrokerGUIEvent and Show exist only on HooksHost; every other call goes through
            // the Hooks view.
            HooksHost host = new HooksHost();
            Hooks hooks = host; // on Windows: Hooks hooks = new Hooks();

            hooks.SetApplication("Example client");
            // The flags combine with |, and Show later lists each supportFlags value whose bits
            // are set in this mask.
            hooks.SetSupportFlags(supportFlags.sfCANCEL | supportFlags.sfCLOSEPOSITION);
            hooks.OnQuoteChanged += symbol => Console.WriteLine("Event: quote changed for " + symbol);
            hooks.OnBarsReceived += handle => Console.WriteLine("Event: bars received for handle " + handle);
            hooks.OnTimeSalesChanged += handle => Console.WriteLine("Event: time and sales changed for handle " + handle);
            hooks.OnPlaceOrder += order => Console.WriteLine("Event: order placed, " + order.Length + " characters of XML");
            // chart is assigned only inside the OnWindowOpen handler below, so it holds a window
            // handle only after CreateNewWindow has raised that event; PlaceOrder and PostMessage
            // further down rely on that order.
            int chart = 0;
            hooks.OnWindowOpen += (window, main, type) => Console.WriteLine("Event: window " + (chart = window) + " opened, " + type);

            // Streaming must be requested before the quotes are fed: HooksHost.SetQuote raises
            // OnQuoteChanged only for symbols in its streamed set, so each of the two quotes below
            // prints one event line.
            hooks.RequestSymbol("MSFT", 1);
            host.SetQuote("MSFT", new BasicQuote { dBid = 410.10, dAsk = 410.20, dLast = 410.15, lBidSize = 300, lAskSize = 200, lLastSize = 100 });
            host.SetQuote("MSFT", new BasicQuote { dBid = 410.30, dAsk = 410.40, dLast = 410.35, lBidSize = 100, lAskSize = 500, lLastSize = 50 });
            // The second quote replaced the first, so this reads bid 410.30, ask 410.40, last
            // 410.35.
            BasicQuote quote = hooks.get_GetBasicQuote("MSFT");
            Console.WriteLine("MSFT bid {0} ask {1} last {2}", quote.dBid, quote.dAsk, quote.dLast);
            Console.WriteLine(hooks.get_GetBasicQuoteXML("MSFT"));
            // Later SetQuote calls for MSFT stop raising OnQuoteChanged, but the stored quote
            // stays readable.
            hooks.ReleaseSymbol("MSFT");

            var day = new DateTime(2026, 12, 21);
            // Bars are fed oldest first: i from 0 to 3 gives closes 402 to 405 and volumes 1000 to
            // 4000, one per day.
            for (int i = 0; i < 4; i++)
                host.AddBar("MSFT", new BarData { dtTime = day.AddDays(i), dOpen = 400 + i, dHigh = 405 + i, dLow = 398 + i, dClose = 402 + i, dVolume = 1000 * (i + 1) });
            // Asking for 3 of the 4 bars keeps the newest three, because Skip(4 - 3) drops the
            // first, so the next line prints ready 1 and 3 bars.
            int history = hooks.get_RequestHistory("MSFT", "1D", barType.btDAYS, 3, 0, 0);
            Console.WriteLine("History ready: {0}, bars: {1}", hooks.get_IsHistoryReady(history), hooks.get_GetNumBars(history));
            for (int i = 0; i < hooks.get_GetNumBars(history); i++)
            {
                // Without SetAbsoluteIndexing(1), index 0 is the newest bar: i = 0, 1, 2 reads
                // closes 405, 404, 403 with volumes 4000, 3000, 2000.
                BarData bar = hooks.get_GetBar(history, i);
                Console.WriteLine("  bar {0}: {1:yyyy-MM-dd} close {2} volume {3}", i, bar.dtTime, bar.dClose, bar.dVolume);
            }
            hooks.ReleaseHistory(history);

            host.AddTimeSales("MSFT", new TimeSalesData { DataType = timeSalesDataFlags.tsdTRADE, dtTime = day, dPrice = 410.15, lSize = 100, sExchange = "Q" });
            host.AddTimeSales("MSFT", new TimeSalesData { DataType = timeSalesDataFlags.tsdBID, dtTime = day, dPrice = 410.10, lSize = 300, sExchange = "Q" });
            host.AddTimeSales("MSFT", new TimeSalesData { DataType = timeSalesDataFlags.tsdTRADE, dtTime = day, dPrice = 410.20, lSize = 20, sExchange = "N" });
            // Only bTrades and the volume filter are on: the trade of 100 passes, the bid fails
            // because bQuotes is 0, and the trade of 20 falls below lVolume 50, so the request
            // opens with one entry.
            var filter = new TimeSalesFilter { sSymbol = "MSFT", lNumDays = 1, bTrades = 1, bFilterVolume = 1, lVolume = 50 };
            int timeSales = hooks.get_RequestTimeSales(ref filter);
            // This trade of 500 is fed after the request and passes its filter, so it joins the
            // open request and counts as real time: the next line prints 2 and 1.
            host.AddTimeSales("MSFT", new TimeSalesData { DataType = timeSalesDataFlags.tsdTRADE, dtTime = day, dPrice = 410.25, lSize = 500, sExchange = "Q" });
            Console.WriteLine("Trades of 50 or more: {0}, real time: {1}", hooks.get_GetNumTimeSalesBars(timeSales), hooks.get_GetNumTimeSalesRtBars(timeSales));
            for (int i = 0; i < hooks.get_GetNumTimeSalesBars(timeSales); i++)
            {
                // Newest first again: index 0 is 410.25 x 500 and index 1 is 410.15 x 100, both on
                // Q.
                TimeSalesData data = hooks.get_GetTimeSalesBar(timeSales, i);
                Console.WriteLine("  {0} {1} x {2} on {3}", data.DataType, data.dPrice, data.lSize, data.sExchange);
            }
            hooks.ReleaseTimeSales(timeSales);

            // HooksHost draws history, time-sales and window handles from one counter that starts
            // at the main window's 1, so after handles 2 and 3 this window gets 4, which the
            // OnWindowOpen handler stores in chart.
            hooks.CreateNewWindow(windowTypeFlags.wtfADVANCEDCHART, 10, 20, 640, 480, 0, "MSFT");
            // PlaceOrder writes each public field of the item as an attribute of an OrderItem
            // element under Order, records chart as the last order window and raises OnPlaceOrder
            // before it returns the XML.
            string xml = host.PlaceOrder(chart, placeOrderFlags.pofNORMAL,
                new OrderItem { TransactionType = transactionTypeFlags.ttfBUY, OrderType = orderTypeFlags.otfLIMIT, Expiry = expiryFlags.efDAY, dQuantity = 100, dLimitPrice = 410.00, sSymbol = "MSFT", sRoute = "SMART" });
            Console.WriteLine(xml);
            // The read-back parses every OrderItem field from its attribute, so fields left at
            // their defaults, such as dStopPrice, come back as those defaults.
            OrderItem item = hooks.get_XMLGetOrderItem(xml, 0);
            // With HooksHost, get_GetLastOrderHWND returns the window given to PlaceOrder, 4 here,
            // whatever its argument.
            Console.WriteLine("Order read back: {0}, {1} item(s), from window {2}: {3} {4} {5} at {6}", hooks.get_XMLToPlaceOrderFlag(xml),
                hooks.get_XMLGetNumOrderItems(xml), hooks.get_GetLastOrderHWND(0), item.TransactionType, item.dQuantity, item.sSymbol, item.dLimitPrice);

            hooks.PostMessage(chart, 0x0010, 0, 0);
            hooks.SetStatusBar("Connected", 0x000000, 0xFFFFFF);
            hooks.DoSymbolLink("MSFT");
            hooks.SetGroupSymbol("MSFT", 1);
            // Arguments are evaluated left to right, so ValidateUser, which returns 0 under
            // HooksHost, records the URL before GetIsEntitledError builds a message that includes
            // it.
            Console.WriteLine("Entitled: {0} ({1})", hooks.ValidateUser("https://entitlement.invalid/check"), hooks.GetIsEntitledError());

            var broker = (IBrokerGUI)hooks;
            ((_IBrokerGUIEvents_Event)hooks).OnBrokerMainMenuCommand += key => Console.WriteLine("Event: broker menu command " + key);
            broker.SetBrokerName("Example broker");
            broker.AddBrokerCategory("acct", "Accounts");
            // bAlignLeft 1 gives a left-aligned name column 120 wide, and 0 gives a right-aligned
            // cash column 80 wide.
            broker.AddBrokerCategoryColumn("acct", 1, 120, "name", "Account");
            broker.AddBrokerCategoryColumn("acct", 0, 80, "cash", "Cash");
            broker.AddBrokerCategoryRow("acct", "a1", 0);
            // bAddToTop 1 inserts a2 ahead of a1, so the rows are listed as a2 and then a1.
            broker.AddBrokerCategoryRow("acct", "a2", 1);
            broker.SetBrokerCellData("acct", "name", "a1", "Margin");
            broker.SetBrokerCellData("acct", "cash", "a1", "25000.00");
            broker.SetBrokerCellData("acct", "name", "a2", "Cash");
            broker.SetBrokerCellBold("acct", "name", "a2", 1);
            // The a2 cash cell was never set, so it reads as empty text, and reading it does not
            // create it.
            Console.WriteLine("Cell a1 cash: {0}, a2 name bold: {1}, a2 cash: \"{2}\"", broker.GetBrokerCellData("acct", "cash", "a1"),
                broker.GetBrokerCellBold("acct", "name", "a2"), broker.GetBrokerCellData("acct", "cash", "a2"));
            broker.AddBrokerMainMenuCommand("refresh", "Refresh accounts");
            broker.AddBrokerOrder("o1", "MSFT", transactionTypeFlags.ttfBUY, orderTypeFlags.otfLIMIT, expiryFlags.efDAY, 100, "SMART", 410.00, 0, day);
            // After the update, 60 of the order's 100 remain; the size, symbol and route stay as
            // added.
            broker.UpdateBrokerOrder("o1", 60, 410.05, 0, day.AddMinutes(5));
            broker.AddBrokerExecution("e1", "MSFT", 40, "SMART", 410.05, day.AddMinutes(5), transactionTypeFlags.ttfBUY);
            broker.AddBrokerPosition("p1", "MSFT", 40);
            // HooksHost fires OnBrokerMainMenuCommand with the refresh key, which reaches the
            // handler attached to the broker events above.
            host.RaiseBrokerGUIEvent(e => e.OnBrokerMainMenuCommand("refresh"));

            Console.WriteLine();
            Console.Write(host.Show());
        }
    }
}
