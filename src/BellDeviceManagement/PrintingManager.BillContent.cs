/*
 * Turns receipt text and bill items into a tall, fixed-width WPF document and sends it to a named
 * printer. PrintBillContent chooses one or two copies and hands off to Print. Print sizes a
 * FixedDocument, a DocumentViewer and a PrintDialog for 58 mm or 80 mm paper, fills the document
 * through CreateBillContent, then queues one background dispatcher call to PrintPaginator per
 * copy. CreateContentNoPic lays plain text out as pages of 45 label rows, each row 20 units high.
 * The other helpers filter and total bill items, append a summary row, shorten strings and block a
 * thread for a set time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using ZenrarenDatabaseEntityFunction;
using System.Windows.Xps;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using ZENRARENCommonFunction;
using System.Windows.Media;
using System.Windows;
using TZXMCBussinessLibrary.Models.Model;
namespace NordaLio.BellDeviceManagement
{
    /// <summary>
    /// 打印管理器
    /// </summary>
    public partial class PrintingManager
    {
        /// <summary>
        /// 打印账单
        /// </summary>
        /// <param name="printername"></param>
        /// <param name="strContent"></param>
        /// <param name="isBc"></param>
        /// <returns></returns>
        public static string PrintBillContent(string printername, string  strContent,  List<bill_prestore_item> lpsi  , 
                                                      base_room_Info baseInfo, base_hand_info h , EPrintType PrintType = EPrintType.Report_58 , bool  isLow=false,bool IsBc = false)
        {
            // IsBc set to true prints two copies and otherwise one. isLow is moved to the end of
            // the argument list because Print takes the copy count before it.
            return Print(printername,strContent, lpsi,baseInfo,h,PrintType, IsBc ? 2:1,isLow);

        }

        /// <summary>
        /// An empty return value means only that the document was built and the copies were queued.
        /// Printing happens later on the application dispatcher, so errors raised there never reach
        /// the catch block below.
        /// </summary>
        private static string Print(string printer ,string strContent,   List<bill_prestore_item> lpsi ,
                                             base_room_Info baseInfo, base_hand_info h, EPrintType PrintType, int printCount , bool isLow=false)
        {
            //print content by printer
            try
            {
                FixedDocument fd = default(FixedDocument);

                DocumentViewer dv = default(DocumentViewer);

                PrintDialog pdlg = default(PrintDialog);

                switch (PrintType)
                {
                    //58mmpaper
                    case EPrintType.Report_58:
                        {
                            fd = new FixedDocument();
                            dv = new DocumentViewer();

                            pdlg = new PrintDialog();

                            // 219.2126 is 58 mm at 96 units per inch (58 / 25.4 × 96). The height
                            // of 5000 units leaves room for a long receipt on a single page.
                            fd.DocumentPaginator.PageSize = new System.Windows.Size(219.21259842519686, 5000);

                            dv.Width = 219.21259842519686;
                            dv.Height = 5000;

                            // The print ticket gets the same media size as the paginator, so the
                            // page the printer receives matches the page that was laid out.
                            pdlg.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(219.21259842519686, 5000);

                            // The document is filled before it is attached to the viewer and
                            // before any print call is queued, so every queued copy prints the
                            // finished pages.
                            CreateBillContent(printer, strContent, lpsi, baseInfo, h, ref fd, PrintType, isLow);

                            dv.Document = fd;

                            for (int i = 0; i < printCount; i++)
                            {
                                // Each copy is queued with BeginInvoke at Background priority, so
                                // it runs later on the application's dispatcher thread after
                                // higher-priority work. The dialog is passed as the first
                                // argument, followed by the paginator, the printer name and a
                                // fixed text. If Application.Current is null, the
                                // NullReferenceException is caught below.
                                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                                    new PrintPaginatorHandler(PrintPaginator), pdlg, new object[] {  dv.Document.DocumentPaginator, printer, "二维码文字" });
                            }

                            return "";
                        }
                    default:
                        {
                            fd = new FixedDocument();
                            dv = new DocumentViewer();

                            pdlg = new PrintDialog();

                            // 302.3622 is 80 mm at 96 units per inch (80 / 25.4 × 96) and is used
                            // by every type except Report_58.
                            fd.DocumentPaginator.PageSize = new System.Windows.Size(302.3622047244095, 5000);

                            dv.Width = 302.3622047244095;
                            dv.Height = 5000;

                            pdlg.PrintTicket.PageMediaSize = new System.Printing.PageMediaSize(302.3622047244095, 5000);

                            CreateBillContent(printer, strContent, lpsi, baseInfo, h, ref fd, PrintType, isLow);

                            dv.Document = fd;

                            for (int i = 0; i < printCount; i++)
                            {
                                Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                                    new PrintPaginatorHandler(PrintPaginator), pdlg, new object[] { dv.Document.DocumentPaginator, printer, "二维码文字" });
                            }

                            return "";
                        }
                }
            }
            catch (Exception ex)
            {
                // The whole receipt text is logged with the exception. The returned text starts
                // with "FAILURE", which callers can tell apart from the empty string returned on
                // success.
                LogHelper.Error("print error strContent=" + strContent + ex.ToString());

                return "FAILURE打印报错";
            }
        }


        /// <summary>
        /// 账单预结的子单
        /// </summary>
        /// <param name="lpsi"></param>
        /// <returns></returns>
        private static List<BillsReceiptItemModel> GenReceiptSubItems(
            List<bill_prestore_item> lpsi)
        {
            // Only items whose i_item_classify is 1 become receipt rows, so summary rows with
            // classify 3, such as those added by setsumtotalamount, are dropped. A null list
            // throws ArgumentNullException.
            return lpsi.Where(x => x.i_item_classify == 1)
                .Select(x => new BillsReceiptItemModel(x))
                .ToList();

        }

        /// <summary>
        /// Items with status 1 are left out. The rest form at most two rows, one for gift items and
        /// one for the others. An empty input gives an empty list. Nullable .Value throws if
        /// f_amount is null.
        /// </summary>
        private static List<BillsReceiptItemModel> GeneratorTotalItems(
            List<BillsReceiptItemModel> listSubItems)
            => listSubItems
                .Where(x => x.PrestoreItem.i_status != 1)
                .GroupBy(x => x.IsGift())
                .Select(x => new BillsReceiptItemModel(true, x.Key)
                {
                    TotalMoney = x.Sum(e => e.PrestoreItem.f_amount.Value),
                    TotalMinutes = x.Sum(e => (decimal)e.PrestoreItem.f_final_minutes_point),
                })
                .ToList();

        /// <summary>
        /// 日志记录
        /// </summary>
        /// <param name="log"></param>
        private static void LogUi(string log)
        {
            WriteLog("UI :" + log, -1);
        }

        /// <summary>
        /// 日志记录
        /// </summary>
        private static void WriteLog(string str,int id)
        {
        }


        /// <summary>
        /// Adds a summary row to the caller's list in place rather than returning a new list. The
        /// row carries classify 3, the given minutes, the total money and the last activity.
        /// </summary>
        private static void setsumtotalamount(List<bill_prestore_item> List, int minute, decimal totalamout, string lastactivity)
        {
            bill_prestore_item it = new bill_prestore_item();
            it.s_item_desc = "合计";
            it.f_final_minutes_point = minute;
            it.f_total_money = totalamout;
            it.i_item_classify = 3;
            it.s_activity = lastactivity;
            List.Add(it);
        }

        /// <summary>
        /// Cuts the text at MaxLength and appends addString, so the result can be up to MaxLength
        /// plus addString.Length characters long. For example, "abcdefgh" with 5 gives "abcde...",
        /// and text of 5 or fewer characters comes back unchanged. Null input throws, and a
        /// negative MaxLength makes Substring throw.
        /// </summary>
        private static string SubStringExCount(string input, int MaxLength, string addString = "...")
        {
            if (input.Length > MaxLength)
                return input.Substring(0, MaxLength) + addString;
            else
                return input;
        }

        public static void SleepInThread(double seconds)
        {
            // Blocks the calling thread for the given time by waiting on an event that is never
            // signalled. On the UI thread this freezes the window. A negative value other than the
            // infinite timeout makes WaitOne throw.
            using (System.Threading.ManualResetEvent eventX = new System.Threading.ManualResetEvent(false))
                eventX.WaitOne(TimeSpan.FromSeconds(seconds));
        }

        /// <summary>
        /// Report_80 uses the 80 mm width, with the panel and labels 8 units narrower than the
        /// page. Every other type, Report_58 included, takes the default branch at 58 mm. Pages are
        /// appended to fd, so any pages it already holds are kept.
        /// </summary>
        private static void CreateContentNoPic(string input ,ref FixedDocument fd, EPrintType t , bool isLow =false)
        {
            switch (t)
            {
                default:
                    {
                        // Only '\n' splits the text, so CRLF text leaves a trailing '\r' on each
                        // row. An empty string still gives one row and therefore one page.
                        string[] lines = input.Split('\n');

                        int MaxPageLines = 45;

                        int PageCount = 0;

                        // This is ceiling division by 45. 10 lines give 0 + 1 = 1 page. 45 lines
                        // give 2, and the check below reduces that to 1. 91 lines give 3.
                        PageCount = lines.Length / MaxPageLines+1;

                        if (lines.Length % MaxPageLines == 0)
                            PageCount--;
                      

                        StackPanel panelout = new StackPanel();
                      
                        panelout.Width = 202;
                        panelout.Height = 5000;

                     
                        // One page is built for every MaxPageLines lines of the text.
                        for (int pageIndex = 0; pageIndex < PageCount; pageIndex++)
                        {
                            FixedPage fp = new FixedPage();
                            // Invoke runs on the thread that owns the object. These objects were
                            // just created on the current thread, so the setter runs synchronously
                            // in place.
                            fp.Dispatcher.Invoke(new Action(delegate ()
                            {
                                fp.Width = 219.21259842519686;
                                fp.Height = 5000;
                            }));
                            StackPanel panel = new StackPanel();
                            panel.Dispatcher.Invoke(new Action(delegate ()
                            {
                                panel.Width = 202;
                                panel.Height = 5000;
                            }));

                            // Exactly 45 labels are always created per page, one per row. Rows
                            // beyond the input text get an empty label, so the panel height stays
                            // the same for short receipts.
                            for (int i = 0; i < MaxPageLines; i++)
                            {
                                Label label = new Label();
                                if (lines.Length > pageIndex * MaxPageLines + i)
                                {
                                    label.Content = lines[pageIndex * MaxPageLines + i];
                                }
                                else
                                    label.Content = "";

                                label.FontSize = 14;

                                label.Foreground = System.Windows.Media.Brushes.Blue;
                                    
                                    

                                label.VerticalAlignment = VerticalAlignment.Top;

                                label.Dispatcher.Invoke(new Action(delegate ()
                                {
                                    // Forty-five rows of 20 units fill 900 of the page's 5000
                                    // units of height.
                                    label.Height = 20;
                                    label.Width = 520; 
                                }));

                                panel.Children.Add(label);
                            }


                            fp.Children.Add(panel);


                            PageContent page = new PageContent();
                            page.Dispatcher.Invoke(new Action(delegate ()
                            {
                                page.Child = fp;
                            }));
                            // An anonymous method cannot capture a ref parameter, so fd is copied
                            // into a local for the delegate. Both refer to the same document.
                            FixedDocument doc = fd;
                            try
                            {
                                fd.Dispatcher.Invoke(new Action(delegate ()
                                {
                                    doc.Pages.Add(page);
                                }));
                            }
                            catch (Exception ex)
                            {
                                // A page that fails to be added is logged and skipped. The loop
                                // goes on, so later pages are still added and the document can end
                                // up with fewer pages than PageCount.
                                LogHelper.Error("add page failure  ," + ex.ToString());
                            }
                        }
                        return;
                    }


                case EPrintType.Report_80:
                    {
                        string[] lines = input.Split('\n');

                        int MaxPageLines = 45;

                        // Uses the same ceiling rule as the default branch: 45 lines give one page
                        // and 46 give two.
                        int PageCount = lines.Length / MaxPageLines + 1;

                        if (lines.Length % MaxPageLines == 0)
                            PageCount--;

                        StackPanel panelout = new StackPanel();                   

                        for (int pageIndex = 0; pageIndex < PageCount; pageIndex++)
                        {
                            FixedPage fp = new FixedPage();
                            fp.Dispatcher.Invoke(new Action(delegate ()
                            {
                                fp.Width = 302.3622047244095;
                                fp.Height = 5000;
                            }));
                            StackPanel panel = new StackPanel();
                            panel.Dispatcher.Invoke(new Action(delegate ()
                            {
                                // Both the panel and each label are 294.36 units wide, 8 less than
                                // the 80 mm page.
                                panel.Width = 302.3622047244095 - 8;
                                panel.Height = 5000;
                            }));

                            for (int i = 0; i < MaxPageLines; i++)
                            {
                                Label label = new Label();
                                if (lines.Length > pageIndex * MaxPageLines + i)
                                {
                                    label.Content = lines[pageIndex * MaxPageLines + i];
                                }
                                else
                                    label.Content = "";

                                label.FontSize = 14;

                                label.Foreground = System.Windows.Media.Brushes.Blue;

                                label.VerticalAlignment = VerticalAlignment.Top;

                                label.Dispatcher.Invoke(new Action(delegate ()
                                {
                                    label.Height = 20;
                                    label.Width = (302.3622047244095 - 8);
                                }));

                                panel.Children.Add(label);
                            }

                            fp.Children.Add(panel);

                            PageContent page = new PageContent();
                            page.Dispatcher.Invoke(new Action(delegate ()
                            {
                                page.Child = fp;
                            }));
                            FixedDocument doc = fd;
                            try
                            {
                                fd.Dispatcher.Invoke(new Action(delegate ()
                                {
                                    doc.Pages.Add(page);
                                }));
                            }
                            catch (Exception ex)
                            {
                                LogHelper.Error("add page failure  ," + ex.ToString());
                            }
                        }

                        return;
                    }
            }
        }


    }
}
