/*
 * Lists image entries read from an XML settings file and previews the selected one. The
 * constructor reads the XML file path and the image folder from the local-machine registry into
 * static fields, then LoadXML fills the list view with one row per child node of the Images
 * element. Each entry must supply all twelve known settings, and a computed size column is added
 * after them. Clicking or selecting a row copies that row into the shared LogoData object and
 * hands it to a FrmConvertImage form, whose output picture becomes the preview. Other code reads
 * the first selected row through SelectItemName, GetImageInfo and SetSelectLogoData.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Config_ValueAdd_UserInterface.Properties;
using Microsoft.Win32;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    class FilteredModel
    {
        public String ModelName;
        public bool blFilter;
    };

    public partial class ImagePanel : UserControl
    {
        private const String ImageTag = "configuration/Images";
        private const String AddMakeName = "Image";
        /// <summary>
        /// These are static, so the paths read by the latest panel's constructor are seen by every
        /// instance and by other classes in the assembly.
        /// </summary>
        internal static String ImageListXMLPath;
        internal static String ImageListFolderPath;

        ArrayList ImageList = new ArrayList();
        /// <summary>
        /// Replaced on each loop pass by the settings list that getSettingListFromXml returns for
        /// one entry.
        /// </summary>
        ArrayList aryImageList = new ArrayList();
        xmlInformation XMLInfo = new xmlInformation();

        /// <summary>
        /// Count of child nodes under the Images element; both LoadXML and isExistImage rewrite it.
        /// </summary>
        int regcount;
        /// <summary>
        /// Scratch holders for the entry LoadXML is reading; they are overwritten per entry and
        /// never cleared.
        /// </summary>
        String strListV_ID;
        String strListV_Name;
        String strListV_CopyName;
        String strListV_Hight;
        String strListV_Width;
        String strListV_Convert;
        String strListV_Para1;
        String strListV_Para2;
        String strListV_Para3;
        String strListV_ColorType;
        String strListV_BlackData;
        String strListV_ImageType;
        /// <summary>
        /// A single LogoData reused for every preview; SetSelectLogoData overwrites it from the
        /// selected row each time.
        /// </summary>
        LogoData predata = new LogoData();

        public ImagePanel()
        {
            InitializeComponent();

            // GetPathReg must run first because LoadXML reads ImageListXMLPath, which GetPathReg
            // sets.
            GetPathReg();
            LoadXML();
        }

        // Function to Get the App folder and XML file path from Registry.
        private void GetPathReg()
        {
            RegistryKey baseRegkey = Registry.LocalMachine;
            // OpenSubKey opens the key read-only and returns null when it does not exist.
            RegistryKey appkey = baseRegkey.OpenSubKey(@"SOFTWARE\\MivaDex\\HSP7000\\Configuration");
            if (appkey == null)
            {
                ImageListFolderPath = null;
                ImageListXMLPath = null;
                MessageBox.Show(ResCommonStrings.ImageList_LoadErr, ResCommonStrings.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // GetValue returns null for a missing value name, and the string cast throws
            // InvalidCastException if the value is stored as another type.
            ImageListFolderPath = (String)appkey.GetValue("Imagelist Directory");
            ImageListXMLPath = (String)appkey.GetValue("Imagelist Path");

            // A missing value shows the same error but keeps whichever path was found, and the key
            // is still closed below.
            if ((ImageListFolderPath == null) || (ImageListXMLPath == null))
            {
                MessageBox.Show(ResCommonStrings.ImageList_LoadErr, ResCommonStrings.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            appkey.Close();

        }

        internal void LoadXML()
        {
            // Both collections are cleared first, so calling LoadXML again rebuilds the list
            // instead of appending to it.
            listView1.Items.Clear();
            aryImageList.Clear();

            int adjItem = 0;

            // The number of child node under configuration/Images/
            regcount = XMLInfo.getChildNodeCnt(ImageListXMLPath, ImageTag);
            
            // The loop index i also serves as the row index into listView1.Items. This holds
            // because an incomplete entry returns from the method before any row could be skipped.
            for (int i = 0; i < regcount; i++)
            {   

                // Counts matched setting names in this entry. Unknown names fall through the
                // switch untouched, and a name that appears twice is counted twice.
                int chkitemcnt = 0;
                // The config path will be "configuration/Images/Image1/", "configuration/Images/Image2/",......
                adjItem = i + 1;

                // Get value from XML with "Name", "ID" ......
                aryImageList = XMLInfo.getSettingListFromXml(ImageListXMLPath, ImageTag + "/" + AddMakeName + adjItem.ToString());

                foreach (xmlInformation.DefaultConfigList1 setting in aryImageList)
                {
                    switch (setting.strXMLsettingName)
                    {
                        case "Name":
                            strListV_Name = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "ID":
                            strListV_ID = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "CopyName":
                            strListV_CopyName = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Height":
                            strListV_Hight = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Width":
                            strListV_Width = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Convert":
                            strListV_Convert = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Para1":
                            strListV_Para1 = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Para2":
                            strListV_Para2 = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Para3":
                            strListV_Para3 = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "ColorType":
                            strListV_ColorType = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "Black Data":
                            strListV_BlackData = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;

                        case "ImageType":
                            strListV_ImageType = setting.strXMLsettingValue;
                            chkitemcnt++;
                            break;
                    }

                }


                // If we get 12 items, which mean the XML entry is what we wanted.
                if (chkitemcnt == 12)
                {
                    // Rows are built in column order: Name is the item text, subitems 1 to 11 hold
                    // ID through ImageType, and subitem 12 holds the size. The SubItems indices
                    // used later in this class depend on this order.
                    listView1.Items.Add(strListV_Name);
                    listView1.Items[i].SubItems.Add(strListV_ID);
                    listView1.Items[i].SubItems.Add(strListV_CopyName);
                    listView1.Items[i].SubItems.Add(strListV_Hight);
                    listView1.Items[i].SubItems.Add(strListV_Width);
                    listView1.Items[i].SubItems.Add(strListV_Convert);
                    listView1.Items[i].SubItems.Add(strListV_Para1);
                    listView1.Items[i].SubItems.Add(strListV_Para2);
                    listView1.Items[i].SubItems.Add(strListV_Para3);
                    listView1.Items[i].SubItems.Add(strListV_ColorType);
                    listView1.Items[i].SubItems.Add(strListV_BlackData);
                    listView1.Items[i].SubItems.Add(strListV_ImageType);

                    int tmpW, tmpH, tmpWmm, tmpHmm;

                    // Convert.ToInt32 returns 0 for null and throws FormatException for
                    // non-numeric text; neither case is caught here.
                    tmpW = Convert.ToInt32(strListV_Width);
                    tmpH = Convert.ToInt32(strListV_Hight);
                    // A Receipt image uses integer division by 8, so the result is truncated; for
                    // example, a width of 576 gives 72 and a height of 123 gives 15.
                    if (strListV_ImageType == "Receipt")
                    {
                        tmpWmm = tmpW / 8;
                        tmpHmm = tmpH / 8;
                    }
                    else
                    {
                        // Other image types divide by 6.35 and round up; for example, 100 gives
                        // 15.75, which becomes 16.
                        tmpWmm = (int)Math.Ceiling((double)tmpW / 6.35);
                        tmpHmm = (int)Math.Ceiling((double)tmpH / 6.35);
                    }

                    // For example, the values above produce "72mm x 15mm".
                    listView1.Items[i].SubItems.Add(tmpWmm.ToString() + "mm x " + tmpHmm.ToString() + "mm");
                }

                // Error handling, If we not got "12" items.
                else
                {
                    // A broken entry shows an error, passes the whole Images path to
                    // deleteListFromXml, and stops loading. Rows already added stay in the list.
                    MessageBox.Show(ResCommonStrings.ImageList_Broken, ResCommonStrings.Err, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    XMLInfo.deleteListFromXml(ImageListXMLPath, ImageTag);
                    return;
                }


            }
        }

        // Default item when Form load.
        private void ImagePanel_Load(object sender, EventArgs e)
        {
            // Selecting the first row raises SelectedIndexChanged, which draws its preview. Focus
            // lets the arrow keys move through the list at once.
            if (listView1.Items.Count > 0)
            {
                listView1.Items[0].Selected = true;
            }
            listView1.Focus();
        }

        public int ItemCount
        {
            // Counts rows shown, which can be fewer than the XML entries if loading stopped at a
            // broken entry.
            get { return listView1.Items.Count; }
        }

        public String SelectItemName
        {
            get {
                // With no row selected, SelectedItems[0] throws ArgumentOutOfRangeException, which
                // is caught here so an empty string is returned.
                try
                {
                    return listView1.SelectedItems[0].Text;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Both the Click and SelectedIndexChanged handlers redraw the preview. A click that also
        /// changes the selection renders it twice, and clicking the current row redraws it.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            SelectlistViewImages();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectlistViewImages();
        }

        private void SelectlistViewImages()
        {
            if (listView1.Items.Count != 0)
            {
                // The preview is cleared first, so a row with no size or no image file shows an
                // empty preview.
                picPreview.Image = null;
                // If the selected width and height have some string.
                if (listView1.SelectedItems.Count != 0)
                {
                    // Subitem 4 is Width and subitem 3 is Height.
                    if ((listView1.SelectedItems[0].SubItems[4].Text != "") &&
                        (listView1.SelectedItems[0].SubItems[3].Text != ""))
                    {
                        // Do we have a proper image file?
                        if (!File.Exists(ImageListFolderPath + "\\" + listView1.SelectedItems[0].SubItems[2].Text))
                        {
                            return;
                        }

                        FrmConvertImage frmConvertImage = new FrmConvertImage();
                        // Must run before Set, which reads predata. Its Int32.Parse calls sit
                        // outside the try below.
                        SetSelectLogoData();

                        // Preview the image to be uploaded
                        try
                        {
                            frmConvertImage.Set(predata);
                            picPreview.Image = frmConvertImage.picOut.Image;
                        }

                        // Error handling.
                        catch
                        {
                            frmConvertImage.Dispose();
                        }

                        frmConvertImage.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Requires a selected row, because SelectedItems[0] throws when none is selected. The ref
        /// arguments receive subitems 1 to 11 in column order; the Name text and the size column
        /// are not returned.
        /// </summary>
        public void GetImageInfo(ref String strSelect_ID, ref String strSelect_CopyName, ref String strSelect_Hight, ref String strSelect_Width,
                                 ref String strSelect_Convert, ref String strSelect_Para1, ref String strSelect_Para2, ref String strSelect_Para3, 
                                 ref String strSelect_ColorType, ref String strSelect_BlackData, ref String strSelect_ImageType)
        {
            strSelect_ID = listView1.SelectedItems[0].SubItems[1].Text;
            strSelect_CopyName = listView1.SelectedItems[0].SubItems[2].Text;
            strSelect_Hight = listView1.SelectedItems[0].SubItems[3].Text;
            strSelect_Width = listView1.SelectedItems[0].SubItems[4].Text;
            strSelect_Convert = listView1.SelectedItems[0].SubItems[5].Text;
            strSelect_Para1 = listView1.SelectedItems[0].SubItems[6].Text;
            strSelect_Para2 = listView1.SelectedItems[0].SubItems[7].Text;
            strSelect_Para3 = listView1.SelectedItems[0].SubItems[8].Text;
            strSelect_ColorType = listView1.SelectedItems[0].SubItems[9].Text;
            strSelect_BlackData = listView1.SelectedItems[0].SubItems[10].Text;
            strSelect_ImageType = listView1.SelectedItems[0].SubItems[11].Text;
        }

        /// <summary>
        /// Requires a selected row, like GetImageInfo. Width, height and the three Para values go
        /// through Int32.Parse, which throws FormatException for non-numeric text; Name and
        /// CopyName are copied as text.
        /// </summary>
        public void SetSelectLogoData()
        {
            predata.LogoName = listView1.SelectedItems[0].Text;
            predata.FileName = listView1.SelectedItems[0].SubItems[2].Text;
            predata.width = Int32.Parse(listView1.SelectedItems[0].SubItems[4].Text);
            predata.height = Int32.Parse(listView1.SelectedItems[0].SubItems[3].Text);
            predata.convertkind = listView1.SelectedItems[0].SubItems[5].Text;
            predata.para1 = Int32.Parse(listView1.SelectedItems[0].SubItems[6].Text);
            predata.para2 = Int32.Parse(listView1.SelectedItems[0].SubItems[7].Text);
            predata.para3 = Int32.Parse(listView1.SelectedItems[0].SubItems[8].Text);
        }

        /// <summary>
        /// Reads the XML file afresh rather than the list view, and overwrites regcount as it does
        /// so.
        /// </summary>
        public bool isExistImage()
        {
            // Counter - Number of images under XML
            regcount = XMLInfo.getChildNodeCnt(ImageListXMLPath, ImageTag);

            if (regcount > 0) return true;
            else return false;
        }
    }
}
