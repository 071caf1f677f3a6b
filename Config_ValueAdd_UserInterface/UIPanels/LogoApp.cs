/*
 * Keeps two in-memory setting lists, one for the top logo section and one for the bottom, and
 * mirrors each into a list view and a print-mode combo. The add, delete and mode handlers edit one
 * list in place, rebuild its view through m_setUi, and set the shared isModifiedItems flag on
 * StarPortEmpV.Instance. LoadXML replaces both lists from the XML file and SaveXML writes them
 * back, each section under its own path. The handlers depend on the layout set by
 * SetDefaultArrayListSetting: images numbered from 1 without gaps, each name before its alignment,
 * and "Print Mode" last.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Panel that edits the top and bottom receipt logo lists and loads them from, and saves them
    /// to, the XML configuration file.
    /// </summary>
    public class LogoApp : BasePanelApp
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shows one row per top image pair in list order, so row i holds the entries at list
        /// indices 2i + 1 and 2i + 2. For example, row 0 uses indices 1 and 2.
        /// </summary>
        private System.Windows.Forms.ListView lstTopImageView;
        private System.Windows.Forms.Label lblTopImage;
        private System.Windows.Forms.Button btnTopImageAdd;
        private System.Windows.Forms.Button btnTopImageDelete;
        /// <summary>
        /// Index 0 stands for the "all" print mode and index 1 for "cycle". The item texts come
        /// from resources.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTopImageMode;
        private System.Windows.Forms.ComboBox cmbBottomImageMode;
        private System.Windows.Forms.Button btnBottomImageDelete;
        private System.Windows.Forms.Button btnBottomImageAdd;
        private System.Windows.Forms.Label lblBottomImage;
        /// <summary>
        /// Bottom counterpart of lstTopImageView, with the same row-to-index mapping.
        /// </summary>
        private System.Windows.Forms.ListView lstBottomImageView;
        private System.Windows.Forms.ColumnHeader columnTopImageImageName;
        private System.Windows.Forms.ColumnHeader columnTopImageAlignment;
        private System.Windows.Forms.ColumnHeader columnBottomImageImageName;
        private System.Windows.Forms.ColumnHeader columnBottomImageAlignment;

        /// <summary>
        /// Each list is laid out as "Cycle Number", then one pair per image ("Image n", then "Image
        /// n Alignment") with n counting up from 1, then "Print Mode" last. Count is therefore
        /// always 2 + 2 * image count.
        /// </summary>
        private ArrayList BottomLogoSettingList = new ArrayList();

        /// <summary>
        /// Top counterpart of BottomLogoSettingList, with the same layout. Its default "Cycle
        /// Number" entry is typed "string", where the bottom default is typed "uint32".
        /// </summary>
        private ArrayList TopLogoSettingList = new ArrayList();

        /// <summary>
        /// Shared helper that reads, deletes or writes one list section of the XML file per call.
        /// Each call is addressed by a file name and a section path from MyConstants.
        /// </summary>
        private xmlInformation xmlInfo = new xmlInformation();

        public LogoApp()
        {
            // Creates the controls and wires every handler, so the calls below can already raise
            // them.
            InitializeComponent();

            // Must run before m_setUi, because m_setUi builds the rows and the mode combo from
            // these lists.
            SetDefaultArrayListSetting();

            // Setting the mode combo's SelectedIndex here raises its SelectedIndexChanged handler.
            // That handler rewrites the last list entry and sets isModifiedItems.
            m_setUi(MyConstants.ST_TOP);
            m_setUi(MyConstants.ST_BOTTOM);

            // No row is selected yet, so there is nothing to delete.
            btnTopImageDelete.Enabled = false;
            btnBottomImageDelete.Enabled = false;
        }

        /// <summary>
        /// Wired to Load but empty. The panel's state comes from the constructor and from LoadXML.
        /// </summary>
        private void LogoApp_Load(object sender, EventArgs e)
        {
        }

        private void btnTopImageAdd_Click(object sender, EventArgs e)
        {
            // Used here only to check that the image store is not empty.
            ImagePanel imagePanel = new ImagePanel();
            // Adding a logo needs at least one stored image to pick from.
            if (!imagePanel.isExistImage())
            {
                // Returns before any dialog opens, so nothing is changed or marked modified.
                MessageBox.Show(ResCommonStrings.ImageList_NoList, ResCommonStrings.ImageList_NoListTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmLogoAddImage frmLogoAddImage = new FrmLogoAddImage();
            DialogResult dlgResult;

            // ShowDialog blocks until the dialog closes, and its DialogResult is read afterwards
            // to decide whether to insert.
            frmLogoAddImage.ShowDialog(this);//表示
            dlgResult = frmLogoAddImage.DialogResult;                       //for get DialogResult

            // Any result other than OK leaves the list, the rows and the modified flag unchanged.
            if (dlgResult == DialogResult.OK) 
            {
                // Next image number. With 2 images Count is 6, so iCount = (6 - 2) / 2 + 1 = 3.
                int iCount = (TopLogoSettingList.Count - 2) / 2 + 1;

                // Inserting at Count - 1 keeps "Print Mode" last. The name entry must go in before
                // its alignment, because m_setUi pairs them in that order.
                TopLogoSettingList.Insert(TopLogoSettingList.Count - 1, new xmlInformation.DefaultConfigList1
                                                    ( "Image " + iCount,   
                                                    "string",  
                                                    frmLogoAddImage.ImageName));                       

                TopLogoSettingList.Insert(TopLogoSettingList.Count - 1, new xmlInformation.DefaultConfigList1
                                                    ("Image " + iCount + " Alignment",      
                                                    "string",  
                                                    frmLogoAddImage.Alignment));

                // Rebuild first so that the new row exists before it is selected below.
                m_setUi(MyConstants.ST_TOP);

                // The new image is the last row, at index iCount - 1.
                lstTopImageView.Items[iCount - 1].Selected = true;
                lstTopImageView.Focus();

                // Unsaved changes are tracked on the shared StarPortEmpV instance rather than on
                // this panel.
                StarPortEmpV.Instance.isModifiedItems = true;
            }

            // ShowDialog does not dispose the form when it closes, so it is released here whether
            // or not an image was added.
            frmLogoAddImage.Dispose();
        }

        private void btnBottomImageAdd_Click(object sender, EventArgs e)
        {
            // Mirror of btnTopImageAdd_Click that edits BottomLogoSettingList and
            // lstBottomImageView instead.
            ImagePanel imagePanel = new ImagePanel();
            if (!imagePanel.isExistImage())
            {
                MessageBox.Show(ResCommonStrings.ImageList_NoList, ResCommonStrings.ImageList_NoListTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FrmLogoAddImage frmLogoAddImage = new FrmLogoAddImage();
            DialogResult dlgResult;

            frmLogoAddImage.ShowDialog(this);  //表示
            dlgResult = frmLogoAddImage.DialogResult;                       //for get DialogResult

            if (dlgResult == DialogResult.OK)
            {
                // Same numbering and insert order as the top list.
                int iCount = (BottomLogoSettingList.Count - 2) / 2 + 1;

                BottomLogoSettingList.Insert(BottomLogoSettingList.Count - 1, new xmlInformation.DefaultConfigList1
                                                ("Image " + iCount,
                                                "string",
                                                frmLogoAddImage.ImageName));

                BottomLogoSettingList.Insert(BottomLogoSettingList.Count - 1, new xmlInformation.DefaultConfigList1
                                                ("Image " + iCount + " Alignment",      
                                                "string",  
                                                frmLogoAddImage.Alignment));

                m_setUi(MyConstants.ST_BOTTOM);

                // iCount - 1 is the new row, because the rebuild adds one row per numbered pair.
                // With 3 images, row 2 is selected.
                lstBottomImageView.Items[iCount - 1].Selected = true;
                lstBottomImageView.Focus();

                StarPortEmpV.Instance.isModifiedItems = true;
            }

            frmLogoAddImage.Dispose();
        }

        private void btnTopImageDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is false, so once past this check SelectedItems[0] is the only selected
            // row.
            if (lstTopImageView.SelectedItems.Count == 0)
            {
                return;
            }

            // The resource text carries a "Name" token, which is replaced by the selected image
            // name.
            if (MessageBox.Show(ResCommonStrings.ImageList_DeleteImage.Replace("Name", lstTopImageView.SelectedItems[0].Text), ResCommonStrings.Del,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // List index of the selected "Image k" entry. Row 0 maps to index 1, row 2 to
                // index 5.
                int selectNum = lstTopImageView.SelectedItems[0].Index * 2 + 1;
                // Row to reselect once the list view has been rebuilt.
                int deleteNum = lstTopImageView.SelectedItems[0].Index;
                // Number that the first later image takes after renumbering. Deleting row 0 gives
                // 1.
                int insertNum = lstTopImageView.SelectedItems[0].Index + 1;
                // Number that the first later image has now. Deleting row 0, which is "Image 1",
                // gives 2.
                int isSelectNum = lstTopImageView.SelectedItems[0].Index + 1 + 1;

                // The first RemoveAt shifts the alignment entry into selectNum, so the same index
                // is removed twice.
                TopLogoSettingList.RemoveAt(selectNum);
                TopLogoSettingList.RemoveAt(selectNum);

                // A snapshot is looped over because the loop removes and inserts entries in the
                // live list.
                xmlInformation.DefaultConfigList1[] arrClass1 = (xmlInformation.DefaultConfigList1[])TopLogoSettingList.ToArray(typeof(xmlInformation.DefaultConfigList1));
                // The snapshot keeps list order, so each later pair is met name first, then
                // alignment, which the index steps below rely on.
                foreach (xmlInformation.DefaultConfigList1 dc1 in arrClass1)
                {
                    // Later images move down one number. With 3 images, deleting row 0 renames
                    // "Image 2" to "Image 1" at index 1.
                    if (dc1.strXMLsettingName == "Image " + isSelectNum)
                    {
                        // With 3 images, deleting row 1 sets selectNum to 3. After the two
                        // removals, index 3 holds "Image 3", which is replaced here by "Image 2"
                        // with the same value.
                        TopLogoSettingList.RemoveAt(selectNum);
                        TopLogoSettingList.Insert(selectNum, new xmlInformation.DefaultConfigList1("Image " + insertNum, "string", dc1.strXMLsettingValue));
                    }
                    if (dc1.strXMLsettingName == "Image " + isSelectNum + " Alignment")
                    {
                        // In that trace, "Image 3 Alignment" sits at index 4, which is selectNum +
                        // 1, and becomes "Image 2 Alignment".
                        TopLogoSettingList.RemoveAt(selectNum + 1);
                        TopLogoSettingList.Insert(selectNum + 1, new xmlInformation.DefaultConfigList1("Image " + insertNum + " Alignment", "string", dc1.strXMLsettingValue));

                        // One pair is done, so step to the next name/alignment slot and the next
                        // numbers.
                        insertNum++; isSelectNum++; selectNum++; selectNum++;
                    }
                }

                // Renumbering has to finish first, because m_setUi stops matching rows at the
                // first gap in the numbers.
                m_setUi(MyConstants.ST_TOP);

                // Reselect the same row, or the one before it if the last row was deleted. -1
                // means the list is now empty.
                if (deleteNum >= lstTopImageView.Items.Count)
                {
                    deleteNum--;
                }
                if (deleteNum >= 0)
                {
                    // With 3 rows, deleting row 2 leaves 2 rows, so deleteNum steps back to 1 and
                    // that row is selected.
                    lstTopImageView.Items[deleteNum].Selected = true;
                    lstTopImageView.Focus();
                }
                else
                {
                    // Nothing is left to select, so the button is disabled here directly.
                    btnTopImageDelete.Enabled = false;
                }
            }

            StarPortEmpV.Instance.isModifiedItems = true;
        }

        private void btnBottomImageDelete_Click(object sender, EventArgs e)
        {
            if (lstBottomImageView.SelectedItems.Count == 0)
            {
                return;
            }

            if (MessageBox.Show(ResCommonStrings.ImageList_DeleteImage.Replace("Name", lstBottomImageView.SelectedItems[0].Text), ResCommonStrings.Del,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Same index arithmetic and renumbering as the top delete.
                int selectNum = lstBottomImageView.SelectedItems[0].Index * 2 + 1;
                int deleteNum = lstBottomImageView.SelectedItems[0].Index;
                int insertNum = lstBottomImageView.SelectedItems[0].Index + 1;
                int isSelectNum = lstBottomImageView.SelectedItems[0].Index + 1 + 1;

                BottomLogoSettingList.RemoveAt(selectNum);
                BottomLogoSettingList.RemoveAt(selectNum);

                xmlInformation.DefaultConfigList1[] arrClass1 = (xmlInformation.DefaultConfigList1[])BottomLogoSettingList.ToArray(typeof(xmlInformation.DefaultConfigList1));
                foreach (xmlInformation.DefaultConfigList1 dc1 in arrClass1)
                {
                    if (dc1.strXMLsettingName == "Image " + isSelectNum)
                    {
                        BottomLogoSettingList.RemoveAt(selectNum);
                        BottomLogoSettingList.Insert(selectNum, new xmlInformation.DefaultConfigList1("Image " + insertNum, "string", dc1.strXMLsettingValue));
                    }
                    if (dc1.strXMLsettingName == "Image " + isSelectNum + " Alignment")
                    {
                        BottomLogoSettingList.RemoveAt(selectNum + 1);
                        BottomLogoSettingList.Insert(selectNum + 1, new xmlInformation.DefaultConfigList1("Image " + insertNum + " Alignment", "string", dc1.strXMLsettingValue));

                        insertNum++; isSelectNum++; selectNum++; selectNum++;
                    }
                }

                m_setUi(MyConstants.ST_BOTTOM);

                if (deleteNum >= lstBottomImageView.Items.Count)
                {
                    deleteNum--;
                }
                if (deleteNum >= 0)
                {
                    lstBottomImageView.Items[deleteNum].Selected = true;
                    lstBottomImageView.Focus();
                }
                else
                {
                    btnBottomImageDelete.Enabled = false;
                }
            }

            StarPortEmpV.Instance.isModifiedItems = true;
        }

        /// <summary>
        /// Rebuilds the rows of one list (ST_TOP or ST_BOTTOM) and its mode combo from the setting
        /// list.
        /// </summary>
        private bool m_setUi(int iSt)
        {            
            // Stays false only for an iSt that is neither ST_TOP nor ST_BOTTOM.
            bool result = false;

            // Next image number expected. It advances only when that number's alignment entry is
            // found, so rows come out in number order.
            int iCount = 1;
            // Holds the last matched name until its alignment entry turns it into a row. It is not
            // reset between rows.
            string strName = "";
            try
            {
                switch (iSt)
                {
                    case MyConstants.ST_TOP:
                        {
                            // Clearing first makes each call replace the rows instead of appending
                            // to them.
                            lstTopImageView.Items.Clear();

                            // The loop runs over every entry, including "Cycle Number" and "Print
                            // Mode", which match neither image pattern.
                            foreach (xmlInformation.DefaultConfigList1 dClass in TopLogoSettingList)
                            {
                                // Rows are matched only in number order from 1, with the name
                                // before its alignment. A missing number or a reversed pair stops
                                // any later rows from being shown.
                                if (dClass.strXMLsettingName == "Image " + iCount)
                                {
                                    strName = dClass.strXMLsettingValue;
                                }
                                if (dClass.strXMLsettingName == "Image " + iCount + " Alignment")
                                {                                  
                                    ListViewItem lvItem = new ListViewItem();
                                    // The image name is the first column, and the localized
                                    // alignment text, if any, is the second.
                                    lvItem.Text = strName;
                                    // Only "centre", "left" and "right" give an alignment column.
                                    // Any other value leaves that column empty.
                                    if (dClass.strXMLsettingValue == "centre")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Center);
                                    }
                                    else if (dClass.strXMLsettingValue == "left")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Left);
                                    }
                                    else if (dClass.strXMLsettingValue == "right")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Right);
                                    }
                                    lstTopImageView.Items.Add(lvItem);
                                    iCount++;
                                }
                                // Any entry whose value is "all" or "cycle" sets the combo, not
                                // only "Print Mode".
                                if (dClass.strXMLsettingValue == "all")
                                {
                                    // When this changes the index,
                                    // cmbTopImageMode_SelectedIndexChanged runs at once and
                                    // replaces the last list entry during this foreach. The
                                    // ArrayList enumerator then throws on its next step, and the
                                    // catch below returns true. Because "Print Mode" is the last
                                    // entry, all image rows have been added by then.
                                    cmbTopImageMode.SelectedIndex = 0;
                                }
                                else if (dClass.strXMLsettingValue == "cycle")
                                {
                                    cmbTopImageMode.SelectedIndex = 1;
                                }
                            }
                            result = true;
                            break;
                        }
                    case MyConstants.ST_BOTTOM:
                        {
                            lstBottomImageView.Items.Clear();

                            foreach (xmlInformation.DefaultConfigList1 dClass in BottomLogoSettingList)
                            {
                                // Same matching rules as the top list.
                                if (dClass.strXMLsettingName == "Image " + iCount)
                                {
                                    strName = dClass.strXMLsettingValue;
                                }
                                if (dClass.strXMLsettingName == "Image " + iCount + " Alignment")
                                {
                                    ListViewItem lvItem = new ListViewItem();
                                    lvItem.Text = strName;
                                    if (dClass.strXMLsettingValue == "centre")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Center);
                                    }
                                    else if (dClass.strXMLsettingValue == "left")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Left);
                                    }
                                    else if (dClass.strXMLsettingValue == "right")
                                    {
                                        lvItem.SubItems.Add(ResCommonStrings.Logo_Right);
                                    }
                                    lstBottomImageView.Items.Add(lvItem);
                                    iCount++;
                                }
                                if (dClass.strXMLsettingValue == "all")
                                {
                                    // Same combo rule and handler behaviour as the top list.
                                    cmbBottomImageMode.SelectedIndex = 0;
                                }
                                else if (dClass.strXMLsettingValue == "cycle")
                                {
                                    cmbBottomImageMode.SelectedIndex = 1;
                                }
                            }
                            result = true;
                            break;
                        }
                }
            }
            catch
            {
                // Reached, for example, when a mode handler edits the list in the middle of the
                // loop, as described above. The rows built so far stay in the view.
                return true;
            }

            return result;
        }

        /// <summary>
        /// Empty lists hold only "Cycle Number" and "Print Mode" (cycle), which is the layout the
        /// add, delete and mode handlers expect.
        /// </summary>
        void SetDefaultArrayListSetting()
        {
            // Clearing first lets this act as a reset, which LoadXML uses when both sections come
            // back empty.
            BottomLogoSettingList.Clear();
            TopLogoSettingList.Clear();
            BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Cycle Number", "uint32", "1"));
            BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
            TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Cycle Number", "string", "1"));
            TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
        }

        public void LoadXML(string xmlFileName)
        {
            BottomLogoSettingList.Clear();
            TopLogoSettingList.Clear();

            // These replace the list objects, so the Clear calls above have no effect on what is
            // loaded.
            BottomLogoSettingList = xmlInfo.getSettingListFromXml(xmlFileName, MyConstants.STR_BOTTOM_LOG_TAG);
            // Each call returns a new list for one section path. The loaded entries are used as
            // they are, so the file must keep the name, alignment and print-mode order that the
            // handlers expect.
            TopLogoSettingList = xmlInfo.getSettingListFromXml(xmlFileName, MyConstants.STR_TOP_LOG_TAG);
                      

            // Defaults apply to each section that is empty.
            if (BottomLogoSettingList.Count == 0 && TopLogoSettingList.Count == 0)
            {
                SetDefaultArrayListSetting();
            }
            else if (BottomLogoSettingList.Count == 0)
            {
                // Only the bottom list is empty here, and the top list is kept as loaded.
                BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Cycle Number", "uint32", "1"));
                BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
            }
            else if (TopLogoSettingList.Count == 0)
            {
                // Reached only when the bottom list is not empty, so the bottom list is kept as
                // loaded.
                TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Cycle Number", "string", "1"));
                TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
            }
           

            // Views are rebuilt only after both lists are settled, because m_setUi reads the list
            // fields directly.
            m_setUi(MyConstants.ST_TOP);
            m_setUi(MyConstants.ST_BOTTOM);            
            
            // More than 2 entries means at least one image pair, so row 0 exists.
            if (BottomLogoSettingList.Count > 2)
            {
                lstBottomImageView.Items[0].Selected = true;
                lstBottomImageView.Focus();
            }

            if (TopLogoSettingList.Count > 2)
            {
                lstTopImageView.Items[0].Selected = true;
                lstTopImageView.Focus();
            }
        }

        /// <summary>
        /// Writes both in-memory lists as they stand and does not clear isModifiedItems.
        /// </summary>
        public void SaveXML(string xmlFileName)
        {
            // Each section is deleted before it is written, so saving replaces the stored list
            // instead of appending to it.
            xmlInfo.deleteListFromXml(xmlFileName, MyConstants.STR_BOTTOM_LOG_TAG);
            xmlInfo.addSettingListToXml(xmlFileName, MyConstants.STR_BOTTOM_LOG_TAG, BottomLogoSettingList);
            xmlInfo.deleteListFromXml(xmlFileName, MyConstants.STR_TOP_LOG_TAG);
            xmlInfo.addSettingListToXml(xmlFileName, MyConstants.STR_TOP_LOG_TAG, TopLogoSettingList);
        }

        private void lstTopImageView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ic = lstTopImageView.SelectedItems;

            // Delete is enabled only while exactly one row is selected.
            if (ic.Count != 1)
            {
                btnTopImageDelete.Enabled = false;
                return ;
            }

            btnTopImageDelete.Enabled = true;
        }

        private void lstBottomImageView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ic = lstBottomImageView.SelectedItems;

            if (ic.Count != 1)
            {
                btnBottomImageDelete.Enabled = false;
                return;
            }

            btnBottomImageDelete.Enabled = true;            
        }

        private void cmbTopImageMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Print Mode" must be the last entry, because it is replaced in place. Index 0 means
            // "all", and any other index means "cycle".
            if (cmbTopImageMode.SelectedIndex == 0)
            {
                // RemoveAt(Count - 1) needs a list that is not empty. The default entries ensure
                // this after construction and whenever a loaded section is empty.
                TopLogoSettingList.RemoveAt(TopLogoSettingList.Count - 1);
                // Only the value differs between the two branches. The name stays "Print Mode" and
                // the type stays "string".
                TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "all"));
            }
            else
            {
                TopLogoSettingList.RemoveAt(TopLogoSettingList.Count - 1);
                TopLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
            }

            StarPortEmpV.Instance.isModifiedItems = true;
        }

        private void cmbBottomImageMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the top mode: the last entry is the print mode.
            if (cmbBottomImageMode.SelectedIndex == 0)
            {
                // Same precondition as the top handler: BottomLogoSettingList must not be empty
                // here.
                BottomLogoSettingList.RemoveAt(BottomLogoSettingList.Count - 1);
                BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "all"));
            }
            else
            {
                BottomLogoSettingList.RemoveAt(BottomLogoSettingList.Count - 1);
                BottomLogoSettingList.Add(new xmlInformation.DefaultConfigList1("Print Mode", "string", "cycle"));
            }

            StarPortEmpV.Instance.isModifiedItems = true;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning a Dispose call rather
            // than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls from resources and wires every handler. MultiSelect is
        /// false on both list views, which the delete handlers rely on when they read
        /// SelectedItems[0].
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoApp));
            this.lstTopImageView = new System.Windows.Forms.ListView();
            this.columnTopImageImageName = new System.Windows.Forms.ColumnHeader();
            this.columnTopImageAlignment = new System.Windows.Forms.ColumnHeader();
            this.lblTopImage = new System.Windows.Forms.Label();
            this.btnTopImageAdd = new System.Windows.Forms.Button();
            this.btnTopImageDelete = new System.Windows.Forms.Button();
            this.cmbTopImageMode = new System.Windows.Forms.ComboBox();
            this.cmbBottomImageMode = new System.Windows.Forms.ComboBox();
            this.btnBottomImageDelete = new System.Windows.Forms.Button();
            this.btnBottomImageAdd = new System.Windows.Forms.Button();
            this.lblBottomImage = new System.Windows.Forms.Label();
            this.lstBottomImageView = new System.Windows.Forms.ListView();
            this.columnBottomImageImageName = new System.Windows.Forms.ColumnHeader();
            this.columnBottomImageAlignment = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstTopImageView
            // 
            this.lstTopImageView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnTopImageImageName,
            this.columnTopImageAlignment});
            this.lstTopImageView.FullRowSelect = true;
            resources.ApplyResources(this.lstTopImageView, "lstTopImageView");
            this.lstTopImageView.MultiSelect = false;
            this.lstTopImageView.Name = "lstTopImageView";
            this.lstTopImageView.UseCompatibleStateImageBehavior = false;
            this.lstTopImageView.View = System.Windows.Forms.View.Details;
            this.lstTopImageView.SelectedIndexChanged += new System.EventHandler(this.lstTopImageView_SelectedIndexChanged);
            // 
            // columnTopImageImageName
            // 
            resources.ApplyResources(this.columnTopImageImageName, "columnTopImageImageName");
            // 
            // columnTopImageAlignment
            // 
            resources.ApplyResources(this.columnTopImageAlignment, "columnTopImageAlignment");
            // 
            // lblTopImage
            // 
            resources.ApplyResources(this.lblTopImage, "lblTopImage");
            this.lblTopImage.BackColor = System.Drawing.Color.Transparent;
            this.lblTopImage.Name = "lblTopImage";
            // 
            // btnTopImageAdd
            // 
            resources.ApplyResources(this.btnTopImageAdd, "btnTopImageAdd");
            this.btnTopImageAdd.Name = "btnTopImageAdd";
            this.btnTopImageAdd.UseVisualStyleBackColor = true;
            this.btnTopImageAdd.Click += new System.EventHandler(this.btnTopImageAdd_Click);
            // 
            // btnTopImageDelete
            // 
            resources.ApplyResources(this.btnTopImageDelete, "btnTopImageDelete");
            this.btnTopImageDelete.Name = "btnTopImageDelete";
            this.btnTopImageDelete.UseVisualStyleBackColor = true;
            this.btnTopImageDelete.Click += new System.EventHandler(this.btnTopImageDelete_Click);
            // 
            // cmbTopImageMode
            // 
            this.cmbTopImageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopImageMode.FormattingEnabled = true;
            this.cmbTopImageMode.Items.AddRange(new object[] {
            resources.GetString("cmbTopImageMode.Items"),
            resources.GetString("cmbTopImageMode.Items1")});
            resources.ApplyResources(this.cmbTopImageMode, "cmbTopImageMode");
            this.cmbTopImageMode.Name = "cmbTopImageMode";
            this.cmbTopImageMode.SelectedIndexChanged += new System.EventHandler(this.cmbTopImageMode_SelectedIndexChanged);
            // 
            // cmbBottomImageMode
            // 
            this.cmbBottomImageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBottomImageMode.FormattingEnabled = true;
            this.cmbBottomImageMode.Items.AddRange(new object[] {
            resources.GetString("cmbBottomImageMode.Items"),
            resources.GetString("cmbBottomImageMode.Items1")});
            resources.ApplyResources(this.cmbBottomImageMode, "cmbBottomImageMode");
            this.cmbBottomImageMode.Name = "cmbBottomImageMode";
            this.cmbBottomImageMode.SelectedIndexChanged += new System.EventHandler(this.cmbBottomImageMode_SelectedIndexChanged);
            // 
            // btnBottomImageDelete
            // 
            resources.ApplyResources(this.btnBottomImageDelete, "btnBottomImageDelete");
            this.btnBottomImageDelete.Name = "btnBottomImageDelete";
            this.btnBottomImageDelete.UseVisualStyleBackColor = true;
            this.btnBottomImageDelete.Click += new System.EventHandler(this.btnBottomImageDelete_Click);
            // 
            // btnBottomImageAdd
            // 
            resources.ApplyResources(this.btnBottomImageAdd, "btnBottomImageAdd");
            this.btnBottomImageAdd.Name = "btnBottomImageAdd";
            this.btnBottomImageAdd.UseVisualStyleBackColor = true;
            this.btnBottomImageAdd.Click += new System.EventHandler(this.btnBottomImageAdd_Click);
            // 
            // lblBottomImage
            // 
            resources.ApplyResources(this.lblBottomImage, "lblBottomImage");
            this.lblBottomImage.BackColor = System.Drawing.Color.Transparent;
            this.lblBottomImage.Name = "lblBottomImage";
            // 
            // lstBottomImageView
            // 
            this.lstBottomImageView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnBottomImageImageName,
            this.columnBottomImageAlignment});
            this.lstBottomImageView.FullRowSelect = true;
            resources.ApplyResources(this.lstBottomImageView, "lstBottomImageView");
            this.lstBottomImageView.MultiSelect = false;
            this.lstBottomImageView.Name = "lstBottomImageView";
            this.lstBottomImageView.UseCompatibleStateImageBehavior = false;
            this.lstBottomImageView.View = System.Windows.Forms.View.Details;
            this.lstBottomImageView.SelectedIndexChanged += new System.EventHandler(this.lstBottomImageView_SelectedIndexChanged);
            // 
            // columnBottomImageImageName
            // 
            resources.ApplyResources(this.columnBottomImageImageName, "columnBottomImageImageName");
            // 
            // columnBottomImageAlignment
            // 
            resources.ApplyResources(this.columnBottomImageAlignment, "columnBottomImageAlignment");
            // 
            // LogoApp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbBottomImageMode);
            this.Controls.Add(this.btnBottomImageDelete);
            this.Controls.Add(this.btnBottomImageAdd);
            this.Controls.Add(this.lblBottomImage);
            this.Controls.Add(this.lstBottomImageView);
            this.Controls.Add(this.cmbTopImageMode);
            this.Controls.Add(this.btnTopImageDelete);
            this.Controls.Add(this.btnTopImageAdd);
            this.Controls.Add(this.lblTopImage);
            this.Controls.Add(this.lstTopImageView);
            this.Name = "LogoApp";
            this.Load += new System.EventHandler(this.LogoApp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 定数クラス 2010/04/07 add

        /// <summary>
        /// LogoAppクラスの定数クラス
        /// </summary>
        private class MyConstants
        {
            /// <summary>bottom path</summary>
            public const string STR_BOTTOM_LOG_TAG = "configuration/AddImageGAF/Bottom";
            /// <summary>top path</summary>
            public const string STR_TOP_LOG_TAG = "configuration/AddImageGAF/Top";

            /// <summary>top</summary>
            public const int ST_TOP = 0;

            /// <summary>bottom</summary>
            public const int ST_BOTTOM = 1;
            
        }

        /// <summary>
        /// LogoAppクラスの配列要素定数クラス
        /// </summary>
        private class LogoInfo
        {
            /// <summary>
            /// Holds a name, a type and a value as three strings, the same three parts that each
            /// list entry carries.
            /// </summary>
            public string strName;
            public string strType;
            public string strValue;

            /// <summary>
            /// Copies each argument into its field without checks, so null values are kept as
            /// given.
            /// </summary>
            public LogoInfo(string setName, string setType, string setValue)
            {
                this.strName = setName;
                this.strType = setType;
                this.strValue = setValue;
            }
        }
        #endregion
    }
}
