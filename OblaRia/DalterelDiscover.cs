using System;
using System.Runtime.InteropServices;

namespace OblaRia
{
    /// <summary>
    /// Summary description for DalterelDiscover.
    /// </summary>
    internal class DalterelDiscover
    {
        //Constructor declare
        public DalterelDiscover()
        {
            this.pBuf = IntPtr.Zero;
        }
        //Destructor declare
        ~DalterelDiscover()
        {
            // Frees any buffer left from the last enumeration.
            if (this.pBuf != IntPtr.Zero)
                Marshal.FreeHGlobal(this.pBuf);
        }

        //Dll function declare
        [DllImport("dalterel_discovery.dll", CharSet = CharSet.Auto, SetLastError = true)]
        unsafe private static extern bool DALTERELEnumPrintServerEx(
                UInt32	hWndParent,
                int		iDiscoveryTimeLength,
                bool	blJcpMode,
                bool	blGuiMode,
                String	lpszBroadcast,
                IntPtr	lpbServers,
                UInt32	cbBuf,
            out	UInt32	lpdwNeeded,
            out UInt32	lpdwReturned,
            out UInt32	lpdwIndex);

        public bool EnumPrinterEx(IntPtr hParent)
        {
            String lpszBroadcast                = "255.255.255.255";
            UInt32 bufSize                      = 0;
            UInt32 dwNeeded                     = 0;
            UInt32 dwItemNum                    = 0;
            UInt32 lp_dwIndex                   = 0;
            this.Count = 0;
            // Count is reset and the old buffer freed first, so after a failed call Count is 0
            // while DscDataArray still holds the earlier results.
            if (this.pBuf != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.pBuf);
                this.pBuf = IntPtr.Zero;
            }

            // Sizing call with no buffer and size 0. Its return value is ignored; only dwNeeded is
            // used.
            DALTERELEnumPrintServerEx( (UInt32)hParent.ToInt32(),
                                  this.TimeOut,
                                  this.blJcpMode,
                                  false,                                      /* Set False because the host must run on application mode */
                                  lpszBroadcast,
                                  IntPtr.Zero,
                                  bufSize,
                              out dwNeeded,
                              out dwItemNum,
                              out lp_dwIndex);

            // dwNeeded is unsigned, so this only catches a required size of 0.
            if (dwNeeded <= 0)
                return false;

            this.pBuf = Marshal.AllocHGlobal((int)dwNeeded);
            if (!DALTERELEnumPrintServerEx( (UInt32)hParent.ToInt32(),
                                       this.TimeOut,
                                       this.blJcpMode,
                                       this.blDllGui,
                                       lpszBroadcast,
                                       this.pBuf,
                                       dwNeeded,
                                   out dwNeeded,
                                   out dwItemNum,
                                   out lp_dwIndex))
            {
                return false;
            }

            this.DscDataArray = new SMJDSCDATA[dwItemNum];
            // Record i is read at pBuf plus i times the marshalled struct size. If SizeOf returned
            // 100, record 2 would be read at offset 200.
            for (int i = 0; i < dwItemNum; i++)
            {
                IntPtr ptr = new IntPtr(this.pBuf.ToInt64() + i * Marshal.SizeOf(typeof(SMJDSCDATA)));
                this.DscDataArray[i] = new SMJDSCDATA();
                this.DscDataArray[i] = (SMJDSCDATA)Marshal.PtrToStructure(ptr, typeof(SMJDSCDATA));
            }
            this.Count = dwItemNum;
            return true;
        }
        public SMJDSCDATA[] DscDataArray;
        public UInt32 Count;
        /// <summary>
        /// Default values passed to the native call. TimeOut is forwarded unchanged as
        /// iDiscoveryTimeLength, and blDllGui is used only in the second call.
        /// </summary>
        public bool blJcpMode = true;
        public int TimeOut = 200;
        public bool blDllGui = false;
        private IntPtr pBuf;
    }
}
