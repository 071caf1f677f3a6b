using System;
using System.Collections;
using MivaDex.StarIO;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Talks to the printer on the port chosen on the port panel, through StarIO. The port is
	/// opened with that port's settings and timeout from the management XML, and held until
	/// ReleasePortTest.
	/// </summary>
	public class Print
	{
		private Port port;
		private xmlInformation xmlInfo = new xmlInformation();

		public bool SetPrintTest()
		{
			return SetPrintTest("");
		}

		/// <summary>
		/// Opens the selected port. The mode names what the caller opens it for; it opens the
		/// port the same way.
		/// </summary>
		public bool SetPrintTest(string mode)
		{
			ReleasePortTest();
			string portName = StarPort.Instance.ixneDor1.SelectedItem.ToString();
			xmlInformation.StarSendToStario settings = (xmlInformation.StarSendToStario)xmlInfo.getSelectPortSettings(portName)[0];
			try
			{
				port = Port.GetPort(portName, settings.strPortSettings, settings.intTimeOut);
				return true;
			}
			catch (PortException)
			{
				return false;
			}
		}

		/// <summary>
		/// True when the printer answers and is online.
		/// </summary>
		public bool GetStatus()
		{
			try
			{
				return !port.GetParsedStatus().Offline;
			}
			catch (PortException)
			{
				return false;
			}
		}

		public bool WritePrintTest(byte[] data)
		{
			try
			{
				return port.WritePort(data, 0, (uint)data.Length) == data.Length;
			}
			catch (PortException)
			{
				return false;
			}
		}

		/// <summary>
		/// Reads what the printer sent into buffer and returns the byte count, or 0 on an error.
		/// </summary>
		public int ReadPrintTest(byte[] buffer)
		{
			try
			{
				return (int)port.ReadPort(buffer, 0, (uint)buffer.Length);
			}
			catch (PortException)
			{
				return 0;
			}
		}

		/// <summary>
		/// Closes the port; a second call does nothing.
		/// </summary>
		public void ReleasePortTest()
		{
			if (port != null)
			{
				Port.ReleasePort(port);
				port = null;
			}
		}

		/// <summary>
		/// One byte per character, so command bytes such as ESC and NUL pass unchanged.
		/// </summary>
		public byte[] ConvertStrToBytes(string str)
		{
			byte[] bytes = new byte[str.Length];
			for (int i = 0; i < str.Length; i++)
			{
				bytes[i] = (byte)str[i];
			}
			return bytes;
		}

		public string ConvertBytesToStr(byte[] bytes)
		{
			char[] chars = new char[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
			{
				chars[i] = (char)bytes[i];
			}
			return new string(chars);
		}
	}
}
