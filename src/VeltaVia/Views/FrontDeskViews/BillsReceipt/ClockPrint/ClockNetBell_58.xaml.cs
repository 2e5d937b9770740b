using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace VeltaVia.Views.FrontDeskViews.BillsReceipt.ClockPrint
{
    /// <summary>
    /// Interaction logic for ClockNetBell_58.xaml
    /// </summary>
    public partial class ClockNetBell_58 : Page
    {
        /// <summary>
        /// The JIT never inlines this constructor; it keeps its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClockNetBell_58()
        {
            // Sole setup step for the 58 mm clock slip page.
            InitializePage(this);
        }

        /// <summary>
        /// Loads the page's XAML into it.
        /// </summary>
        private void InitializePage(ClockNetBell_58 page)
        {
            page.InitializeComponent();
        }
    }
}
