/*
 * The stand-in host's broker panel: every IBrokerGUI call is kept in plain state (the grid of
 * categories, columns, rows and cells, the menus, orders, executions, positions and the smart
 * broker's settings), and Show() lists it as the host would show it.
 */
namespace MiteZo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public partial class HooksHost
    {
        private sealed class BrokerColumn
        {
            public string Key, Description;
            public int AlignLeft, Width;
        }

        private sealed class BrokerCategory
        {
            public string Description;
            public readonly List<BrokerColumn> Columns = new List<BrokerColumn>();
            public readonly List<string> Rows = new List<string>();
            public readonly List<string> ContextMenu = new List<string>();
        }

        private sealed class BrokerCell
        {
            public string Text = "";
            public int Italic, Bold, FGColor, BGColor;
        }

        private sealed class BrokerOrder
        {
            public string Symbol, Route;
            public transactionTypeFlags TransactionType;
            public orderTypeFlags OrderType;
            public expiryFlags Expiry;
            public int Size, Remaining;
            public double LimitPrice, StopPrice;
            public object Time;
        }

        private sealed class BrokerPosition
        {
            public string Symbol;
            public int Size;
        }

        private readonly Dictionary<string, BrokerCategory> brokerCategories = new Dictionary<string, BrokerCategory>();
        private readonly Dictionary<Tuple<string, string, string>, BrokerCell> brokerCells = new Dictionary<Tuple<string, string, string>, BrokerCell>();
        private readonly List<string> brokerMainMenu = new List<string>(), brokerTradeMenu = new List<string>();
        private readonly Dictionary<string, BrokerOrder> brokerOrders = new Dictionary<string, BrokerOrder>();
        private readonly Dictionary<string, string> brokerExecutions = new Dictionary<string, string>();
        private readonly Dictionary<string, BrokerPosition> brokerPositions = new Dictionary<string, BrokerPosition>();
        private readonly List<string> volumeButtons = new List<string>();
        private string brokerName, smartBrokerBackground, manualHeader, buttonsHeader, gridHeader;
        private int xButtons, yButtons, xButtonSize, yButtonSize;
        private smartBrokerLayoutTypeFlags smartBrokerLayout;

        public override void SetBrokerName(string sBrokerName) { brokerName = sBrokerName; }

        public override void AddBrokerCategory(string sNewCategoryKey, string sDescription)
        {
            brokerCategories[sNewCategoryKey] = new BrokerCategory { Description = sDescription };
        }

        public override void AddBrokerCategoryColumn(string sCategoryKey, int bAlignLeft, int nWidth, string sNewColumnKey, string sDescription)
        {
            brokerCategories[sCategoryKey].Columns.Add(new BrokerColumn { Key = sNewColumnKey, Description = sDescription, AlignLeft = bAlignLeft, Width = nWidth });
        }

        /// <summary>Empties the panel: its grid, menus, orders, executions and positions.</summary>
        public override void ResetBroker()
        {
            brokerCategories.Clear();
            brokerCells.Clear();
            brokerMainMenu.Clear();
            brokerTradeMenu.Clear();
            brokerOrders.Clear();
            brokerExecutions.Clear();
            brokerPositions.Clear();
        }

        public override void AddBrokerCategoryRow(string sCategoryKey, string sNewRowKey, int bAddToTop)
        {
            brokerCategories[sCategoryKey].Rows.Insert(bAddToTop != 0 ? 0 : brokerCategories[sCategoryKey].Rows.Count, sNewRowKey);
        }

        public override void DeleteBrokerCategoryRow(string sCategoryKey, string sRowKey)
        {
            brokerCategories[sCategoryKey].Rows.Remove(sRowKey);
            foreach (var key in brokerCells.Keys.Where(k => k.Item1 == sCategoryKey && k.Item3 == sRowKey).ToList()) brokerCells.Remove(key);
        }

        /// <summary>A cell never set reads as empty text and 0; setting one keeps it.</summary>
        private BrokerCell Cell(string category, string column, string row, bool keep = false)
        {
            var key = Tuple.Create(category, column, row);
            BrokerCell cell;
            if (!brokerCells.TryGetValue(key, out cell))
            {
                cell = new BrokerCell();
                if (keep) brokerCells[key] = cell;
            }
            return cell;
        }

        public override string GetBrokerCellData(string sCategoryKey, string sColumnKey, string sRowKey) { return Cell(sCategoryKey, sColumnKey, sRowKey).Text; }

        public override void SetBrokerCellData(string sCategoryKey, string sColumnKey, string sRowKey, string sCellData) { Cell(sCategoryKey, sColumnKey, sRowKey, true).Text = sCellData; }

        public override int GetBrokerCellItalic(string sCategoryKey, string sColumnKey, string sRowKey) { return Cell(sCategoryKey, sColumnKey, sRowKey).Italic; }

        public override void SetBrokerCellItalic(string sCategoryKey, string sColumnKey, string sRowKey, int bItalic) { Cell(sCategoryKey, sColumnKey, sRowKey, true).Italic = bItalic; }

        public override int GetBrokerCellBold(string sCategoryKey, string sColumnKey, string sRowKey) { return Cell(sCategoryKey, sColumnKey, sRowKey).Bold; }

        public override void SetBrokerCellBold(string sCategoryKey, string sColumnKey, string sRowKey, int bBold) { Cell(sCategoryKey, sColumnKey, sRowKey, true).Bold = bBold; }

        public override int GetBrokerCellFGColor(string sCategoryKey, string sColumnKey, string sRowKey) { return Cell(sCategoryKey, sColumnKey, sRowKey).FGColor; }

        public override void SetBrokerCellFGColor(string sCategoryKey, string sColumnKey, string sRowKey, int argbFGColor) { Cell(sCategoryKey, sColumnKey, sRowKey, true).FGColor = argbFGColor; }

        public override int GetBrokerCellBGColor(string sCategoryKey, string sColumnKey, string sRowKey) { return Cell(sCategoryKey, sColumnKey, sRowKey).BGColor; }

        public override void SetBrokerCellBGColor(string sCategoryKey, string sColumnKey, string sRowKey, int argbBGColor) { Cell(sCategoryKey, sColumnKey, sRowKey, true).BGColor = argbBGColor; }

        public override void AddBrokerMainMenuCommand(string sMenuCommandKey, string sDescription)
        {
            brokerMainMenu.Add(sMenuCommandKey + ": " + sDescription);
        }

        public override void AddBrokerTradeMenuCommand(string sTradeCommandKey, string sDescription, transactionTypeFlags TransactionType)
        {
            brokerTradeMenu.Add(sTradeCommandKey + ": " + sDescription + " (" + TransactionType + ")");
        }

        public override void AddBrokerContextMenuCommand(string sCategoryKey, string sContextCommandKey, string sDescription)
        {
            brokerCategories[sCategoryKey].ContextMenu.Add(sContextCommandKey + ": " + sDescription);
        }

        public override void AddBrokerOrder(string sOrderKey, string sSymbol, transactionTypeFlags TransactionType, orderTypeFlags OrderType, expiryFlags Expiry, int nSize, string sRoute, double dLimitPrice, double dStopPrice, object orderTime)
        {
            brokerOrders[sOrderKey] = new BrokerOrder { Symbol = sSymbol, TransactionType = TransactionType, OrderType = OrderType, Expiry = Expiry, Size = nSize,
                Remaining = nSize, Route = sRoute, LimitPrice = dLimitPrice, StopPrice = dStopPrice, Time = orderTime };
        }

        /// <summary>Changes only the remaining size, the prices and the time.</summary>
        public override void UpdateBrokerOrder(string sOrderKey, int nSizeRemaining, double dLimitPrice, double dStopPrice, object orderTime)
        {
            var order = brokerOrders[sOrderKey];
            order.Remaining = nSizeRemaining;
            order.LimitPrice = dLimitPrice;
            order.StopPrice = dStopPrice;
            order.Time = orderTime;
        }

        public override void DeleteBrokerOrder(string sOrderKey) { brokerOrders.Remove(sOrderKey); }

        public override void AddBrokerExecution(string sExecutionKey, string sSymbol, int nSize, string sRoute, double dFillPrice, object executionTime, transactionTypeFlags TransactionType)
        {
            brokerExecutions[sExecutionKey] = string.Format("{0} {1} {2} via {3} filled at {4} ({5:yyyy-MM-dd HH:mm:ss})", TransactionType, nSize, sSymbol, sRoute, dFillPrice, executionTime);
        }

        public override void DeleteBrokerExecution(string sExecutionKey) { brokerExecutions.Remove(sExecutionKey); }

        public override void AddBrokerPosition(string sPositionKey, string sSymbol, int nSize)
        {
            brokerPositions[sPositionKey] = new BrokerPosition { Symbol = sSymbol, Size = nSize };
        }

        public override void UpdateBrokerPosition(string sPositionKey, int nSize) { brokerPositions[sPositionKey].Size = nSize; }

        public override void DeleteBrokerPosition(string sPositionKey) { brokerPositions.Remove(sPositionKey); }

        public override void SetSmartBrokerBackground(string sBackgroundPNGFullPath) { smartBrokerBackground = sBackgroundPNGFullPath; }

        public override void SetSmartBrokerVolumeButtonsDimensions(int xButtons, int yButtons, int xButtonSize, int yButtonSize)
        {
            this.xButtons = xButtons;
            this.yButtons = yButtons;
            this.xButtonSize = xButtonSize;
            this.yButtonSize = yButtonSize;
        }

        public override void AddSmartBrokerVolumeButton(int nValue, string sDescription) { volumeButtons.Add(sDescription + " = " + nValue); }

        public override void SetSmartBrokerHeaders(string sManualHeader, string sButtonsHeader, string sGridHeader)
        {
            manualHeader = sManualHeader;
            buttonsHeader = sButtonsHeader;
            gridHeader = sGridHeader;
        }

        public override void SetSmartBrokerLayoutType(smartBrokerLayoutTypeFlags smartBrokerLayoutType) { smartBrokerLayout = smartBrokerLayoutType; }

        partial void ShowBroker(StringBuilder text)
        {
            text.AppendLine("Broker: " + brokerName);
            foreach (var category in brokerCategories)
            {
                var columns = category.Value.Columns;
                text.AppendLine(string.Format("  Category {0} ({1}): {2}", category.Key, category.Value.Description,
                    string.Join(", ", columns.Select(c => string.Format("{0} \"{1}\" {2} {3}", c.Key, c.Description, c.AlignLeft != 0 ? "left" : "right", c.Width)))));
                foreach (var row in category.Value.Rows)
                    text.AppendLine(string.Format("    {0}: {1}", row, string.Join(" | ", columns.Select(c => GetBrokerCellData(category.Key, c.Key, row)))));
                foreach (var command in category.Value.ContextMenu) text.AppendLine("    Context menu " + command);
            }
            foreach (var command in brokerMainMenu) text.AppendLine("  Main menu " + command);
            foreach (var command in brokerTradeMenu) text.AppendLine("  Trade menu " + command);
            foreach (var o in brokerOrders)
                text.AppendLine(string.Format("  Order {0}: {1} {2} {3} {4} {5} via {6}, {7} remaining, limit {8} stop {9} ({10:yyyy-MM-dd HH:mm:ss})", o.Key, o.Value.TransactionType,
                    o.Value.OrderType, o.Value.Expiry, o.Value.Size, o.Value.Symbol, o.Value.Route, o.Value.Remaining, o.Value.LimitPrice, o.Value.StopPrice, o.Value.Time));
            foreach (var execution in brokerExecutions) text.AppendLine(string.Format("  Execution {0}: {1}", execution.Key, execution.Value));
            foreach (var position in brokerPositions) text.AppendLine(string.Format("  Position {0}: {1} {2}", position.Key, position.Value.Size, position.Value.Symbol));
            text.AppendLine(string.Format("  Smart broker: layout {0}, background {1}, headers \"{2}\" \"{3}\" \"{4}\", buttons {5}x{6} of {7}x{8}: {9}", smartBrokerLayout,
                smartBrokerBackground, manualHeader, buttonsHeader, gridHeader, xButtons, yButtons, xButtonSize, yButtonSize, string.Join(", ", volumeButtons)));
        }
    }
}
