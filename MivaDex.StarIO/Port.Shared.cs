/*
 * Wraps the native port library's entry points for opening, closing, reading, writing, status
 * queries, checked blocks and device reset, and turns failures into PortException. Each public
 * wrapper calls its private extern. The open call fails when it gets a zero handle back, and every
 * other call fails when the native function returns zero. On success a wrapper returns the handle,
 * a transferred byte count, an online flag or a converted status. The handle from NativeOpenPort
 * is the first argument to every later call and is released with NativeClosePort. Status calls
 * hand a sequential struct by reference for the native side to fill, then convert it with
 * MakeStarPrinterStatus.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MivaDex.StarIO
{
	/**
	 * Native operation interface.
	 */
	internal sealed class NativeAPI
	{
		/// <summary>
		/// The wide-character entry point combined with CharSet.Unicode marshals both strings as
		/// UTF-16.
		/// </summary>
		[DllImport("starioport.dll", EntryPoint="OpenPortW", CharSet=CharSet.Unicode)]
		private static extern IntPtr OpenPort(string portName,
			string portSettings, uint ioTimeoutMillis);

		[DllImport("starioport.dll", EntryPoint="ClosePort")]
		private static extern int ClosePort(IntPtr port);

		[DllImport("starioport.dll", EntryPoint="ReadPort")]
		private static extern int ReadPort(IntPtr port, byte[] readBuffer, uint size, out uint sizeCommunicated);
		/// <summary>
		/// This pointer overload shares the entry point with the array overload, so the
		/// offset-based wrapper can pass an address inside a pinned array instead of the array's
		/// start.
		/// </summary>
		[DllImport("starioport.dll", EntryPoint="ReadPort")]
		private unsafe static extern int ReadPort(IntPtr port, byte* readBuffer, uint size, out uint sizeCommunicated);

		[DllImport("starioport.dll", EntryPoint="WritePort")]
		private static extern int WritePort(IntPtr port, byte[] writeBuffer, uint size, out uint sizeCommunicated);
		[DllImport("starioport.dll", EntryPoint="WritePort")]
		private unsafe static extern int WritePort(IntPtr port, byte* writeBuffer, uint size, out uint sizeCommunicated);

		[DllImport("starioport.dll", EntryPoint="GetParsedStatus")]
		private static extern int GetParsedStatus(IntPtr port, ref NativeStatus starPrinterStatus);

		[DllImport("starioport.dll", EntryPoint="GetOnlineStatus")]
		private static extern int GetOnlineStatus(IntPtr port, out uint onlineStatus);

		[DllImport("starioport.dll", EntryPoint="BeginCheckedBlock")]
		private static extern int BeginCheckedBlock(IntPtr port, ref NativeStatus starPrinterStatus);

		[DllImport("starioport.dll", EntryPoint="EndCheckedBlock")]
		private static extern int EndCheckedBlock(IntPtr port, ref NativeStatus starPrinterStatus);

		[DllImport("starioport.dll", EntryPoint="ResetDevice")]
		private static extern int ResetDevice(IntPtr port);

		/// <summary>
		/// The private constructor keeps the class static-only.
		/// </summary>
		private NativeAPI() { }

		/// <summary>
		/// Sequential layout means field order and types must match the native structure exactly;
		/// reordering or resizing any field shifts every field after it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct NativeStatus
		{
			public int CoverOpen;
			public int Offline;
			public int CompulsionSwitch;
			public int OverTemp;
			public int UnrecoverableError;
			public int CutterError;
			public int MechError;
			public int PageModeCmdError;
			public int PaperSizeError;
			public int PresenterPaperJamError;
			public int HeadUpError;
			public int BlackMarkDetectError;
			public int PaperEmpty;
			public int PaperNearEmptyInner;
			public int PaperNearEmptyOuter;
			public int StackerFull;
			public int ETBAvailable;
			public byte ETBCounter;
			public byte PresenterState;
			public UInt32 RawLength;
			/// <summary>
			/// The raw bytes are embedded inline as a fixed 63-byte block, and RawLength says how
			/// many of them are meaningful.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
			public byte[] Raw;
		};


		/// <summary>
		/// Any nonzero int flag becomes true, and only the first RawLength raw bytes are copied;
		/// for example, RawLength 9 yields a 9-byte RawStatus. A RawLength above 63 makes
		/// Array.Copy throw ArgumentException.
		/// </summary>
		private static StarPrinterStatus MakeStarPrinterStatus(NativeStatus nativeStatus)
		{
			StarPrinterStatus starPrinterStatus = new StarPrinterStatus();
			starPrinterStatus.CoverOpen = (nativeStatus.CoverOpen != 0);
			starPrinterStatus.Offline = (nativeStatus.Offline != 0);
			starPrinterStatus.CompulsionSwitch = (nativeStatus.CompulsionSwitch != 0);
			starPrinterStatus.OverTemp = (nativeStatus.OverTemp != 0);
			starPrinterStatus.UnrecoverableError = (nativeStatus.UnrecoverableError != 0);
			starPrinterStatus.CutterError = (nativeStatus.CutterError != 0);
			starPrinterStatus.MechanicalError = (nativeStatus.MechError != 0);
			starPrinterStatus.PageModeCommandError = (nativeStatus.PageModeCmdError != 0);
			starPrinterStatus.PaperSizeError = (nativeStatus.PaperSizeError != 0);
			starPrinterStatus.PresenterPaperJamError = (nativeStatus.PresenterPaperJamError != 0);
			starPrinterStatus.HeadUpError = (nativeStatus.HeadUpError != 0);
			starPrinterStatus.BlackMarkDetectError = (nativeStatus.BlackMarkDetectError != 0);
			starPrinterStatus.PaperEmpty = (nativeStatus.PaperEmpty != 0);
			starPrinterStatus.PaperNearEmptyInner = (nativeStatus.PaperNearEmptyInner != 0);
			starPrinterStatus.PaperNearEmptyOuter = (nativeStatus.PaperNearEmptyOuter != 0);
			starPrinterStatus.StackerFull = (nativeStatus.StackerFull != 0);
			starPrinterStatus.ETBAvailable = (nativeStatus.ETBAvailable != 0);
			starPrinterStatus.ETBCounter = nativeStatus.ETBCounter;
			starPrinterStatus.PresenterState = nativeStatus.PresenterState;
			starPrinterStatus.RawStatus = new byte[nativeStatus.RawLength];
			Array.Copy(nativeStatus.Raw, 0, starPrinterStatus.RawStatus, 0, nativeStatus.RawLength);
			return starPrinterStatus;
		}


		public static IntPtr NativeOpenPort(string portName,
			string portSettings, uint ioTimeoutMillis)
		{
			IntPtr port;
			
			// A zero handle is the native signal that the open failed.
			port = OpenPort(portName, portSettings, ioTimeoutMillis);
			if (port == IntPtr.Zero) {
				throw new PortException("Native OpenPort operation failed.");
			}
			return port;
		}


		public static void NativeClosePort(IntPtr port)
		{
			// A zero return means the native close failed.
			if (ClosePort(port) == 0) {
				throw new PortException("Native ClosePort operation failed.");
			}
		}


		public static uint NativeReadPort(IntPtr port, byte[] readBuffer)
		{
			uint sizeCommunicated = 0; 

			// The whole buffer length is offered, and the returned count of bytes actually read
			// may be smaller.
			if (ReadPort(port, readBuffer, (uint)readBuffer.Length, 
				out sizeCommunicated) == 0)
			{
				throw new PortException("Native ReadPort operation failed.");
			}
			return sizeCommunicated;
		}


		public unsafe static uint NativeReadPort(IntPtr port, byte[] readBuffer,
			uint offset, uint size)
		{
			uint sizeCommunicated;

			// Rejects ranges past the array end before pinning; for example, offset 10 and size 20
			// on a 25-byte buffer gives 30 > 25 and throws.
			if (offset+size > readBuffer.Length) {
				throw new ArgumentOutOfRangeException("offset + size", 
					readBuffer.Length, "The specified offset + size exceeds the array size."); 
			}

			// Pinning stops the garbage collector from moving the array while native code writes
			// through the pointer, which begins at the offset element.
			fixed(byte* ptreadBuffer = &readBuffer[offset]) {
				sizeCommunicated = 0;
				if (ReadPort(port, ptreadBuffer, size,
					out sizeCommunicated) == 0)
				{
					throw new PortException("Native ReadPort operation failed.");
				}
				return sizeCommunicated;
			}
		}


		public static uint NativeWritePort(IntPtr port, byte[] writeBuffer)
		{
			uint sizeCommunicated = 0; 

			// The whole buffer is offered, and the returned count of bytes actually written may be
			// smaller.
			if (WritePort(port, writeBuffer, (uint)writeBuffer.Length, 
				out sizeCommunicated) == 0)
			{
				throw new PortException("Native WritePort operation failed.");
			}
			return sizeCommunicated;
		}


		public unsafe static uint NativeWritePort(IntPtr port, byte[] writeBuffer, 
			uint offset, uint size)
		{
			uint sizeCommunicated;

			// Uses the same range rule as the read overload, so offset plus size may equal the
			// length but not exceed it.
			if (offset+size > writeBuffer.Length) {
				throw new ArgumentOutOfRangeException("offset + size", 
					writeBuffer.Length, "The specified offset + size exceeds the array size.");
			}

			// The array stays pinned only for the duration of the native write.
			fixed(byte* ptWriteBuffer = &writeBuffer[offset]) {
				sizeCommunicated = 0;
				if (WritePort(port, ptWriteBuffer, size,
					out sizeCommunicated) == 0)
				{
					throw new PortException("Native WritePort operation failed.");
				}
			}
			return sizeCommunicated;
		}


		public static StarPrinterStatus NativeGetParsedStatus(IntPtr port)
		{
			// A zero-initialized struct is passed by reference for the native call to fill before
			// it is converted.
			NativeStatus nativeStatus = new NativeStatus();

			if (GetParsedStatus(port, ref nativeStatus) == 0) {
				throw new PortException("Native GetParsedStatus operation failed.");
			}
			return MakeStarPrinterStatus(nativeStatus);
		}


		public static bool NativeGetOnlineStatus(IntPtr port)
		{
			uint onlineStatus = 0;

			if (GetOnlineStatus(port, out onlineStatus) == 0) {
				throw new PortException("Native GetOnlineStatus operation failed.");
			}
			// The native value is collapsed to a bool, where any nonzero value means online.
			return (onlineStatus != 0);
		}


		/// <summary>
		/// Returns the printer status reported at the start of a checked block, converted the same
		/// way as parsed status.
		/// </summary>
		public static StarPrinterStatus NativeBeginCheckedBlock(IntPtr port)
		{
			NativeStatus nativeStatus = new NativeStatus();

			if (BeginCheckedBlock(port, ref nativeStatus) == 0)
			 {
				throw new PortException("Native BeginCheckedBlock operation failed.");
			}
			return MakeStarPrinterStatus(nativeStatus);
		}


		/// <summary>
		/// Returns the status reported when the checked block ends and fails like the other calls
		/// on a zero return.
		/// </summary>
		public static StarPrinterStatus NativeEndCheckedBlock(IntPtr port)
		{
			NativeStatus nativeStatus = new NativeStatus();

			if (EndCheckedBlock(port, ref nativeStatus) == 0) {
				throw new PortException("Native EndCheckedBlock operation failed.");
			}
			return MakeStarPrinterStatus(nativeStatus);
		}


		public static void NativeResetDevice(IntPtr port)
		{
			// A zero return means the reset failed, and nothing is returned on success.
			if (ResetDevice(port) == 0) {
				throw new PortException("Native ResetDevice operation failed.");
			}
		}
	}
};
