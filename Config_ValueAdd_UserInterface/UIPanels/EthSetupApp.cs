using System;
using System.Windows.Forms;
using OblaRia;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// The Ethernet Setup page: searches the network for print servers and lists each one found
    /// with its addresses, firmware versions and address settings.
    /// </summary>
    public partial class EthSetupApp : BasePanelApp
    {
        public EthSetupApp()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DalterelDiscover discover = new DalterelDiscover();

            this.listViewServer.Items.Clear();
            if (!discover.EnumPrinterEx(this.Handle))
            {
                MessageBox.Show(Properties.ResEthSetup.MsgEthPrintServerNotFound,
                    Properties.ResEthSetup.TitleEthErrDlg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            for (int i = 0; i < discover.Count; i++)
            {
                NIC nic = discover.DscDataArray[i].nic;
                CNF cnf = discover.DscDataArray[i].cnf;
                MACADDR mac = nic.macAddr;

                ListViewItem item = new ListViewItem(nic.strName);
                item.SubItems.Add(string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                    mac.b0, mac.b1, mac.b2, mac.b3, mac.b4, mac.b5));
                item.SubItems.Add(IpAddressText(nic.ipAddr));
                item.SubItems.Add(IpAddressText(nic.subnet));
                item.SubItems.Add(IpAddressText(nic.gateway));
                item.SubItems.Add(nic.strMainVersion);
                item.SubItems.Add(nic.strBootVersion);
                item.SubItems.Add(cnf.strDhcpBootp);
                item.SubItems.Add(cnf.strRarp);
                this.listViewServer.Items.Add(item);
            }
        }

        /// <summary>
        /// Dotted text of an address, one octet per field in stored order.
        /// </summary>
        private static string IpAddressText(IPADDR ip)
        {
            return ip.b0 + "." + ip.b1 + "." + ip.b2 + "." + ip.b3;
        }
    }
}
