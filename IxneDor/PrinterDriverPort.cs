/*
 * Turns installed printer queues into the port names the UI lists. ToUiPortName picks a prefix
 * from the queue's system port name: "usbprn:" plus the queue for USB ports, "tcp:" plus the IP
 * address that GetIpAddress reads from the registry for names holding a dot, and "usbven:" for a
 * vendor class port name the system name contains. Any other name is cut at its last colon.
 * GetPortName scans the PRINTER_INFO_2 list for the queue and, for USB ports, sets as the
 * forwarding name the receipt driver of the model that shares that port.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace IxneDor
{
  public class PrinterDriverPort
  {
    public static string ToUiPortName(string queue, UsbPrinterClassPort.PRINTER_INFO_2 info)
    {
      string newName;
      string target = info.pPortName.ToLower();
      if (target.StartsWith("usb")){//USB
        newName = "usbprn:" + queue;
      }
      else if (target.Contains(".")){//Ethernet
        newName = "tcp:" + PrinterDriverPort.GetIpAddress(info.pPortName);
      }else{//端子ポートID
        List<string> names = UsbVenderClassPort.GetPortNames();
        foreach (string vcpName in names){
          // Both sides are lowercased, so the match ignores case, and the first listed vendor port
          // name found in the port name wins.
          if (target.Contains(vcpName.ToLower())){
            newName = "usbven:" + vcpName;
            return newName;
          }
        }
        //BT
        string pName = info.pPortName;
        int index = pName.LastIndexOf(":");
        if (index != -1){
          // A port name such as "COM5:" becomes "COM5".
          newName = pName.Substring(0, pName.LastIndexOf(":"));
        }else{
          newName = pName;
        }
      }
      return newName;
    }

    public static PortInfo GetPortName(string queueName, string model)
    {
      PortInfo retPort = null;
      Dictionary<string, string> usbModelName = new Dictionary<string, string>();
      List<UsbPrinterClassPort.PRINTER_INFO_2> printerInfos = UsbPrinterClassPort.GetPrinterDriverInfo();
      for (int i = 0; i < printerInfos.Count; ++i){

        //usbprn: USBポートの表示
        if (queueName == printerInfos[i].pPrinterName){
          retPort = new PortInfo("PrinterDriver",
                                          ToUiPortName(queueName, printerInfos[i]),
                                          printerInfos[i].pPortName,
                                          model,
                                          (printerInfos[i].pDriverName.Contains("Receipt")) ?
                                            "receipt" : printerInfos[i].pDriverName);
          // A USB queue keeps the loop going, so later drivers on USB ports still reach the
          // forwarding table.
          if (!printerInfos[i].pPortName.Contains("USB"))//USB以外なら検索中断。USBならエコーバックポート検索
            break;
        }

        //端子マッピング端子名取得
        if (printerInfos[i].pDriverName.Contains(model)
          && printerInfos[i].pDriverName.Contains("Receipt")
          && printerInfos[i].pPortName.Contains("USB"))
        {
          // The table is keyed by port name, so a second matching driver on the same port makes
          // Add throw ArgumentException.
          usbModelName.Add(printerInfos[i].pPortName, printerInfos[i].pDriverName);
        }
      }
      // Throws when no queue matched because retPort is null; the forwarding name is empty when
      // no receipt driver shares that USB port.
      string forwardingName;
      retPort.portForwardingName = (retPort.portNumber.Contains("USB") && usbModelName.TryGetValue(retPort.portNumber, out forwardingName)) ? forwardingName : "";

      return retPort;
    }

    public static string GetIpAddress(string queue)
    {
      string retIp = "";
      try
      {

        RegistryKey key = Registry.LocalMachine.OpenSubKey(
          @"SYSTEM\CurrentControlSet\Control\Print\Monitors\Standard TCP/IP Port\Ports");
        if (key != null)
        {
          string[] names = key.GetSubKeyNames();
          foreach (string name in names)
          {
            // Subkey names are compared exactly, so case must match.
            if (name == queue)
            {
              RegistryKey subKey = key.OpenSubKey(name);
              retIp = (string)subKey.GetValue("IPAddress");
              break;
            }
          }
        }
      }
      catch
      {
        // Any failure returns the empty string.
        ;
      }

      return retIp;
    }
  }
}
