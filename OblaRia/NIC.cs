/*
 * Describes a network card's names, firmware versions and addresses as one sequential struct, with
 * every string marshalled as a fixed-size inline buffer for exchange with unmanaged code.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace OblaRia
{
	//struct for NIC attributes
	[StructLayout(LayoutKind.Sequential)]
		public struct NIC
	{
		/// <summary>
		/// Field order and each SizeConst fix the unmanaged byte layout, so reordering or resizing
		/// breaks interop.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
		public String strName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
		public String strMainVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
		public String strBootVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
		public String strPldRevision;
		/// <summary>
		/// The marshaller keeps a null terminator, so this holds one character.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=2)]
		public String strIPVersion;
		public MACADDR macAddr;
		public IPADDR ipAddr;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
		public String strIPPrtcl;
		public IPADDR subnet;
		public IPADDR gateway;
	};

}
