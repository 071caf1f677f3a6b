using System;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace BrisaNex
{
	/// <summary>
	///	A class to get printer driver settings that are stored in the registry (Windows only).
	/// 
	///	This class actually accesses the iOPOS POS printer driver settings (for which is also compatible
	///	with the StarMFi settings) that are stored in the registry so applications can retrieve these values.
	/// </summary>
	public class SettingsHelper : IDisposable
	{
		#region Native Function Declaration and Structures

		/// <summary>
		/// String values are read into a buffer of this many characters plus the terminator.
		/// </summary>
		private const int MAX_PATH = 260;
		private const int REG_SZ = 1;
		private const int REG_DWORD = 4;
		private const int PRINTER_ACCESS_ADMINISTER = 0x00000004; 
		private const int PRINTER_ACCESS_USE = 0x00000008; 
		private const int STANDARD_RIGHTS_REQUIRED = 0x000F0000; 
		/// <summary>
		/// 0x000F0000 | 0x4 | 0x8 = 0x000F000C.
		/// </summary>
		private const int PRINTER_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE); 

		/// <summary>
		/// The fields follow the native PRINTER_DEFAULTS order (datatype, devMode, access), and
		/// this order must not change.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
			private struct PRINTER_DEFAULTS {
			[MarshalAs(UnmanagedType.LPWStr)] public String datatype;
			public IntPtr devMode;
			public int desiredAccess;
		}

		[DllImport("winspool.drv", EntryPoint="OpenPrinterW", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPWStr)] string szPrinter, out IntPtr hPrinter, ref PRINTER_DEFAULTS pd);

		/// <summary>
		/// SetPrinterDataExW and GetPrinterDataExW are each declared twice, so the data argument
		/// can marshal as either an int or a Unicode string.
		/// </summary>
		[DllImport("winspool.drv", EntryPoint="SetPrinterDataExW", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int SetPrinterDataEx_DWORD(IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pKeyName, [MarshalAs(UnmanagedType.LPWStr)] string pValueName, Int32 Type, ref Int32 pData, Int32 cbData);

		[DllImport("winspool.drv", EntryPoint="GetPrinterDataExW", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int GetPrinterDataEx_DWORD(IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pKeyName, [MarshalAs(UnmanagedType.LPWStr)] string pValueName, out int pType, out int pData, int nSize, out int pcbNeeded);

		[DllImport("winspool.drv", EntryPoint="SetPrinterDataExW", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int SetPrinterDataEx_SZ(IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pKeyName, [MarshalAs(UnmanagedType.LPWStr)] string pValueName, Int32 Type, [MarshalAs(UnmanagedType.LPWStr)] string pData, Int32 cbData);

		[DllImport("winspool.drv", EntryPoint="GetPrinterDataExW", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int GetPrinterDataEx_SZ(IntPtr hPrinter, [MarshalAs(UnmanagedType.LPWStr)] string pKeyName, [MarshalAs(UnmanagedType.LPWStr)] string pValueName, out int pType, StringBuilder pData, int nSize, out int pcbNeeded);

		/// <summary>
		///     Closes the printer.
		/// </summary>
		[DllImport("winspool.drv", EntryPoint="ClosePrinter", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern bool ClosePrinter(
			IntPtr hPrinter
		);
		#endregion

		#region Class functions

		/// <summary>
		/// 	Constructor.
		/// </summary>
		/// <param name="printerQueueName">The print queue name that the printer driver is mapped to</param>
		public SettingsHelper(string printerQueueName) {

			PRINTER_DEFAULTS pd = new PRINTER_DEFAULTS();
			// The queue is opened only to read and write its data, never to print, so this
			// datatype and a null devMode are fine.
			pd.datatype = "Raw";
			pd.devMode = IntPtr.Zero;
			// Both the setters and the getters need this full access. Writing printer data needs
			// administer rights, so callers without them get a Win32Exception here and no
			// instance.
			pd.desiredAccess = PRINTER_ALL_ACCESS;
			if (!OpenPrinter(printerQueueName, out m_printer, ref pd)) {
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		/// <summary>
		/// 	Destructor.
		/// </summary>
		~SettingsHelper() {
			// If Dispose was never called, this closes the queue handle when the object is
			// finalized.
			Dispose(false);
		}

		/// <summary>
		/// Printer driver relink port setting.
		/// </summary>
		public bool RelinkPort {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				// Any nonzero stored value reads as true, while the setter only ever writes 0 or
				// 1.
				return !(getPrinterInt("\\", "RelinkPort") == 0);
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "RelinkPort", (value ? 1 : 0));
			}
		}

		/// <summary>
		/// Printer driver communications port open and close timeout (seconds).
		/// </summary>
		public int StarIOTimeout {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				// The value passes through unchecked in both directions, so zero or negative
				// numbers are stored as given.
				return getPrinterInt("\\", "StarIOTimeout");
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "StarIOTimeout", value);
			}
		}

		/// <summary>
		/// Printer driver status open and close timeout (seconds).
		/// </summary>
		public int StatusTimeout {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return getPrinterInt("\\", "StatusTimeout");
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "StatusTimeout", value);
			}
		}

		/// <summary>
		/// Printer driver background status monitoring interval.
		/// </summary>
		public int BackgroundStatusInterval {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return getPrinterInt("\\", "BackgroundStatusInterval");
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "BackgroundStatusInterval", value);
			}
		}

		/// <summary>
		/// Printer driver send CmdClear and close settings.
		/// </summary>
		public bool SendCmdClear {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return !(getPrinterInt("\\", "SendCmdClear") == 0);
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "SendCmdClear", (value ? 1 : 0));
			}
		}

		/// <summary>
		/// Printer driver send clear line and close settings.
		/// </summary>
		public bool SendLineClear {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return !(getPrinterInt("\\", "SendLineClear") == 0);
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "SendLineClear", (value ? 1 : 0));
			}
		}

		/// <summary>
		/// Printer driver checked block printing.
		/// </summary>
		public bool DoCheckedBlockPrinting {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return !(getPrinterInt("\\", "DoCheckedBlockPrinting") == 0);
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "DoCheckedBlockPrinting", (value ? 1 : 0));
			}
		}

		/// <summary>
		/// Printer driver automatically restart failed jobs.
		/// </summary>
		public bool AutoRestartFailedJobs {
			get {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				return !(getPrinterInt("\\", "AutoRestartFailedJobs") == 0);
			}
			set {
				if (m_disposed) {
					throw new ObjectDisposedException(ToString());
				}
				setPrinterInt("\\", "AutoRestartFailedJobs", (value ? 1 : 0));
			}
		}

		/// <summary>
		/// Printer driver GDI Command Emulator Installation Path.
		/// </summary>
		public string GDICommandEmulatorInstallPath {
			get
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				// Every setting lives under the same key "\\". Only the value name tells them
				// apart, so it must match the stored name exactly.
				return getPrinterString("\\", "gdiCommandEmulatorInstallPath");
			}
			set
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				setPrinterString("\\", "gdiCommandEmulatorInstallPath", value);
			}
		}

		/// <summary>
		/// Printer driver GDI Command Emulator Configuration file Path.
		/// </summary>
		public string GDICommandEmulatorConfigPath
		{
			get
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				return getPrinterString("\\", "gdiCommandEmulatorConfigPath");
			}
			set
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				setPrinterString("\\", "gdiCommandEmulatorConfigPath", value);
			}
		}

		/// <summary>
		/// Printer driver Raw Command Emulator Installation Path.
		/// </summary>
		public string RawCommandEmulatorInstallPath
		{
			get
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				return getPrinterString("\\", "rawCommandEmulatorInstallPath");
			}
			set
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				setPrinterString("\\", "rawCommandEmulatorInstallPath", value);
			}
		}

		/// <summary>
		/// Printer driver Raw Command Emulator Configuration file Path.
		/// </summary>
		public string RawCommandEmulatorConfigPath
		{
			get
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				return getPrinterString("\\", "rawCommandEmulatorConfigPath");
			}
			set
			{
				if (m_disposed)
				{
					throw new ObjectDisposedException(ToString());
				}
				setPrinterString("\\", "rawCommandEmulatorConfigPath", value);
			}
		}
		
		/// <summary>
		/// 	Retrieves the integer value of the specified printer data key entry.
		/// </summary>
		/// <param name="key">The path to the printer data entry key name to query.</param>
		/// <param name="name">The printer data entry value name to query.</param>
		/// <returns>The integer value of the specified printer data key entry.</returns>
		private int getPrinterInt(string key, string name) {
			int val, type, cbNeeded;
			// REG_DWORD is passed as nSize because its value 4 is also the size of an int in
			// bytes. A nonzero return is a failure and is raised as an exception.
			if (GetPrinterDataEx_DWORD(m_printer, key, name, out type, out val, REG_DWORD, out cbNeeded) != 0) {
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
			return val;
		}

		/// <summary>
		/// 	Sets the specified printer data to the specified value.
		/// </summary>
		/// <param name="key">The path to the printer data entry key name to query.</param>
		/// <param name="name">The printer data entry key name to retrieve the value of.</param>
		/// <param name="val">The integer value of the specified printer data key entry.</param>
		private void setPrinterInt(string key, string name, int val) {
			// Here too the last REG_DWORD is the data size of 4 bytes, and the earlier one is the
			// value type.
			if (SetPrinterDataEx_DWORD(m_printer, key, name, REG_DWORD, ref val, REG_DWORD) != 0) {
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}


		/// <summary>
		/// Retrieves the string value of specified printer data key entry..
		/// </summary>
		/// <param name="key">The path to the printer data entry key name to query.</param>
		/// <param name="name">The printer data entry value name to query.</param>
		/// <returns>The string value of the specified printer data key entry.</returns>
		private string getPrinterString(string key, string name)
		{
			int type;
			int needed = 0;
			StringBuilder val = new StringBuilder(MAX_PATH + 1);
			// nSize is in bytes, not characters. With 2-byte chars this is (260 + 1) * 2 = 522,
			// which matches the StringBuilder capacity set above.
			GetPrinterDataEx_SZ(m_printer, key, name, out type, val, (MAX_PATH + 1) * Marshal.SystemDefaultCharSize, out needed) ;

			return val.ToString();
		}

		/// <summary>
		/// Sets the specified printer data to the specified value.
		/// </summary>
		/// <param name="key">The path to the printer data entry key name to query.</param>
		/// <param name="name">The printer data entry key name to retrieve the value of.</param>
		/// <param name="val">The string value of the specified printer data key entry.</param>
		private void setPrinterString(string key, string name, string val)
		{
			// val must not be null because its Length is read first. The byte count includes the
			// terminating null, so "COM1" is sent as (4 + 1) * 2 = 10 bytes.
			if (SetPrinterDataEx_SZ(m_printer, key, name, REG_SZ, val, (val.Length + 1) * Marshal.SystemDefaultCharSize) != 0)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// 	Disposes of the class and all resources.
		/// </summary>
		/// <remarks>
		/// 	This is merely a wrapper for <see cref="Dispose(bool)"/>
		/// </remarks>
		public void Dispose() {
			this.Dispose(true);
			// After an explicit close the finalizer has nothing left to do, so it is skipped.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// 	Disposes the class resources.
		/// </summary>
		/// <param name="disposing">
		/// 	When true, disposes of the class and derived classes
		/// 	also.  When false, disposes only those resources
		///		owned by this instance.
		/// </param>
		private void Dispose(bool disposing) {
			// This guard lets Dispose run more than once, and from both paths, while closing the
			// handle only once.
			if (!m_disposed) {
				ClosePrinter(m_printer);
				// Zeroing the handle leaves no closed handle that could be passed to the spooler
				// again.
				m_printer = IntPtr.Zero;
				// From here on every property throws ObjectDisposedException.
				m_disposed = true;
			}
		}

		#endregion

		#region Class Variables
		private bool m_disposed;
		private IntPtr m_printer;
		#endregion
	}
}
