// Stand-in for the maker's ZENRARENPrintLib (goods slip layout and print preview): lays the slip out as a plain WPF grid
// and keeps what it is asked to print; no printer is driven, and a printer counts as attached only once made known.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace ZENRARENPrintLib
{
    public static class PrintPageBuilding
    {
        /// <summary>Lays out a goods slip: the room, an optional marker and remark, then one row per item with count and money.</summary>
        public static Grid GridFlowDocument80(object bargainData, List<ZenrarenDatabaseEntityFunction.bill_prestore_item> items, bool isReprint, bool isRefund, string remark)
        {
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ZenrarenDatabaseEntityFunction.base_room_Info room = bargainData as ZenrarenDatabaseEntityFunction.base_room_Info;
            if (room != null)
            {
                AddRow(grid, room.v_name, null, null);
            }
            if (isReprint)
            {
                AddRow(grid, "（补打）", null, null);
            }
            if (isRefund)
            {
                AddRow(grid, "（退单）", null, null);
            }
            if (!string.IsNullOrEmpty(remark))
            {
                AddRow(grid, remark, null, null);
            }
            if (items != null)
            {
                foreach (ZenrarenDatabaseEntityFunction.bill_prestore_item item in items)
                {
                    AddRow(grid, item.v_item_name, "x" + item.f_amount.GetValueOrDefault().ToString("0.##"), item.f_total_money.GetValueOrDefault().ToString("0.00"));
                }
            }
            return grid;
        }

        private static void AddRow(Grid grid, string text, string count, string money)
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            string[] cells = { text, count, money };
            for (int column = 0; column < cells.Length; column++)
            {
                if (cells[column] == null)
                {
                    continue;
                }
                TextBlock block = new TextBlock { Text = cells[column], TextWrapping = TextWrapping.Wrap };
                Grid.SetRow(block, row);
                Grid.SetColumn(block, column);
                if (column == 0 && count == null && money == null)
                {
                    Grid.SetColumnSpan(block, 3);
                }
                grid.Children.Add(block);
            }
        }
    }

    public class PrintPreviewPage
    {
        private readonly Printer printer;
        private readonly Grid content;
        private readonly string printerName;
        private readonly int copies;
        private string taskNo;

        public PrintPreviewPage(Printer printer, Grid content, string printerName, int copies)
        {
            this.printer = printer;
            this.content = content;
            this.printerName = printerName;
            this.copies = copies;
        }

        /// <summary>Sends the slip to the printer, which keeps it.</summary>
        public void DoPrint()
        {
            printer.Keep(new PrintedDocument(printerName, copies, taskNo, content));
        }

        /// <summary>Checks the printer before printing: true only when a printer of that name was made known.</summary>
        public bool ReCheckPrint99(string printerName, string taskNo)
        {
            this.taskNo = taskNo;
            return Printer.IsAttached(printerName);
        }
    }

    public class Printer
    {
        private static readonly List<string> attached = new List<string>();
        private static readonly List<PrintedDocument> printed = new List<PrintedDocument>();

        public Printer() { }

        /// <summary>Makes a printer known, so that it counts as attached.</summary>
        public static void Attach(string printerName)
        {
            lock (attached)
            {
                if (!attached.Contains(printerName))
                {
                    attached.Add(printerName);
                }
            }
        }

        public static bool IsAttached(string printerName)
        {
            lock (attached)
            {
                return attached.Contains(printerName);
            }
        }

        /// <summary>Every document printed so far, oldest first.</summary>
        public static List<PrintedDocument> Printed
        {
            get
            {
                lock (printed)
                {
                    return new List<PrintedDocument>(printed);
                }
            }
        }

        internal void Keep(PrintedDocument document)
        {
            lock (printed)
            {
                printed.Add(document);
            }
        }
    }

    public class PrintedDocument
    {
        public PrintedDocument(string printerName, int copies, string taskNo, Grid content)
        {
            PrinterName = printerName;
            Copies = copies;
            TaskNo = taskNo;
            Content = content;
        }

        public string PrinterName { get; private set; }
        public int Copies { get; private set; }
        public string TaskNo { get; private set; }
        public Grid Content { get; private set; }
    }
}
