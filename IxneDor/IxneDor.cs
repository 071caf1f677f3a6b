using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxneDor
{
  /// <summary>
  /// Port combo over the management XML's PortList. Its items are the raw port names ("COM1",
  /// "LPT1", "usbprn:&lt;queue&gt;", "usbven:&lt;n&gt;", "tcp:&lt;address&gt;"), so SelectedItem is
  /// the name the PortList entry and the callers use.
  /// </summary>
  public class IxneDor : ComboBox
  {
    private PortDB portDB;
    private string device = "";
    private RalleMexPortsType displayTypes = RalleMexPortsType.none;

    /// <summary>
    /// Uses the PortList of xmlPath for the device. The items change only when DisplayTypes is
    /// set next.
    /// </summary>
    public void SetPortDB(string xmlPath, string device)
    {
      this.portDB = new PortDB(xmlPath, device);
      this.device = device;
    }

    /// <summary>
    /// The port types listed. Setting it refills the items from the PortList and keeps the
    /// selected port when it is still listed, else selects the first; with the oposNames bit the
    /// items are the OPOS names (ToOposPortName) and ports without one are left out. Before
    /// SetPortDB only the value is kept (designers set it first).
    /// </summary>
    public RalleMexPortsType DisplayTypes
    {
      get{
        return displayTypes;
      }
      set{
        displayTypes = value;
        if (portDB == null)
          return;

        object selected = SelectedItem;
        BeginUpdate();
        Items.Clear();
        foreach (PortInfo info in portDB.LoadDisplayPortNames(value, device)){
          string name = ((value & RalleMexPortsType.oposNames) != 0) ? ToOposPortName(info.portName) : info.portName;
          if (name != null)
            Items.Add(name);
        }
        EndUpdate();
        if (selected != null && Items.Contains(selected))
          SelectedItem = selected;
        else if (Items.Count > 0)
          SelectedIndex = 0;
      }
    }

    /// <summary>
    /// While ports are listed one stays selected, as the callers read SelectedItem unchecked: a
    /// selection cleared, or set to a port that is not listed, goes to the first port.
    /// </summary>
    protected override void OnSelectedIndexChanged(EventArgs e)
    {
      if (SelectedIndex == -1 && Items.Count > 0)
        SelectedIndex = 0;
      else
        base.OnSelectedIndexChanged(e);
    }

    /// <summary>
    /// The name the OPOS register (PortNameCnv) gives a raw port name: "COM1" and "LPT1" stay,
    /// "usbven:COM3" gives "COM3:DALTEREL USB Device" and "tcp:127.0.0.1" gives
    /// "TCP/IP:127.0.0.1". Other ports (usbprn:…) have none: null.
    /// </summary>
    private static string ToOposPortName(string name)
    {
      string lower = name.ToLower();
      if (lower.StartsWith("com") || lower.StartsWith("lpt"))
        return name;
      if (lower.StartsWith("usbven:"))
        return name.Substring("usbven:".Length) + ":DALTEREL USB Device";
      if (lower.StartsWith("tcp:"))
        return "TCP/IP:" + name.Substring("tcp:".Length);
      return null;
    }

    /// <summary>
    /// The selected port as the JavaPOS lists show it: the OPOS name (ToOposPortName) of a COM,
    /// LPT, usbven or tcp port, and for "usbprn:&lt;name&gt;" the USB port of the first spooler queue
    /// whose driver name contains the name, then ":" and the name; "" for any other port.
    /// </summary>
    public string SelectedItemRaw
    {
      get{
        string name = (string)SelectedItem;
        if (name.ToLower().StartsWith("usbprn:")){
          string queue = name.Substring("usbprn:".Length);
          foreach (UsbPrinterClassPort.PRINTER_INFO_2 info in UsbPrinterClassPort.GetPrinterDriverInfo()){
            if (info.pDriverName.IndexOf(queue) >= 0 && info.pPortName.IndexOf("USB") >= 0)
              return info.pPortName + ":" + queue;
          }
        }
        return ToOposPortName(name) ?? "";
      }
    }

    /// <summary>
    /// Scans the ports of this machine that types selects: serial ports (real ones, and the
    /// virtual ones ExSerialPort lists), parallel ports from the parallel device map, the spooler's
    /// queues on USB ports, the vendor class USB devices, and the TCP ports already in the
    /// PortList of xmlPath for the device. The items are not changed.
    /// </summary>
    public List<PortInfo> Load(string xmlPath, string device, RalleMexPortsType types)
    {
      List<PortInfo> ports = new List<PortInfo>();
      // Driver names contain the part of the device name before its first "_".
      string modelPart = device.Split('_')[0];

      // Serial
      List<string> virtualPorts = ExSerialPort.GetVirtualPortName();
      if ((types & RalleMexPortsType.serialReal) != 0){
        foreach (string name in SerialPort.GetPortNames()){
          if (!virtualPorts.Contains(name))
            ports.Add(new PortInfo("com", name, "", "", ""));
        }
      }
      if ((types & RalleMexPortsType.serialVirtual) != 0){
        foreach (string name in virtualPorts)
          ports.Add(new PortInfo("com", name, "", "", ""));
      }

      // Parallel: the map's values are "\Device\ParallelN" = "\DosDevices\LPTn"
      if ((types & RalleMexPortsType.parallel) != 0){
        RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\PARALLEL PORTS");
        if (key != null){
          foreach (string deviceName in key.GetValueNames()){
            string dosName = (string)key.GetValue(deviceName);
            ports.Add(new PortInfo("lpt", dosName.Substring(dosName.LastIndexOf('\\') + 1), "", "", ""));
          }
          key.Close();
        }
      }

      // USB printer class: the queue's port is the port number, its driver the model, and a
      // receipt driver of the device on the same USB port the forwarding name
      if ((types & RalleMexPortsType.usbPrinterClass) != 0){
        List<UsbPrinterClassPort.PRINTER_INFO_2> printers = UsbPrinterClassPort.GetPrinterDriverInfo();
        foreach (UsbPrinterClassPort.PRINTER_INFO_2 info in printers){
          if (!info.pPortName.ToLower().StartsWith("usb"))
            continue;
          string forwarding = "";
          foreach (UsbPrinterClassPort.PRINTER_INFO_2 other in printers){
            if (other.pPortName == info.pPortName && other.pDriverName.Contains(modelPart)
              && other.pDriverName.Contains("Receipt"))
              forwarding = other.pDriverName;
          }
          ports.Add(new PortInfo("usbprn", PrinterDriverPort.ToUiPortName(info.pPrinterName, info),
                                 info.pPortName, info.pDriverName, "", forwarding));
        }
      }

      // USB vendor class
      if ((types & RalleMexPortsType.usbVender) != 0){
        foreach (string name in UsbVenderClassPort.GetPortNames())
          ports.Add(new PortInfo("usbven", "usbven:" + name, "", "", ""));
      }

      // TCP
      if ((types & RalleMexPortsType.tcp) != 0)
        ports.AddRange(new PortDB(xmlPath, device).GetEthernetPortNames(device));

      return ports;
    }

    /// <summary>
    /// The port of the printer queue, as PrinterDriverPort.GetPortName gives it for the first
    /// part of the device name (as PortDB.CanShow passes it).
    /// </summary>
    public PortInfo GetPrinterDriverPort(string queue, string device)
    {
      return PrinterDriverPort.GetPortName(queue, device.Split('_')[0]);
    }

    /// <summary>
    /// Turns the port emulator's stored form "portNumber:portName" into "portName (portNumber)".
    /// A raw port name with no number in front ("COM1", "tcp:…", "usbprn:…", "usbven:…") is
    /// returned as it is, and an empty number is dropped.
    /// </summary>
    public static string ToUiDiData(string data)
    {
      string lower = data.ToLower();
      int index = data.IndexOf(':');
      if (index < 0 || lower.StartsWith("tcp:") || lower.StartsWith("usbprn:") || lower.StartsWith("usbven:"))
        return data;

      string number = data.Substring(0, index);
      string name = data.Substring(index + 1);
      return (number == "") ? name : name + " (" + number + ")";
    }
  }
}
