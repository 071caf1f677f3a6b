using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace IxneDor
{
  /// <summary>
  /// Serial ports as the system's serial device map lists them.
  /// </summary>
  public class ExSerialPort
  {
    /// <summary>
    /// Returns the COM names of the virtual serial ports present. HARDWARE\DEVICEMAP\SERIALCOMM
    /// holds one value per serial port present: the device name, mapped to the COM name. Real
    /// serial ports are \Device\SerialN; any other device (a virtual port driver's) is virtual.
    /// Returns an empty list when the map is missing.
    /// </summary>
    public static List<string> GetVirtualPortName()
    {
      List<string> names = new List<string>();
      RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
      if (key == null)
        return names;

      foreach (string device in key.GetValueNames()){
        if (!device.StartsWith(@"\Device\Serial", StringComparison.OrdinalIgnoreCase))
          names.Add((string)key.GetValue(device));
      }
      key.Close();
      return names;
    }
  }
}
