//-------------------------------------------------------------------------------------------------------------------------------
//エンジンＣＯレイヤー⇔ドライバレイヤー間定義
//-------------------------------------------------------------------------------------------------------------------------------

using System;
using System.Windows.Forms;

namespace OPosCO
{
    /// <summary>
    ///		OPOSCashDrawerのための概要の説明です
    ///		各種機器の初期化、接続処理を行う場合、引数で指定されたクラス名のCLSIDを使用します。
    ///		指定されたクラスIDをレジストリから検索し、OPOSドライバのインスタンスを作成します。
    /// </summary>
    internal class OPOSCashDrawerCO : AxHost
    {
        /// <summary>
        /// The late-bound control object that AttachInterfaces obtains from AxHost. Every property
        /// and method below throws InvalidActiveXStateException while it is null, that is, before
        /// the control is created or when attaching failed.
        /// </summary>
        private object ocx = null;

        // -----------------------
        // コンストラクタ
        // -----------------------
        public OPOSCashDrawerCO(string strCLSID)
            : base(strCLSID)
        {
        }

        // -----------------------
        // プロパティ
        // -----------------------
        // Class Cash Drawer
        public virtual bool DeviceEnabled
        {
            get
            {
                if (ocx == null) { throw new AxHost.InvalidActiveXStateException("DeviceEnabled", AxHost.ActiveXInvokeKind.PropertyGet); }
                // Reaches the COM object by member name through reflection on its runtime type,
                // then casts the result to bool, which throws if the control returns another type.
                return (bool)ocx.GetType().InvokeMember("DeviceEnabled", System.Reflection.BindingFlags.GetProperty, null, ocx, null);
            }
            set
            {
                if (ocx == null) { throw new AxHost.InvalidActiveXStateException("DeviceEnabled", AxHost.ActiveXInvokeKind.PropertySet); }
                // Under the usual OPOS sequence, setting this to true follows a successful Open
                // and ClaimDevice.
                ocx.GetType().InvokeMember("DeviceEnabled", System.Reflection.BindingFlags.SetProperty, null, ocx, new object[] { value });
            }
        }

        // Class Cash Drawer
        public virtual int ResultCode
        {
            get
            {
                if (ocx == null) { throw new AxHost.InvalidActiveXStateException("ResultCode", AxHost.ActiveXInvokeKind.PropertyGet); }
                // Returns the control's code for its last operation; the int results of the
                // methods below are also passed through from the control unchanged.
                return (int)ocx.GetType().InvokeMember("ResultCode", System.Reflection.BindingFlags.GetProperty, null, ocx, null);
            }
            set
            {
                if (ocx == null) { throw new AxHost.InvalidActiveXStateException("ResultCode", AxHost.ActiveXInvokeKind.PropertySet); }
                ocx.GetType().InvokeMember("ResultCode", System.Reflection.BindingFlags.SetProperty, null, ocx, new object[] { value });
            }
        }

        // -----------------------
        // メソッド
        // -----------------------
        // Class CashDrawer
        public virtual int CheckHealth(int level)
        {
            if (ocx == null) { throw new AxHost.InvalidActiveXStateException("CheckHealth", AxHost.ActiveXInvokeKind.MethodInvoke); }
            // level is handed to the control as is; the control alone decides how it is
            // interpreted.
            return (int)ocx.GetType().InvokeMember("CheckHealth", System.Reflection.BindingFlags.InvokeMethod, null, ocx, new object[] { level });
        }

        public virtual int ClaimDevice(int timeout)
        {
            if (ocx == null) { throw new AxHost.InvalidActiveXStateException("ClaimDevice", AxHost.ActiveXInvokeKind.MethodInvoke); }
            // timeout is passed through unchanged; in OPOS it is in milliseconds, and -1 means
            // wait indefinitely.
            return (int)ocx.GetType().InvokeMember("ClaimDevice", System.Reflection.BindingFlags.InvokeMethod, null, ocx, new object[] { timeout });
        }

        // -----------------------
        //概   要：装置の開放を行います
        //
        //引   数：void
        //
        //戻り値 ：int型       
        // -----------------------
        public virtual int Close()
        {
            if (ocx == null) { throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke); }
            // Invoked with a null argument array because the control's Close takes no parameters.
            return (int)ocx.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, ocx, null);
        }

        // -----------------------
        //概   要：装置名を引数として、装置との接続処理を行います
        //
        //引   数：string型    deviceName…論理デバイス名
        //
        //戻り値 ：int型       
        // -----------------------
        public virtual int Open(string deviceName)
        {
            if (ocx == null) { throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke); }
            // deviceName is the logical device name the control resolves; Open has to succeed
            // before ClaimDevice and DeviceEnabled are used.
            return (int)ocx.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, ocx, new object[] { deviceName });
        }

        // -----------------------
        // ActiveXアタッチ
        // -----------------------
        protected override void AttachInterfaces()
        {
            try
            {
                // AxHost calls this once the ActiveX control is created. Any failure is swallowed
                // and leaves ocx null, so the problem only surfaces later as
                // InvalidActiveXStateException from the members above.
                ocx = this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

    }
}
