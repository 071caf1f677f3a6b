namespace IxneDor
{
  /// <summary>
  /// One port as the port list records it: its kind ("com", "lpt", "usbprn", "usbven", "tcp",
  /// "PrinterDriver" or ""), the raw name shown in the port combo, and the extra values the
  /// PortList entry keeps.
  /// </summary>
  public class PortInfo
  {
    public string portType;
    public string portName;
    public string portNumber;
    public string model;
    public string station;
    public string portForwardingName;

    public PortInfo(string portType, string portName, string portNumber, string model, string station)
      : this(portType, portName, portNumber, model, station, "")
    {
    }

    public PortInfo(string portType, string portName, string portNumber, string model, string station, string portForwardingName)
    {
      this.portType = portType;
      this.portName = portName;
      this.portNumber = portNumber;
      this.model = model;
      this.station = station;
      this.portForwardingName = portForwardingName;
    }
  }
}
