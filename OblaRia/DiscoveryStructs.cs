/*
 * Value types laid out for marshaling discovery data between managed and native code. ByValTStr
 * fields become fixed-size character buffers inside the struct, and the address structs are runs
 * of single bytes. CNF nests three IPADDR values, and EX pairs a size with a pointer to a separate
 * block.
 */
using System;
using System.Runtime.InteropServices;

namespace OblaRia
{
	/// <summary>
	/// configuration information
	/// </summary>
	public struct CNF
	{
		/// <summary>
		/// SizeConst 2 reserves two characters in place, so marshaling keeps at most one character
		/// plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string strPrtOutConf;
		public IPADDR ipAddr;
		public IPADDR subnet;
		public IPADDR gateway;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string strDhcpBootp;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string strRarp;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
		public string strRawMulti;
	}

	/// <summary>
	/// device information
	/// </summary>
	public struct DEV
	{
		/// <summary>
		/// strMfg and strCmd hold up to 31 characters and strMdl and strCls up to 63, each plus a
		/// terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string strMfg;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string strCmd;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string strMdl;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string strCls;
	}

	/// <summary>
	/// extended information
	/// </summary>
	public struct EX
	{
		/// <summary>
		/// The marshaler copies the pointer value, not the data it points to, and wInfoSize is
		/// limited to 65535.
		/// </summary>
		public ushort wInfoSize;
		public IntPtr lpInfo;
	}

	/// <summary>
	/// header information
	/// </summary>
	public struct HDR
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string strDscName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
		public string strDscVersion;
	}

	/// <summary>
	/// IP address
	/// </summary>
	public struct IPADDR
	{
		/// <summary>
		/// Each octet marshals as one unsigned byte in field order, so the struct occupies four
		/// consecutive bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public byte b0;
		[MarshalAs(UnmanagedType.U1)]
		public byte b1;
		[MarshalAs(UnmanagedType.U1)]
		public byte b2;
		[MarshalAs(UnmanagedType.U1)]
		public byte b3;
	}

	/// <summary>
	/// MAC address
	/// </summary>
	public struct MACADDR
	{
		[MarshalAs(UnmanagedType.U1)]
		public byte b0;
		[MarshalAs(UnmanagedType.U1)]
		public byte b1;
		[MarshalAs(UnmanagedType.U1)]
		public byte b2;
		[MarshalAs(UnmanagedType.U1)]
		public byte b3;
		[MarshalAs(UnmanagedType.U1)]
		public byte b4;
		[MarshalAs(UnmanagedType.U1)]
		public byte b5;
	}
}
