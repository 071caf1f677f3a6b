using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// The Wall Mount page of the value-add window: whether the wall mount plug-in (WallMountGAF2)
    /// prints for a printer mounted on a wall, kept in the configuration's WallMountGAF section.
    /// </summary>
    public partial class WallMountApp : BasePanelApp
    {
        private const string xpath_WallMountGAF = "configuration/WallMountGAF";

        public WallMountApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Anything but "true" in the file, a missing setting included, leaves the box unticked.
        /// </summary>
        public void LoadXML(string filename)
        {
            xmlInformation objXmlInfo = new xmlInformation();
            chkWallMount.Checked = objXmlInfo.getXMLValue(filename, xpath_WallMountGAF + "/setting", "Wall Mount").ToLower() == "true";
        }

        /// <summary>
        /// The section is emptied first, so the setting is written once.
        /// </summary>
        public void SaveXML(string filename)
        {
            xmlInformation objXmlInfo = new xmlInformation();
            objXmlInfo.deleteListFromXml(filename, xpath_WallMountGAF);
            objXmlInfo.add1LineToXML(filename, xpath_WallMountGAF, "Wall Mount", "string", chkWallMount.Checked ? "true" : "false");
        }

        private void chkWallMount_CheckedChanged(object sender, EventArgs e)
        {
            StarPortEmpV.Instance.isModifiedItems = true;
        }
    }
}
