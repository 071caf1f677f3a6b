using System;
using System.Runtime.InteropServices;

namespace OblaRia
{
	/// <summary>
	/// One discovered print server, as DALTERELEnumPrintServerEx writes it: the header, then the
	/// NIC, configuration, device and extended records back to back.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SMJDSCDATA
	{
		public HDR hdr;
		public NIC nic;
		public CNF cnf;
		public DEV dev;
		public EX ex;
	}
}
