using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt
{
    /// <summary>
    /// Interaction logic for Checkout_80.xaml
    /// </summary>
    public partial class Checkout_80 : Page
    {
        /// <summary>
        /// NoInlining keeps this constructor a distinct method and stack frame, never merged into
        /// its caller by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Checkout_80()
        {
            // The only setup step for the 80 mm checkout page, with this instance passed in.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(Checkout_80 page)
        {
            page.InitializeComponent();
        }
    }
}
