/*
 * Hosts an ActiveX control, created from the CLSID given to the constructor, and passes property
 * reads, property writes and method calls on to it by name. AxHost calls AttachInterfaces once the
 * control exists, and it stores the object returned by GetOcx. Until that succeeds, ocx is null
 * and each wrapper throws InvalidActiveXStateException naming the member and the kind of access.
 * Once attached, each wrapper reaches the control through reflection with InvokeMember and casts
 * the returned object. A missing member on the control, or a return value of another type,
 * therefore surfaces as an exception from that call rather than at compile time.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Reflection;

namespace OPosCO
{
	/// <summary>
	/// OPOS MICR ActiveXコントロールをホストするクラス
	/// </summary>
	internal class OPOSMicrCO : AxHost
	{
		/// <summary>
		/// Shared by every wrapper as its only route to the control. It stays null if GetOcx
		/// throws.
		/// </summary>
		private object ocx = null;

		#region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strCLSID">The CLSID to initialize the base control with</param>
		public OPOSMicrCO(string strCLSID) : base(strCLSID)
		{
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// [Boolean] DeviceEnabled propertyの戻り値を参照するHELPER用プロパティ
		/// </summary>
		virtual public bool DeviceEnabled
		{
			// The returned object is unboxed straight to bool, so the control must return a
			// Boolean here or the cast throws.
			get
			{
				// バインド後にアクセスするようにしているか？
                if(ocx == null)
                {
                    throw new InvalidActiveXStateException("DeviceEnabled", ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // バインド済みの場合は、OPOSのプロパティからデータを取得する
					return (bool)ocx.GetType().InvokeMember("DeviceEnabled", BindingFlags.GetProperty, null, ocx, null);
                }
			}
			// The new value goes to the control as the single element of the argument array.
			set
			{
				// バインド後にアクセスするようにしているか？
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("DeviceEnabled", ActiveXInvokeKind.PropertySet);
                }
                else
                {

                    // バインド済みの場合は、OPOSのプロパティを設定する
                    ocx.GetType().InvokeMember("DeviceEnabled", BindingFlags.SetProperty, null, ocx, new object[] { value });
                }
			}
		}


		/// <summary>
		/// [Int32] ResultCode propertyの戻り値を参照するHELPER用プロパティ
		/// </summary>
		virtual public int ResultCode
		{
			// Same pattern as DeviceEnabled, except the result is unboxed to int.
			get
			{
				// バインド後にアクセスするようにしているか？
                if(ocx == null)
                {
                    throw new InvalidActiveXStateException("ResultCode", ActiveXInvokeKind.PropertyGet);
                }
                else
                {
                    // バインド済みの場合は、OPOSのプロパティからデータを取得する
                    return (int)ocx.GetType().InvokeMember("ResultCode", BindingFlags.GetProperty, null, ocx, null);
                }
			}
			set
			{
				// バインド後にアクセスするようにしているか？
                if (ocx == null)
                {
                    throw new InvalidActiveXStateException("ResultCode", ActiveXInvokeKind.PropertySet);
                }
                else
                {

                    // バインド済みの場合は、OPOSのプロパティを設定する
                    ocx.GetType().InvokeMember("ResultCode", BindingFlags.SetProperty, null, ocx, new object[] { value });
                }
			}
		}
		#endregion

		#region メソッド

		/// <summary>
		/// [OPOS MICR]ActiveXのCheckHealth methodを実行するHELPER用メソッド
		/// </summary>
		virtual public int CheckHealth(int level)
		{
			// バインド後にアクセスするようにしているか？
            if(ocx == null)
            {
                // When attached, level is forwarded as the only argument and the control's return
                // value, unboxed to int, becomes this method's result.
                throw new InvalidActiveXStateException("CheckHealth", ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                // バインド済みの場合は、OPOSのメソッドを実行する
                return (int)ocx.GetType().InvokeMember("CheckHealth", BindingFlags.InvokeMethod, null, ocx, new object[] { level });
            }
		}
		/// <summary>
		/// [OPOS MICR]ActiveXのClaimDevice methodを実行するHELPER用メソッド
		/// </summary>
		virtual public int ClaimDevice(int timeout)
		{
			// バインド後にアクセスするようにしているか？
            if(ocx == null)
            {
                // When attached, timeout is forwarded unchanged and the control's int result is
                // returned as is.
                throw new InvalidActiveXStateException("ClaimDevice", ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                // バインド済みの場合は、OPOSのメソッドを実行する
                return (int)ocx.GetType().InvokeMember("ClaimDevice", BindingFlags.InvokeMethod, null, ocx, new object[] { timeout });
            }
		}
		/// <summary>
		/// [OPOS MICR]ActiveXのClose methodを実行するHELPER用メソッド
		/// </summary>
		virtual public int Close()
		{
			// バインド後にアクセスするようにしているか？
            if(ocx == null)
            {
                // When attached, the call passes a null argument array, so no parameters reach the
                // control.
                throw new InvalidActiveXStateException("Close", ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                // バインド済みの場合は、OPOSのメソッドを実行する
                return (int)ocx.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, ocx, null);
            }
		}
		/// <summary>
		/// [OPOS MICR]ActiveXのOpen methodを実行するHELPER用メソッド
		/// </summary>
		virtual public int Open(string deviceName)
		{
			// バインド後にアクセスするようにしているか？
            if(ocx == null)
            {
                // When attached, deviceName is forwarded unchanged as the single argument.
                throw new InvalidActiveXStateException("Open", ActiveXInvokeKind.MethodInvoke);
            }
            else
            {
                // バインド済みの場合は、OPOSのメソッドを実行する
				return (int)ocx.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, ocx, new object[] { deviceName });
            }
		}

		#endregion
		#region オーバーライドメソッド

		/// <summary>
		/// OCXのインスタンスをバインドするためのメソッド
		/// </summary>
		protected override void AttachInterfaces()
		{
            // Ocxクラスのインスタンスをバインドする
			try
			{
				// If GetOcx throws, the exception is swallowed and ocx stays null. The failure
				// then shows up later, as InvalidActiveXStateException from whichever wrapper is
				// called first.
				ocx = GetOcx();
			}
			catch (Exception)
			{
				// nop
			}
		}
		#endregion
	}
}
