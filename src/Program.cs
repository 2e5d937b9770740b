/*
 * Hosts the local service over HTTP and keeps the process running until Ctrl+C or the end of
 * standard input. Main first starts a background STA thread that runs a WPF Application
 * dispatcher. It then opens a ServiceHost with one BasicHttpBinding endpoint, whose behavior
 * installs a shared SynchronizationContext around every operation. Finally it blocks on an event
 * that either the cancel handler or the stdin reader sets, and disposing the host then closes the
 * service.
 */
using System;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using NordaLio.StaticVariables;

namespace NordaLio
{
    /// <summary>
    /// 服务宿主: 启动本地服务, 直到标准输入关闭或 Ctrl+C.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // Falls back to the built-in local address when ServiceAddress is absent from
            // appSettings.
            string address = ConfigurationManager.AppSettings["ServiceAddress"] ?? "http://127.0.0.1:8733/NordaLio/LocalService";
            // Any exception from RunApplication is caught, so the service still starts without the
            // dispatcher. Because the thread is a background thread, it does not keep the process
            // alive.
            Thread application = new Thread(() => { try { RunApplication(); } catch { } }) { IsBackground = true };
            // WPF objects need an STA thread, and the apartment must be set before Start.
            application.SetApartmentState(ApartmentState.STA);
            application.Start();
            using (ServiceHost host = Open(address))
            {
                Console.WriteLine("NordaLio local service: " + address);
                ManualResetEvent exit = new ManualResetEvent(false);
                // Cancelling the event stops Ctrl+C from ending the process at once, so control
                // leaves the using block and the host is disposed.
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; exit.Set(); };
                // ReadLine returns null only at the end of input, which also signals exit.
                new Thread(() => { while (Console.In.ReadLine() != null) { } exit.Set(); }) { IsBackground = true }.Start();
                exit.WaitOne();
            }
        }

        /// <summary> 打印代码所用的 WPF 应用程序, 其 Dispatcher 一直运行到进程结束; 没有 WPF 时 (Mono) 无法加载. </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RunApplication()
        {
            // Run blocks this thread; OnExplicitShutdown keeps the dispatcher running even though
            // no window is ever opened.
            new System.Windows.Application { ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown }.Run();
        }

        /// <summary> 打开服务, 打开后清除初始化状态. </summary>
        public static ServiceHost Open(string address)
        {
            // Passing an instance makes the host serve every call with this single LocalService
            // object.
            ServiceHost host = new ServiceHost(new LocalService(), new Uri(address));
            host.AddServiceEndpoint(typeof(ILocalService), new BasicHttpBinding(), "").Behaviors.Add(new HostContextBehavior());
            host.Open();
            // The status is cleared only after Open succeeds; if Open throws, it keeps its
            // previous value.
            PublicVariables.ServerInitStausStr = "";
            return host;
        }

        /// <summary> 每次调用都在宿主的同步上下文中执行. </summary>
        private class HostContextBehavior : IEndpointBehavior, ICallContextInitializer
        {
            /// <summary>
            /// A plain SynchronizationContext shared by all calls; its Post queues work to the
            /// thread pool.
            /// </summary>
            private static readonly SynchronizationContext HostContext = new SynchronizationContext();

            public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
            {
                // The previous context is returned as correlation state, so AfterInvoke can
                // restore it once the operation finishes.
                SynchronizationContext previous = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(HostContext);
                return previous;
            }

            public void AfterInvoke(object correlationState)
            {
                SynchronizationContext.SetSynchronizationContext(correlationState as SynchronizationContext);
            }

            public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
            {
                // Registers this object on every operation of the endpoint, so BeforeInvoke and
                // AfterInvoke wrap each call.
                foreach (DispatchOperation operation in endpointDispatcher.DispatchRuntime.Operations)
                    operation.CallContextInitializers.Add(this);
            }

            public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
            public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
            public void Validate(ServiceEndpoint endpoint) { }
        }
    }
}
