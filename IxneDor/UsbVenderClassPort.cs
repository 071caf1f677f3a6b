using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IxneDor
{
  /// <summary>
  /// The USB vendor class devices of this machine, read through the vendor class USB driver's
  /// SMJUSBDIRECT.dll.
  /// </summary>
  public class UsbVenderClassPort
  {
    /// <summary>
    /// Entries are read at fixed strides of Marshal.SizeOf of this struct, so field order and
    /// count must match what SMJUSBDirectEnumInformation writes.
    /// </summary>
    private struct _SMJUSBDIRECT_INFO
    {
      public string lpzClass;
      public string lpzReserved1;
      public string lpzReserved2;
      public string lpzReserved3;
      public string lpzSerial;
      public string lpzDescriptor;
      public string lpzPort;
      public string lpzFriendly;
    }

    [DllImport(@"SMJUSBDIRECT.dll", CharSet = CharSet.Auto)]
    private static extern bool SMJUSBDirectEnumInformation(bool bPrinterClass,
                        IntPtr lpbyInformation,
                        int dwLength,
                        out int lpdwNeeded,
                        out int lpdwReturned);

    /// <summary>
    /// Returns the port name of each vendor class device, or an empty list when there is none
    /// or the second call fails.
    /// </summary>
    public static List<string> GetPortNames()
    {
      List<string> names = new List<string>();
      IntPtr pByte = IntPtr.Zero;

      try{
        int nDataSize, nCount;
        // The sizing call only reports the byte count; false asks for the vendor class devices.
        SMJUSBDirectEnumInformation(false, IntPtr.Zero, 0, out nDataSize, out nCount);
        if (nDataSize <= 0)
          return names;

        pByte = Marshal.AllocHGlobal(nDataSize);

        int dummy;
        if (!SMJUSBDirectEnumInformation(false, pByte, nDataSize, out dummy, out nCount))
          return names;

        for (int i = 0; i < nCount; ++i){
          IntPtr selIntPtr = new IntPtr(pByte.ToInt64() + i * Marshal.SizeOf(typeof(_SMJUSBDIRECT_INFO)));
          _SMJUSBDIRECT_INFO info = (_SMJUSBDIRECT_INFO)Marshal.PtrToStructure(selIntPtr, typeof(_SMJUSBDIRECT_INFO));
          names.Add(info.lpzPort);
        }
      }
      finally{
        if (pByte != IntPtr.Zero)
          Marshal.FreeHGlobal(pByte);
      }
      return names;
    }
  }
}
