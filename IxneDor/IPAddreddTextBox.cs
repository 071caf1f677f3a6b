using System.Windows.Forms;

namespace IpAddressTextBox
{
  /// <summary>
  /// Text box for an IP address; IpText is its text.
  /// </summary>
  public class IPAddreddTextBox : TextBox
  {
    public string IpText
    {
      get{
        return Text;
      }
      set{
        Text = value;
      }
    }
  }
}
