namespace IxneDor
{
  /// <summary>
  /// Port type values kept outside RalleMexPortsType. They are RalleMexPortsType values, so they
  /// combine with the enum's members by bitwise OR.
  /// </summary>
  public static class RalleMexPortsTypeEx
  {
    /// <summary>
    /// The USB ports OPOS drives through the vendor class device (PortNameCnv's USB interface).
    /// </summary>
    public const RalleMexPortsType OPOSUSBType = RalleMexPortsType.usbVender | RalleMexPortsType.oposNames;
  }
}
