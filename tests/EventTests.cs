/*
 * Tests for HooksHost that attach handlers through the Hooks and _IBrokerGUIEvents_Event views of
 * the host, raise events with RaiseHooksEvent and RaiseBrokerGUIEvent, and compare the strings the
 * handlers append to a shared list with the expected sequence. The tests check that each event's
 * arguments reach its own handler, that a ref array set by a handler goes back to the caller, that
 * repeated adds and removals behave as counted attachments, and that disposing the providers
 * detaches everything. Each test builds its own host and list, so no handler carries over from one
 * test to the next.
 */
using System;
using System.Collections.Generic;
using MiteZo;
using Xunit;

public class EventTests
{
    /// <summary>
    /// xUnit creates a new EventTests instance for each test, so every test gets a fresh host with
    /// no handlers attached and an empty calls list.
    /// </summary>
    private readonly HooksHost host = new HooksHost();
    private readonly List<string> calls = new List<string>();

    private void Fire(Action<_IHooksEvents> fire) { host.RaiseHooksEvent(fire); }

    [Fact]
    public void EachHooksEventReachesItsOwnHandlerWithItsArguments()
    {
        Hooks hooks = host;
        hooks.OnSymbolChanged += s => calls.Add("SymbolChanged " + s);
        hooks.OnQuoteChanged += s => calls.Add("QuoteChanged " + s);
        hooks.OnBarsChanged += h => calls.Add("BarsChanged " + h);
        hooks.OnBarsReceived += h => calls.Add("BarsReceived " + h);
        hooks.OnPlaceOrder += x => calls.Add("PlaceOrder " + x);
        hooks.OnCancelAllOrders += () => calls.Add("CancelAllOrders");
        hooks.OnCancelOrderByOrderID += id => calls.Add("CancelOrderByOrderID " + id);
        hooks.OnCancelOrder += s => calls.Add("CancelOrder " + s);
        hooks.OnClosePosition += s => calls.Add("ClosePosition " + s);
        hooks.OnCloseAllPositions += () => calls.Add("CloseAllPositions");
        hooks.OnCancelAndReplace += (id, q, l, s) => calls.Add($"CancelAndReplace {id} {q} {l} {s}");
        hooks.OnTimeSalesChanged += h => calls.Add("TimeSalesChanged " + h);
        hooks.OnWindowOpen += (w, p, t) => calls.Add($"WindowOpen {w} {p} {t}");
        hooks.OnWindowClosing += (w, p, t) => calls.Add($"WindowClosing {w} {p} {t}");
        hooks.OnWindowPosChanging += (w, p, t) => calls.Add($"WindowPosChanging {w} {p} {t}");
        hooks.OnSavingLayoutOrPage += l => calls.Add("SavingLayoutOrPage " + l);
        hooks.OnLoadingLayoutOrPage += l => calls.Add("LoadingLayoutOrPage " + l);
        hooks.OnAppClosing += () => calls.Add("AppClosing");
        hooks.OnSymbolGroupChangeEvent += (s, g, c) => calls.Add($"SymbolGroupChangeEvent {s} {g} {c}");
        hooks.OnIntervalGroupChangeEvent += (s, g, c) => calls.Add($"IntervalGroupChangeEvent {s} {g} {c}");
        hooks.OnWindowSymbolChange += (w, p, s, t) => calls.Add($"WindowSymbolChange {w} {p} {s} {t}");
        hooks.OnTimeSalesAbsoluteBaseChanged += (h, d) => calls.Add($"TimeSalesAbsoluteBaseChanged {h} {d}");
        hooks.OnEntitledValid += () => calls.Add("EntitledValid");

        // The expected array at the end lists entries in the order of these Fire lines, so the
        // test relies on each raise running its handler before the next raise starts.
        Fire(e => e.OnSymbolChanged("IBM"));
        Fire(e => e.OnQuoteChanged("MSFT"));
        Fire(e => e.OnBarsChanged(1));
        Fire(e => e.OnBarsReceived(2));
        Fire(e => e.OnPlaceOrder("<Order/>"));
        Fire(e => e.OnCancelAllOrders());
        Fire(e => e.OnCancelOrderByOrderID("O7"));
        Fire(e => e.OnCancelOrder("AAPL"));
        Fire(e => e.OnClosePosition("GE"));
        Fire(e => e.OnCloseAllPositions());
        Fire(e => e.OnCancelAndReplace("O8", 100, 1.5, 2.5));
        Fire(e => e.OnTimeSalesChanged(3));
        Fire(e => e.OnWindowOpen(10, 11, windowTypeFlags.wtfBASICCHART));
        Fire(e => e.OnWindowClosing(12, 13, windowTypeFlags.wtfDETAIL));
        Fire(e => e.OnWindowPosChanging(14, 15, windowTypeFlags.wtfCHAT));
        Fire(e => e.OnSavingLayoutOrPage("save"));
        Fire(e => e.OnLoadingLayoutOrPage("load"));
        Fire(e => e.OnAppClosing());
        Fire(e => e.OnSymbolGroupChangeEvent("F", 4, 255));
        Fire(e => e.OnIntervalGroupChangeEvent("G", 5, 256));
        Fire(e => e.OnWindowSymbolChange(16, 17, "T", windowTypeFlags.wtfTICKER));
        Fire(e => e.OnTimeSalesAbsoluteBaseChanged(6, -2));
        Fire(e => e.OnEntitledValid());

        Assert.Equal(new[] {
            "SymbolChanged IBM", "QuoteChanged MSFT", "BarsChanged 1", "BarsReceived 2", "PlaceOrder <Order/>",
            "CancelAllOrders", "CancelOrderByOrderID O7", "CancelOrder AAPL", "ClosePosition GE", "CloseAllPositions",
            "CancelAndReplace O8 100 1.5 2.5", "TimeSalesChanged 3", "WindowOpen 10 11 wtfBASICCHART",
            "WindowClosing 12 13 wtfDETAIL", "WindowPosChanging 14 15 wtfCHAT", "SavingLayoutOrPage save",
            "LoadingLayoutOrPage load", "AppClosing", "SymbolGroupChangeEvent F 4 255", "IntervalGroupChangeEvent G 5 256",
            "WindowSymbolChange 16 17 T wtfTICKER", "TimeSalesAbsoluteBaseChanged 6 -2", "EntitledValid" }, calls);
    }

    [Fact]
    public void EachBrokerEventReachesItsOwnHandlerAndAContextMenuHandlerHandsBackItsArray()
    {
        _IBrokerGUIEvents_Event broker = host;
        broker.OnBrokerMainMenuCommand += k => calls.Add("MainMenu " + k);
        broker.OnBrokerRowDblClick += (c, r) => calls.Add($"RowDblClick {c} {r}");
        // The handler takes the row array by ref, records its length and then replaces it, so the
        // test can check that the new array reaches the raiser's variable.
        broker.OnBrokerContextMenuCommand += (string k, ref Array rows) =>
        {
            // For the raise below, rows is the two-element keys array, so this records
            // "ContextMenu c1 2".
            calls.Add($"ContextMenu {k} {rows.Length}");
            rows = new[] { "r9" };
        };

        // keys is typed Array so it can be passed by ref to OnBrokerContextMenuCommand. Afterwards
        // it is expected to hold the array the handler assigned, not this one.
        Array keys = new[] { "r1", "r2" };
        host.RaiseBrokerGUIEvent(e => e.OnBrokerMainMenuCommand("m1"));
        host.RaiseBrokerGUIEvent(e => e.OnBrokerRowDblClick("cat", "r1"));
        host.RaiseBrokerGUIEvent(e => e.OnBrokerContextMenuCommand("c1", ref keys));

        Assert.Equal(new[] { "MainMenu m1", "RowDblClick cat r1", "ContextMenu c1 2" }, calls);
        Assert.Equal(new[] { "r9" }, keys);
    }

    /// <summary>
    /// Supplies one case per event interface, so the theory runs the same add and remove sequence
    /// once against a hooks event and once against a broker event.
    /// </summary>
    public static IEnumerable<object[]> Interfaces() { yield return new object[] { "hooks" }; yield return new object[] { "broker" }; }

    [Theory, MemberData(nameof(Interfaces))]
    public void EachAddedHandlerIsCalledAndEachRemovalDetachesOne(string which)
    {
        Action<string> first = s => calls.Add("first " + s), second = s => calls.Add("second " + s);
        Action<Action<string>> add, remove;
        Action<string> fire;
        if (which == "hooks")
        {
            Hooks hooks = host;
            // Each add and remove wraps h in a new handler delegate. Two delegates built from the
            // same h share a target and a method and so compare equal, which is what lets a later
            // remove match an earlier add.
            add = h => hooks.OnLoadingLayoutOrPage += new _IHooksEvents_OnLoadingLayoutOrPageEventHandler(h);
            remove = h => hooks.OnLoadingLayoutOrPage -= new _IHooksEvents_OnLoadingLayoutOrPageEventHandler(h);
            fire = s => Fire(e => e.OnLoadingLayoutOrPage(s));
        }
        else
        {
            _IBrokerGUIEvents_Event broker = host;
            add = h => broker.OnBrokerMainMenuCommand += new _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler(h);
            remove = h => broker.OnBrokerMainMenuCommand -= new _IBrokerGUIEvents_OnBrokerMainMenuCommandEventHandler(h);
            fire = s => host.RaiseBrokerGUIEvent(e => e.OnBrokerMainMenuCommand(s));
        }

        // Trace: removing first before any add has no effect. After adding first and second, "a"
        // reaches both. After first is removed, "b" reaches only second. Adding second again
        // attaches it twice, so "c" is recorded twice. Each later removal detaches one copy: "d"
        // is recorded once and "e" not at all. The final removal with nothing attached has no
        // effect, and first added again records "f".
        remove(first);
        add(first); add(second); fire("a");
        remove(first); fire("b");
        add(second); fire("c");
        remove(second); fire("d");
        remove(second); fire("e");
        remove(second);
        add(first); fire("f");

        Assert.Equal(new[] { "first a", "second a", "second b", "second c", "second c", "second d", "first f" }, calls);
    }

    [Fact]
    public void DisposingTheProvidersDetachesEveryHandler()
    {
        Hooks hooks = host;
        hooks.OnQuoteChanged += s => calls.Add("quote " + s);
        hooks.OnAppClosing += () => calls.Add("closing");
        ((_IBrokerGUIEvents_Event)host).OnBrokerMainMenuCommand += k => calls.Add("menu " + k);

        // The handlers on both interfaces were attached before this call, and the empty list
        // asserted below shows that disposing the providers leaves none of them reachable by a
        // later raise.
        host.DisposeEventProviders();
        Fire(e => e.OnQuoteChanged("IBM"));
        Fire(e => e.OnAppClosing());
        host.RaiseBrokerGUIEvent(e => e.OnBrokerMainMenuCommand("m"));

        Assert.Empty(calls);
    }
}
