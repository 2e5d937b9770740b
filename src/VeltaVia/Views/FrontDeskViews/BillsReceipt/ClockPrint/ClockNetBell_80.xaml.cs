using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt.ClockPrint
{
    /// <summary>
    /// Interaction logic for ClockNetBell_80.xaml
    /// </summary>
    public partial class ClockNetBell_80 : Page
    {
        /// <summary>
        /// NoInlining keeps this constructor a separate method, never merged into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClockNetBell_80()
        {
            // Sole setup step for the 80 mm clock slip.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(ClockNetBell_80 page)
        {
            page.InitializeComponent();
        }
    }
}
