using System;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// エミュレーション用サービスを制御するクラス
    /// PeServiceStartup.DLLを利用
    /// [Ref] Dll-Import
    /// http://www.atmarkit.co.jp/fdotnet/dotnettips/690callsca/callsca.html
    /// </summary>
    public class PortEmulatorService : ServiceController
    {
        #region Prepare
        #region PInvoke (startup)

        #region startup type
        /// <summary>
        /// Startup Type
        /// </summary>
        public enum StartupType
        {
            /// <summary>
            /// The values start at 1, so auto = 2, manual = 3 and disable = 4 are what go to and
            /// come back from the DLL.
            /// </summary>
            err = 1,	/* サービス状態取得失敗 */
            auto,		/* 自動 */
            manual,		/* 手動 */
            disable,	/* 無効 */
        }
        #endregion

        #region method
        /// <summary>
        /// Get service startup setting
        /// </summary>
        /// <param name="serviceName">service name</param>
        /// <returns>StartupType</returns>
        [DllImport("PeServiceStartup.DLL", EntryPoint = "GetStartupSetting", CharSet = CharSet.Auto)]
        public static extern int GetStartupSetting(string serviceName);

        /// <summary>
        /// Set service startup setting
        /// </summary>
        /// <param name="serviceName">service name</param>
        /// <param name="startupType">StartupType</param>
        /// <returns>state</returns>
        [DllImport("PeServiceStartup.DLL", EntryPoint = "SetStartupSetting", CharSet = CharSet.Auto)]
        public static extern int SetStartupSetting(string serviceName, int startupType);
        #endregion

        #endregion

        #region Default param
        /// <summary>
        /// Service name
        /// Port Emulator Service name
        /// </summary>
        private const string service_name = "PortEmulatorHSP7000";

        /// <summary>
        /// Definition of a constant. It is a timer interval.
        /// This is interval of  checking service status.
        /// </summary>
        private const int timer_interval = 3000;

        /// <summary>
        /// Service status watching timer
        /// </summary>
        private Timer timer;
        #endregion

        #region Event
        /// <summary>
        ///  Definition of the UiEventHander, 
        ///  which gets ServiceControllerStatus as a Param.
        /// </summary>
        /// <param name="status">ServiceControllerStatus</param>
        public delegate void UiEventHandler(ServiceControllerStatus status);
        #endregion

        #region Properties
        /// <summary>
        /// Service status
        /// </summary>
        /// <returns> Service status </returns>
        public ServiceControllerStatus ServiceStatus
        {
            get
            {
                try
                {
                    // Refresh is needed so Status shows the current service state and not a cached
                    // one. A missing service gives InvalidOperationException, reported as Stopped.
                    this.Refresh();
                    return this.Status;
                }
                catch (InvalidOperationException)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        /// <summary>
        /// The operation of a timer is controlled by setting 
        /// true / false of enabled.
        /// </summary>
        public bool Enabled
        {
            set { timer.Enabled = value; }
        }

        private UiEventHandler d;
        /// <summary>
        /// Observer
        /// </summary>
        public event UiEventHandler StatusChangeListner
        {
            // Listeners are combined into the private delegate d. The timer tick calls it
            // directly.
            add { d += value; }
            remove { d -= value; }
        }

        private StartupType startup;
        /// <summary>
        /// サービスの起動方法を取得/設定する
        /// Get/Set service startup state
        /// </summary>
        /// <returns> StartupType </returns>
        public StartupType Startup
        {
            get
            {
                int type = GetStartupSetting(PortEmulatorService.service_name);
                // A negative result from the DLL maps to err. Zero or other values outside the
                // enum are still cast as they are.
                if (type >= 0)
                {
                    return (StartupType)type;
                }
                return StartupType.err;
            }

            set
            {
                startup = value;
                // The DLL's return value is ignored, and the stored startup field is never read
                // back; the getter always asks the DLL.
                SetStartupSetting(PortEmulatorService.service_name, (int)value);
            }
        }
        #endregion

        #endregion
        #region Start/Stop
        /// <summary>
        /// constructor
        /// Generate a new object.
        /// </summary>
        public PortEmulatorService()
            : base(PortEmulatorService.service_name)
        {
            try
            {
                // The timer starts at once and fires every 3000 ms on the UI thread. Because it is
                // a Windows Forms timer, it needs a message loop to tick.
                this.timer = new Timer();
                this.timer.Interval = timer_interval;
                this.timer.Tick += new EventHandler(serviceTimer_Tick);
                this.timer.Enabled = true;

            }
            catch (InvalidOperationException)
            {
                // nop
            }
        }

        /// <summary>
        /// Service start
        /// </summary>
		public void Start()
        {
            try
            {
                // Start is only called from Stopped or StopPending. Each check of Status may query
                // the service again.
                if (this.Status == ServiceControllerStatus.Stopped ||
                    this.Status == ServiceControllerStatus.StopPending)
                {
                    base.Start();
                }
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(ResPortEmulator.ServiceErrorMsg, ResPortEmulator.ServiceErrorTitle,
                                System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Service stop
        /// </summary>
        public void Stop()
        {
            try
            {
                // Stop is only called from Running or StartPending, so a second Stop while
                // stopping does nothing.
                if (this.Status == ServiceControllerStatus.Running ||
                    this.Status == ServiceControllerStatus.StartPending)
                {
                    base.Stop();
                }
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show(ResPortEmulator.ServiceErrorMsg, ResPortEmulator.ServiceErrorTitle,
                                System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region Service

        /// <summary>
        /// Timer process of service check
        /// サービスの状態を通知する
        /// </summary>
        private void serviceTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                // If no listener is attached, d is null and nothing is notified.
                if (this.d != null)
                {
                    this.d(this.Status);
                }
            }
            catch (System.InvalidOperationException)
            {
                // nop
            }
        }
        #endregion

    }
}
