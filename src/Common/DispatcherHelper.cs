/*
 * Pumps the current thread's WPF dispatcher queue once, so that pending work above Background
 * priority runs before the call returns.
 */
using System;
using System.Security.Permissions;
using System.Windows.Threading;

namespace NordaLio.Common
{
    public class DispatcherHelper
    {
        /// <summary>
        /// WPF主线程无界面死循环时的逻辑匹配
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static void DoEvents()
        {
            DispatcherFrame frame = null;
            if (Dispatcher.CurrentDispatcher != null)
                frame = new DispatcherFrame();
            // The Background callback ends the nested frame, so PushFrame returns once
            // higher-priority items ahead of it have been processed.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback((e) => { ((DispatcherFrame)e).Continue = false; return null; }), frame);
            // PushFrame throws this when dispatcher processing is suspended or shut down; the
            // method then returns without pumping.
            try { Dispatcher.PushFrame(frame); }
            catch (InvalidOperationException) { }

        }
    }
}
