/*
 * Builds the settings string for one port when the class is constructed. It reads the "settings"
 * value under HKEY_LOCAL_MACHINE from the first of two registry keys that can be read, and falls
 * back to a fixed default when neither can. For a TCP port it then appends a suffix. Type only
 * returns the result.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using Microsoft.Win32;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// [Polling/Block Mode Settings]を扱うクラス
	/// </summary>
	public class StatusRequestType
	{
		// レジストリ: エミュレーション向け固定値（表示用）
		private const string default_type = "500, 9, qT";
		private const string tcp_zero_buffer = ",z";
		/// <summary>
		///  UMDF型 レジストリーキー配下のレジストリから設定値を読み込む
		/// </summary>
		private const string registry_key_for_umdf
			= @"Software\MivaDex\HSP7000\PortEmulatorDriver";
		/// <summary>
		///  OCX型 レジストリーキー配下のレジストリから設定値を読み込む
		/// </summary>
		private const string registry_key_for_eltima
			= @"Software\MivaDex\HSP7000\PortEmulatorOCX";

		private string type;
		/// <summary>
		/// [Polling/Block Mode Settings]を取得する：　
		///  (通信間隔),(再送回数),(問合せコマンド)
		/// settingsをレジストリから取得する
		/// </summary>
		public string Type
		{
			get
			{
				return this.type;
			}
		}

		/// <summary>
		/// constructor
		/// OCX型、UMDF型の順にレジストリから"settings"を取得する
		/// </summary>
		/// <param name="tcp_zero_buffer_on">TCPポートの場合true</param>
		public StatusRequestType(bool tcp_zero_buffer_on)
		{
			// The OCX key is tried first. The driver key is read only if that fails, and the
			// default is used only if both fail.
			if (!GetSettingValueFromOcxRegistryKey())
			{
				if (!GetSettingValueFromDriverRegistryKey())
				{
				   type = default_type;
				}
			}
			// Any "z" already in the string, from the registry or the default, stops the suffix
			// from being added twice. For example, "x" becomes "x,z".
			if (tcp_zero_buffer_on && !type.Contains("z"))
			{
				type += tcp_zero_buffer;
			}
		}

		/// <summary>
		/// OCX型レジストリキーから　settings(pooling/blockで設定した値)を読み込む
		/// </summary>
		/// <returns></returns>
		private bool GetSettingValueFromOcxRegistryKey()
		{
			bool ret = false;
			try
			{
				RegistryKey hklm = Registry.LocalMachine;
				// A missing key makes OpenSubKey return null, so the next GetValue throws. The
				// catch turns that into false, which sends the constructor on to the next source.
				hklm = hklm.OpenSubKey(StatusRequestType.registry_key_for_eltima);
			
				// A value stored as a non-string type makes the cast throw, which also yields
				// false.
				this.type = (string)hklm.GetValue("settings");
				if (this.type == null)
				{	// 万が一nullだった場合に、No-Methodを抑制する
					// A key that exists without this value still counts as success, so the driver
					// key is never consulted.
					type = default_type;
				}
				hklm.Close();
				ret = true;
			}
			catch (Exception)
			{
				// nop
			}
			return ret;
		}

		/// <summary>
		/// デバイスドライバのシリアルポートエミュレータからsettings(pooling/blockで設定した値)を読み込む
		/// </summary>
		/// <returns></returns>
		private bool GetSettingValueFromDriverRegistryKey()
		{
			bool ret = false;
			try
			{
				RegistryKey hklm = Registry.LocalMachine;
				// A failure here leaves the constructor to fall back to default_type.
				hklm = hklm.OpenSubKey(StatusRequestType.registry_key_for_umdf);
			
				this.type = (string)hklm.GetValue("settings");
				if (this.type == null)
				{	// 万が一nullだった場合に、No-Methodを抑制する
					type = default_type;
				}
				hklm.Close();
				ret = true;
			}
			catch (Exception)
			{
				// nop
			}
			return ret;
		}
	}
}
