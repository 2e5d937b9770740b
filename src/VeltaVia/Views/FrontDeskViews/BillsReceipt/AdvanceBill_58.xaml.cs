using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt
{
    /// <summary>
    /// Interaction logic for AdvanceBill_58.xaml
    /// </summary>
    public partial class AdvanceBill_58 : Page
    {
        /// <summary>
        /// The JIT never inlines this constructor, so it keeps its own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdvanceBill_58()
        {
            // Sole setup step for the 58 mm advance bill, passing this page.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(AdvanceBill_58 page)
        {
            page.InitializeComponent();
        }
    }
}
