using DoorManageToolsClient.Util;
using netsdk;
using System.Windows;
using System.Windows.Threading;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace DoorManageToolsClient
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            WindowBaseEx.CurLang = CommonConst.DefaultLang;
            GPNPSDK.ALVEREN_SDK_Init();
            new MainWindow().Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            LoginUtil.LogoutAll();
            GPNPSDK.ALVEREN_SDK_Deinit();
            base.OnExit(e);
        }

        /// <summary>
        /// Lets the dispatcher handle the work queued so far, so the window redraws while the
        /// caller keeps the UI thread.
        /// </summary>
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
