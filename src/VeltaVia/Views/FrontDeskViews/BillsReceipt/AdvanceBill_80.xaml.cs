using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt
{
    /// <summary>
    /// Interaction logic for AdvanceBill_80.xaml
    /// </summary>
    public partial class AdvanceBill_80 : Page
    {
        /// <summary>
        /// NoInlining keeps this constructor out of callers, so it always keeps a stack frame of
        /// its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdvanceBill_80()
        {
            // Sole setup step for the 80 mm advance bill page.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(AdvanceBill_80 page)
        {
            page.InitializeComponent();
        }
    }
}
