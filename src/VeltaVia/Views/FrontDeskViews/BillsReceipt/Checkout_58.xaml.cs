using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt
{
    /// <summary>
    /// Interaction logic for Checkout_58.xaml
    /// </summary>
    public partial class Checkout_58 : Page
    {
        /// <summary>
        /// The JIT never inlines this constructor, so it always keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Checkout_58()
        {
            // All setup for the 58 mm checkout page happens in this one call, which receives the
            // page itself.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(Checkout_58 page)
        {
            page.InitializeComponent();
        }
    }
}
