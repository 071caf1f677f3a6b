using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxneDor
{
  /// <summary>
  /// The printer queues of this machine, read from the spooler. A queue on a USB port is a USB
  /// printer class port.
  /// </summary>
  public class UsbPrinterClassPort
  {
    /// <summary>
    /// Field order must match the Win32 level-2 printer record. CharSet.Auto matches the
    /// EnumPrinters import, so both use the same string width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct PRINTER_INFO_2
    {
      [MarshalAs(UnmanagedType.LPTStr)] public string pServerName;
      [MarshalAs(UnmanagedType.LPTStr)] public string pPrinterName;
      [MarshalAs(UnmanagedType.LPTStr)] public string pShareName;
      [MarshalAs(UnmanagedType.LPTStr)] public string pPortName;
      [MarshalAs(UnmanagedType.LPTStr)] public string pDriverName;
      [MarshalAs(UnmanagedType.LPTStr)] public string pComment;
      [MarshalAs(UnmanagedType.LPTStr)] public string pLocation;
      public IntPtr pDevMode;
      [MarshalAs(UnmanagedType.LPTStr)] public string pSepFile;
      [MarshalAs(UnmanagedType.LPTStr)] public string pPrintProcessor;
      [MarshalAs(UnmanagedType.LPTStr)] public string pDatatype;
      [MarshalAs(UnmanagedType.LPTStr)] public string pParameters;
      public IntPtr pSecurityDescriptor;
      public uint Attributes;
      public uint Priority;
      public uint DefaultPriority;
      public uint StartTime;
      public uint UntilTime;
      public uint Status;
      public uint cJobs;
      public uint AveragePPM;
    }

    /// <summary>
    /// Tells EnumPrinters to list only printers installed on this machine.
    /// </summary>
    private const uint PRINTER_ENUM_LOCAL = 0x00000002;

    [DllImport(@"winspool.Drv", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool EnumPrinters([In] uint Flags, [In] string strName,
                                            [In] int dwLevel, [In] IntPtr pPrinterEnum,
                                            [In] int cdBuf, [Out] out int pcbNeeded, [Out] out int pcReturned);

    /// <summary>
    /// Called twice: first with no buffer to learn the byte count, then with a buffer of that
    /// size. Returns an empty list when there is no printer or the second call fails.
    /// </summary>
    public static List<PRINTER_INFO_2> GetPrinterDriverInfo()
    {
      List<PRINTER_INFO_2> infos = new List<PRINTER_INFO_2>();
      IntPtr pByte = IntPtr.Zero;

      try{
        int nDataSize, nCount;
        // The byte count also covers the strings stored after the records, so it can exceed
        // count times record size.
        EnumPrinters(PRINTER_ENUM_LOCAL, null, 2, IntPtr.Zero, 0, out nDataSize, out nCount);
        if (nDataSize <= 0)
          return infos;

        pByte = Marshal.AllocHGlobal(nDataSize);

        int dummy;
        if (!EnumPrinters(PRINTER_ENUM_LOCAL, null, 2, pByte, nDataSize, out dummy, out nCount))
          return infos;

        for (int i = 0; i < nCount; ++i){
          // Records are packed one after another at the start of the buffer, one struct size
          // apart.
          IntPtr selIntPtr = new IntPtr(pByte.ToInt64() + i * Marshal.SizeOf(typeof(PRINTER_INFO_2)));
          infos.Add((PRINTER_INFO_2)Marshal.PtrToStructure(selIntPtr, typeof(PRINTER_INFO_2)));
        }
      }
      finally{
        if (pByte != IntPtr.Zero)
          Marshal.FreeHGlobal(pByte);
      }
      return infos;
    }
  }
}
