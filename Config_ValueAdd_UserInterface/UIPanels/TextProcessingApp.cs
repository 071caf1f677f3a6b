/*
 * Edits the user-defined search-and-replace keys stored under configuration/CmdSubPP in an XML
 * file. Each key holds search text, optional replacement text, coupon and merge-image actions, and
 * a code page. LoadXML reads each key of Key Type User into the database dictionary and the list
 * box, and selecting a key copies it into the panel controls. Switching selection, adding a key or
 * saving first writes any changed control values back to the current key. SaveXML deletes the
 * file's user keys and appends each dictionary entry as a new KeyN element, with its text both as
 * code-page bytes escaped with backslash-hex and as hex UTF-16 prefixed with #W:. Most change
 * handlers set the shared starPortV.isModifiedItems flag.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using Config_ValueAdd_UserInterface.Properties;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class TextProcessingApp : BasePanelApp
    {

        #region Constructor/Destructor =============================================================

        // Constructor
        public TextProcessingApp()
        {
            InitializeComponent();

            // ComboBox code page
            cmbCodePage.Items.Clear();
            // The seven entries are in the order GetCodePageFromIndex and GetCodePageIndex use, so
            // indexes 0 to 6 stand for 437, 858, 1252, 932, 20932, 936 and 950; the JIS entry is
            // 20932.
            cmbCodePage.Items.Add("437");
            cmbCodePage.Items.Add("858");
            cmbCodePage.Items.Add("1252 (Windows Latin 1)");
            cmbCodePage.Items.Add("932 (Shift-JIS)");
            cmbCodePage.Items.Add("JIS");
            cmbCodePage.Items.Add("GB2312 (Simplified Chinese)");
            cmbCodePage.Items.Add("Traditional Chinese");

            // Every culture except zh-TW is cut to its two-letter language. For example, ja-JP
            // becomes ja and selects index 3 (932), zh-CN becomes zh and selects 5 (936), and
            // zh-TW selects 6 (950). en-US falls to the default index 2 (1252).
            string culture = CultureInfo.CurrentCulture.Name;
            if (culture != "zh-TW")
            {
                culture = culture.Substring(0, 2);
            }
            switch (culture)
            {
                case "ja": cmbCodePage.SelectedIndex = 3; break;
                case "zh": cmbCodePage.SelectedIndex = 5; break;
                case "zh-TW": cmbCodePage.SelectedIndex = 6; break;
                default: cmbCodePage.SelectedIndex = 2; break;
            }
        }

        // UserKey Data Structure
        class UserKey
        {
            /// <summary>
            /// keyName is both the dictionary key and the list-box text, and the two must stay
            /// equal for lookups from the selected item to succeed.
            /// </summary>
            public string keyName;
            /// <summary>
            /// Held as plain text; the escaped and #W: forms are built from it only when saving.
            /// </summary>
            public string serchText;
            public bool replaceWith;
            public string replaceWithText;
            public bool addCoupon;
            public string addCouponObj;
            /// <summary>
            /// LoadXML starts this at centre, but both constructors leave it null until the coupon
            /// dialog sets it.
            /// </summary>
            public string couponAlignment;
            public bool disableCoupon;
            public bool setMergeImage;
            public string setMergeImageObj;
            public bool disableMerge;
            /// <summary>
            /// A decimal code page number held as text, such as 932.
            /// </summary>
            public string codepage;

            /// <summary>
            /// Builds the blank key redrawData shows when nothing is selected. Its code page
            /// follows the same culture rule as the panel constructor, so ja-JP gives 932 and en-US
            /// gives 1252.
            /// </summary>
            public UserKey()
            {
                keyName = serchText = "";
                replaceWith = addCoupon = disableCoupon = disableMerge = setMergeImage = false;
                replaceWithText = addCouponObj = setMergeImageObj = "";
                string culture_ = CultureInfo.CurrentCulture.Name;
                if (culture_ != "zh-TW")
                {
                    culture_ = culture_.Substring(0, 2);
                }
                switch (culture_)
                {
                    case "ja": this.codepage = "932"; break;
                    case "zh": this.codepage = "936"; break;
                    case "zh-TW": this.codepage = "950"; break;
                    default: this.codepage = "1252"; break;
                }
            }

            /// <summary>
            /// Builds a fresh key whose search text starts out equal to its name and whose code
            /// page comes from the combo index. For example, index 4 gives 20932, and any index
            /// outside 0 to 6, including -1 for no selection, gives 1252.
            /// </summary>
            public UserKey(string keyName_, int intCodePageIndex_)
            {
                keyName = serchText = keyName_;
                replaceWith = addCoupon = disableCoupon = disableMerge = setMergeImage = false;
                replaceWithText = addCouponObj = setMergeImageObj = "";
                switch (intCodePageIndex_)
                {
                    case 0: this.codepage = "437"; break;
                    case 1: this.codepage = "858"; break;
                    case 2: this.codepage = "1252"; break;
                    case 3: this.codepage = "932"; break;
                    case 4: this.codepage = "20932"; break;
                    case 5: this.codepage = "936"; break;
                    case 6: this.codepage = "950"; break;
                    default: this.codepage = "1252"; break;
                }
            }

            /// <summary>
            /// Encodes the text in codepage one character at a time and writes each byte either as
            /// itself or as a backslash followed by two lower-case hex digits.
            /// </summary>
            private string EncodeAndEscape(string source)
            {
                // codepage must parse as an integer naming an installed encoding; LoadXML starts
                // it at the code page that index lookup falls back to, so a key read without a
                // CodePage setting still parses here when it is saved again.
                Encoding encoder = Encoding.GetEncoding(Convert.ToInt32(codepage));
                int length = source.Length;
                string result = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    // Encoding a single character at a time keeps a double-byte character's two
                    // bytes together, so j counts positions within that one character.
                    byte[] byteChar = encoder.GetBytes(source.Substring(i, 1));
                    int byteLength = byteChar.Length;
                    for (int j = 0; j < byteLength; j++)
                    {
                        // The second byte of a character is always escaped, even at 127 or below,
                        // while a first byte is escaped only above 127. With 1252, A stays A and é
                        // (0xE9) becomes \e9; with 932, a double-byte character whose lead byte is
                        // above 127 gives two escapes.
                        if (1 == j)
                        {
                            result += '\\';
                            result += Convert.ToString(byteChar[j], 16).PadLeft(2, '0');
                        }
                        else if (127 < byteChar[j])
                        {
                            result += '\\';
                            result += Convert.ToString(byteChar[j], 16).PadLeft(2, '0');
                        }
                        else
                        {
                            // A byte from 0 to 127 that is not in second position is appended as
                            // the character with that value.
                            result += (char)byteChar[j];
                        }
                    }
                }

                return result;
            }
            /// <summary>
            /// Recomputed on each read from serchText and codepage; SaveUserKeyToXML writes it as
            /// the Search setting.
            /// </summary>
            public string escapedSearchText
            {
                get
                {
                    return EncodeAndEscape(this.serchText);
                }
            }
            public string escapedReplaceWithText
            {
                get
                {
                    return EncodeAndEscape(this.replaceWithText);
                }
            }
        }

        /// <summary>
        /// Maps keyName to key. The values are the same objects currentData points at, so edits
        /// copied into currentData are already visible through the dictionary.
        /// </summary>
        Dictionary<string, UserKey> database
            = new Dictionary<string, UserKey>();
        /// <summary>
        /// The key shown in the panel, or null when none is selected. Handlers that change the
        /// selection first commit the control values into it.
        /// </summary>
        UserKey currentData = null;
        StarPortEmpV starPortV = StarPortEmpV.Instance;
        /// <summary>
        /// The current key's coupon alignment, kept here because no control shows it. redrawData
        /// loads it, the coupon dialog replaces it, and isModified and setDataOnView compare and
        /// copy it.
        /// </summary>
        String couponAlignment = null;

        /// <summary>
        /// Disposes the designer container, which holds both tooltips, before the base panel
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Constructor/Destructor

        #region Designer ===========================================================================

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBoxKeyword;
        private System.Windows.Forms.Label lblSerchKeys;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.GroupBox groupBoxKeyConfig;
        private System.Windows.Forms.CheckBox chkBoxAddCoupon;
        private System.Windows.Forms.TextBox textBoxReplacementData;
        private System.Windows.Forms.CheckBox chkBoxReplaceWith;
        private System.Windows.Forms.TextBox txtSerchData;
        private System.Windows.Forms.CheckBox chkBoxDisableCoupon;
        private System.Windows.Forms.Label lblCodePage;
        private System.Windows.Forms.Label lblAdvancedOptions;
        private System.Windows.Forms.ComboBox cmbCodePage;
        private System.Windows.Forms.CheckBox chkBoxDisableMerge;
        private System.Windows.Forms.CheckBox chkBoxSetMerge;
        private System.Windows.Forms.Button buttonSelectCoupon;
        private System.Windows.Forms.TextBox textBoxAddCoupon;
        private System.Windows.Forms.Button buttonSelectMerge;
        private System.Windows.Forms.TextBox textBoxMergeImage;
        private System.Windows.Forms.Label labelSearchDataNotUniqueWarning;
        private System.Windows.Forms.ToolTip toolTipCodePage;
        private System.Windows.Forms.ToolTip toolTipDataInfo;

        /// <summary>
        /// Applies localized resources to each control and wires the handlers below. The coupon and
        /// merge image boxes are read-only, so their text changes only through the select dialogs
        /// or redrawData.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextProcessingApp));
            this.listBoxKeyword = new System.Windows.Forms.ListBox();
            this.lblSerchKeys = new System.Windows.Forms.Label();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.groupBoxKeyConfig = new System.Windows.Forms.GroupBox();
            this.labelSearchDataNotUniqueWarning = new System.Windows.Forms.Label();
            this.buttonSelectMerge = new System.Windows.Forms.Button();
            this.textBoxMergeImage = new System.Windows.Forms.TextBox();
            this.textBoxAddCoupon = new System.Windows.Forms.TextBox();
            this.buttonSelectCoupon = new System.Windows.Forms.Button();
            this.chkBoxDisableMerge = new System.Windows.Forms.CheckBox();
            this.chkBoxSetMerge = new System.Windows.Forms.CheckBox();
            this.cmbCodePage = new System.Windows.Forms.ComboBox();
            this.lblCodePage = new System.Windows.Forms.Label();
            this.lblAdvancedOptions = new System.Windows.Forms.Label();
            this.chkBoxDisableCoupon = new System.Windows.Forms.CheckBox();
            this.chkBoxAddCoupon = new System.Windows.Forms.CheckBox();
            this.textBoxReplacementData = new System.Windows.Forms.TextBox();
            this.chkBoxReplaceWith = new System.Windows.Forms.CheckBox();
            this.txtSerchData = new System.Windows.Forms.TextBox();
            this.toolTipCodePage = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipDataInfo = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxKeyConfig.SuspendLayout();
            this.SuspendLayout();
            //
            // listBoxKeyword
            //
            this.listBoxKeyword.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxKeyword, "listBoxKeyword");
            this.listBoxKeyword.Name = "listBoxKeyword";
            this.listBoxKeyword.SelectedIndexChanged += new System.EventHandler(this.listBoxKeyword_SelectedIndexChanged);
            //
            // lblSerchKeys
            //
            resources.ApplyResources(this.lblSerchKeys, "lblSerchKeys");
            this.lblSerchKeys.BackColor = System.Drawing.Color.White;
            this.lblSerchKeys.Name = "lblSerchKeys";
            //
            // buttonAdd
            //
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            //
            // buttonDelete
            //
            resources.ApplyResources(this.buttonDelete, "buttonDelete");
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            // groupBoxKeyConfig
            //
            this.groupBoxKeyConfig.BackColor = System.Drawing.Color.White;
            this.groupBoxKeyConfig.Controls.Add(this.labelSearchDataNotUniqueWarning);
            this.groupBoxKeyConfig.Controls.Add(this.buttonSelectMerge);
            this.groupBoxKeyConfig.Controls.Add(this.textBoxMergeImage);
            this.groupBoxKeyConfig.Controls.Add(this.textBoxAddCoupon);
            this.groupBoxKeyConfig.Controls.Add(this.buttonSelectCoupon);
            this.groupBoxKeyConfig.Controls.Add(this.chkBoxDisableMerge);
            this.groupBoxKeyConfig.Controls.Add(this.chkBoxSetMerge);
            this.groupBoxKeyConfig.Controls.Add(this.cmbCodePage);
            this.groupBoxKeyConfig.Controls.Add(this.lblCodePage);
            this.groupBoxKeyConfig.Controls.Add(this.lblAdvancedOptions);
            this.groupBoxKeyConfig.Controls.Add(this.chkBoxDisableCoupon);
            this.groupBoxKeyConfig.Controls.Add(this.chkBoxAddCoupon);
            this.groupBoxKeyConfig.Controls.Add(this.textBoxReplacementData);
            this.groupBoxKeyConfig.Controls.Add(this.chkBoxReplaceWith);
            this.groupBoxKeyConfig.Controls.Add(this.txtSerchData);
            resources.ApplyResources(this.groupBoxKeyConfig, "groupBoxKeyConfig");
            this.groupBoxKeyConfig.Name = "groupBoxKeyConfig";
            this.groupBoxKeyConfig.TabStop = false;
            //
            // labelSearchDataNotUniqueWarning
            //
            resources.ApplyResources(this.labelSearchDataNotUniqueWarning, "labelSearchDataNotUniqueWarning");
            this.labelSearchDataNotUniqueWarning.ForeColor = System.Drawing.Color.Red;
            this.labelSearchDataNotUniqueWarning.Name = "labelSearchDataNotUniqueWarning";
            //
            // buttonSelectMerge
            //
            resources.ApplyResources(this.buttonSelectMerge, "buttonSelectMerge");
            this.buttonSelectMerge.Name = "buttonSelectMerge";
            this.buttonSelectMerge.UseVisualStyleBackColor = true;
            this.buttonSelectMerge.Click += new System.EventHandler(this.buttonSelectMerge_Click);
            //
            // textBoxMergeImage
            //
            resources.ApplyResources(this.textBoxMergeImage, "textBoxMergeImage");
            this.textBoxMergeImage.Name = "textBoxMergeImage";
            this.textBoxMergeImage.ReadOnly = true;
            this.textBoxMergeImage.TextChanged += new System.EventHandler(this.textBoxMergeImage_TextChanged);
            //
            // textBoxAddCoupon
            //
            resources.ApplyResources(this.textBoxAddCoupon, "textBoxAddCoupon");
            this.textBoxAddCoupon.Name = "textBoxAddCoupon";
            this.textBoxAddCoupon.ReadOnly = true;
            this.textBoxAddCoupon.TextChanged += new System.EventHandler(this.textBoxAddCoupon_TextChanged);
            //
            // buttonSelectCoupon
            //
            resources.ApplyResources(this.buttonSelectCoupon, "buttonSelectCoupon");
            this.buttonSelectCoupon.Name = "buttonSelectCoupon";
            this.buttonSelectCoupon.UseVisualStyleBackColor = true;
            this.buttonSelectCoupon.Click += new System.EventHandler(this.buttonSelect_Click);
            //
            // chkBoxDisableMerge
            //
            resources.ApplyResources(this.chkBoxDisableMerge, "chkBoxDisableMerge");
            this.chkBoxDisableMerge.Name = "chkBoxDisableMerge";
            this.chkBoxDisableMerge.UseVisualStyleBackColor = true;
            this.chkBoxDisableMerge.CheckedChanged += new System.EventHandler(this.chkBoxDisableMerge_CheckedChanged);
            //
            // chkBoxSetMerge
            //
            resources.ApplyResources(this.chkBoxSetMerge, "chkBoxSetMerge");
            this.chkBoxSetMerge.Name = "chkBoxSetMerge";
            this.chkBoxSetMerge.UseVisualStyleBackColor = true;
            this.chkBoxSetMerge.CheckedChanged += new System.EventHandler(this.chkBoxSetMerge_CheckedChanged);
            //
            // cmbCodePage
            //
            this.cmbCodePage.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCodePage, "cmbCodePage");
            this.cmbCodePage.Name = "cmbCodePage";
            this.toolTipCodePage.SetToolTip(this.cmbCodePage, resources.GetString("cmbCodePage.ToolTip"));
            this.cmbCodePage.TextChanged += new System.EventHandler(this.cmbCodePage_TextChanged);
            //
            // lblCodePage
            //
            resources.ApplyResources(this.lblCodePage, "lblCodePage");
            this.lblCodePage.Name = "lblCodePage";
            //
            // lblAdvancedOptions
            //
            resources.ApplyResources(this.lblAdvancedOptions, "lblAdvancedOptions");
            this.lblAdvancedOptions.Name = "lblAdvancedOptions";
            //
            // chkBoxDisableCoupon
            //
            resources.ApplyResources(this.chkBoxDisableCoupon, "chkBoxDisableCoupon");
            this.chkBoxDisableCoupon.Name = "chkBoxDisableCoupon";
            this.chkBoxDisableCoupon.UseVisualStyleBackColor = true;
            this.chkBoxDisableCoupon.CheckedChanged += new System.EventHandler(this.chkBoxDisableCoupon_CheckedChanged);
            //
            // chkBoxAddCoupon
            //
            resources.ApplyResources(this.chkBoxAddCoupon, "chkBoxAddCoupon");
            this.chkBoxAddCoupon.Name = "chkBoxAddCoupon";
            this.chkBoxAddCoupon.UseVisualStyleBackColor = true;
            this.chkBoxAddCoupon.CheckedChanged += new System.EventHandler(this.chkBoxAddCoupon_CheckedChanged);
            //
            // textBoxReplacementData
            //
            resources.ApplyResources(this.textBoxReplacementData, "textBoxReplacementData");
            this.textBoxReplacementData.Name = "textBoxReplacementData";
            this.toolTipDataInfo.SetToolTip(this.textBoxReplacementData, resources.GetString("textBoxReplacementData.ToolTip"));
            this.textBoxReplacementData.TextChanged += new System.EventHandler(this.textBoxReplacementData_TextChanged);
            //
            // chkBoxReplaceWith
            //
            resources.ApplyResources(this.chkBoxReplaceWith, "chkBoxReplaceWith");
            this.chkBoxReplaceWith.Name = "chkBoxReplaceWith";
            this.chkBoxReplaceWith.UseVisualStyleBackColor = true;
            this.chkBoxReplaceWith.CheckedChanged += new System.EventHandler(this.chkBoxReplaceWith_CheckedChanged);
            //
            // txtSerchData
            //
            resources.ApplyResources(this.txtSerchData, "txtSerchData");
            this.txtSerchData.Name = "txtSerchData";
            this.toolTipDataInfo.SetToolTip(this.txtSerchData, resources.GetString("txtSerchData.ToolTip"));
            this.txtSerchData.TextChanged += new System.EventHandler(this.txtSerchData_TextChanged);
            //
            // toolTipCodePage
            //
            resources.ApplyResources(this.toolTipCodePage, "toolTipCodePage");
            //
            // toolTipDataInfo
            //
            resources.ApplyResources(this.toolTipDataInfo, "toolTipDataInfo");
            //
            // TextProcessingApp
            //
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxKeyConfig);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.lblSerchKeys);
            this.Controls.Add(this.listBoxKeyword);
            this.Name = "TextProcessingApp";
            this.toolTipDataInfo.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.TextProcessingApp_Load);
            this.groupBoxKeyConfig.ResumeLayout(false);
            this.groupBoxKeyConfig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Designer

        #region Methods ============================================================================

        private void TextProcessingApp_Load(object sender, EventArgs e)
        {
            // The select buttons start disabled; the add-coupon and set-merge checkboxes turn them
            // on.
            buttonSelectCoupon.Enabled =
            buttonSelectMerge.Enabled =  false;
        }
        /// <summary>
        /// Reverses encodeCustomUnicodeString. After #W:, each four hex digits are one UTF-16 code
        /// unit in little-endian order, padded with two zero bytes to form a UTF-32 little-endian
        /// value; for example, #W:4100 gives bytes 41 00 00 00, which is A. Text without the prefix
        /// is returned unchanged.
        /// </summary>
        private string decodeCustomUnicodeString(string source)
        {
            if (source.StartsWith("#W:"))
            {
                string temp = source.Substring(3);
                // One byte per hex digit is exactly enough, since every four digits become four
                // bytes.
                byte[] tempArray = new byte[temp.Length];
                int j = 0;
                for (int i = 0; i < temp.Length; i += 4)
                {
                    tempArray[j++] = Convert.ToByte(temp.Substring(i, 2), 16);
                    tempArray[j++] = Convert.ToByte(temp.Substring(i + 2, 2), 16);
                    tempArray[j++] = 0x00;
                    tempArray[j++] = 0x00;
                }
                return Encoding.UTF32.GetString(tempArray);
            }
            else
            {
                return source;
            }
        }
        /// <summary>
        /// Writes each byte of the UTF-16 little-endian form as two upper-case hex digits after
        /// #W:, adding a leading zero below 0x10, so A gives #W:4100.
        /// </summary>
        private string encodeCustomUnicodeString(string source)
        {
            byte[] tempArray = Encoding.Unicode.GetBytes(source);
            int length = tempArray.Length;
            source = "#W:";
            for (int i = 0; i < length; i++)
            {
                if (tempArray[i] < 0x10)
                {
                    source = source + "0";
                }
                source += tempArray[i].ToString("X");
            }
            return source;
        }
        /// <summary>
        /// Maps a code page string to its combo index. Unknown or empty strings fall back to index
        /// 2, so an unlisted code page is shown as 1252.
        /// </summary>
        private int GetCodePageIndex(string codepage)
        {
            switch (codepage)
            {
                case "437":     return 0;
                case "858":     return 1;
                case "1252":    return 2;
                case "932":     return 3;
                case "20932":   return 4;
                case "936":     return 5;
                case "950":     return 6;
                default: return 2;
            }
        }
        /// <summary>
        /// The inverse of GetCodePageIndex; any index outside 0 to 6, including -1 for an empty
        /// selection, gives 1252.
        /// </summary>
        private string GetCodePageFromIndex(int intIndex)
        {
            switch (intIndex)
            {
                case 0  :  return "437";
                case 1  :  return "858";
                case 2  :  return "1252";
                case 3  :  return "932";
                case 4  :  return "20932";
                case 5  :  return "936";
                case 6  :  return "950";
                default :  return "1252";
            }
        }
        /// <summary>
        /// Rebuilds the list box and dictionary from the file, then selects the first key so that
        /// the selection handler loads it into the panel.
        /// </summary>
        public void LoadXML(string filename)
        {
            xmlInformation xmlInfo = new xmlInformation();
            try
            {
                string path = "configuration/CmdSubPP";

                // With a child count of 5, the loop reads Key0 through Key3. SaveUserKeyToXML uses
                // the same decremented count as the index of the element it appends.
                int maxChildNode_Key = xmlInfo.getChildNodeCnt(filename, path);
                maxChildNode_Key--;

                listBoxKeyword.Items.Clear();
                database.Clear();

                for (int i = 0; i < maxChildNode_Key; i++)
                {
                    string tempPath = path;
                    tempPath += "/Key" + i.ToString() + "/setting";

                    string strValue = xmlInfo.getXMLValue(filename, tempPath, "Key Type");

                    // Keys of other types are skipped here, and DeleteXMLUserKeys leaves them in
                    // the file, so they survive a save.
                    if (strValue != "User")
                    {
                        continue;
                    }
                    UserKey newUserKey = new UserKey();

                    // Sets the values that an absent setting means, so a key without Coupon
                    // Alignment gets centre and one without SubstituteW has no replacement.
                    newUserKey.replaceWithText = string.Empty;
                    newUserKey.replaceWith = false;
                    newUserKey.setMergeImage = false;
                    newUserKey.disableMerge = false;
                    newUserKey.couponAlignment = "centre";
                    newUserKey.addCouponObj = string.Empty;
                    newUserKey.addCoupon = false;
                    newUserKey.disableCoupon = false;
                    // GetCodePageIndex of an empty string is 2, and index 2 is 1252. This replaces
                    // the culture-based code page set by the UserKey constructor.
                    newUserKey.codepage = GetCodePageFromIndex(GetCodePageIndex(string.Empty));

                    System.Collections.ArrayList myData = new System.Collections.ArrayList();
                    // Get Key Information
                    myData = xmlInfo.getSettingListFromXml(filename, path + "/Key" + i.ToString());

                    foreach (xmlInformation.DefaultConfigList1 temp in myData)
                    {
                        // Only the W forms of the search and replacement text are read back; the
                        // escaped Search and Substitute settings are rebuilt on save.
                        switch (temp.strXMLsettingName)
                        {
                            case "Key Name"         : newUserKey.keyName = temp.strXMLsettingValue; break;
                            case "SearchW"          : newUserKey.serchText = decodeCustomUnicodeString(temp.strXMLsettingValue); break;
                            // The mere presence of SubstituteW turns replacement on.
                            case "SubstituteW"      : newUserKey.replaceWithText = decodeCustomUnicodeString(temp.strXMLsettingValue);
                                                      newUserKey.replaceWith = true; break;
                            case "Merge Image"      : newUserKey.setMergeImageObj = temp.strXMLsettingValue; break;
                            // Modify and Disable each turn on one flag and clear the other; any
                            // other value clears both.
                            case "Merge Action"     : switch (temp.strXMLsettingValue)
                            {
                                case "Modify"  : newUserKey.setMergeImage = true;
									             newUserKey.disableMerge = false; break;
                                case "Disable" : newUserKey.setMergeImage = false;
                                                 newUserKey.disableMerge = true;  break;
                                default        : newUserKey.setMergeImage = false;
                                                 newUserKey.disableMerge = false; break;
                            } break;
                            case "Coupon Alignment" : newUserKey.couponAlignment = temp.strXMLsettingValue; break;
                            case "Coupon Image"     : newUserKey.addCouponObj = temp.strXMLsettingValue; break;
                            case "Coupon Action"    : switch (temp.strXMLsettingValue)
                            {
                                case "Modify"  : newUserKey.addCoupon = true;
                                                 newUserKey.disableCoupon = false; break;
                                case "Disable" : newUserKey.addCoupon = false;
                                                 newUserKey.disableCoupon = true;  break;
                                default        : newUserKey.addCoupon = false;
                                                 newUserKey.disableCoupon = false; break;
                            } break;
                            // Kept as written; GetCodePageIndex later shows an unlisted value as
                            // 1252.
                            case "CodePage"         : newUserKey.codepage = temp.strXMLsettingValue; break;
                            default: break;
                        }
                    }
                    // A key name that is in the file twice keeps its first entry; loading goes on.
                    if (database.ContainsKey(newUserKey.keyName))
                    {
                        continue;
                    }
                    database.Add(newUserKey.keyName, newUserKey);
                    listBoxKeyword.Items.Add(newUserKey.keyName);
                }
            }
            catch { }

            // Any failure while reading ends the loop but keeps the keys already added. Selecting
            // index 0 raises listBoxKeyword_SelectedIndexChanged, which sets currentData; with no
            // keys, the panel is blanked and disabled instead.
            if (database.Count > 0)
            {
                listBoxKeyword.SelectedIndex = 0;
            }
            else
            {
                redrawData(null);
            }
        }
        /// <summary>
        /// Deletes the setting list of each User key, using the same Key0-to-Key(n-2) scan as
        /// LoadXML. A failure is ignored and ends the scan.
        /// </summary>
        private void DeleteXMLUserKeys(string filename)
        {
            xmlInformation xmlInfo = new xmlInformation();
            try
            {
                string path = "configuration/CmdSubPP";

                int maxChildNode_Key = xmlInfo.getChildNodeCnt(filename, path);
                maxChildNode_Key--;
                for (int i = 0; i < maxChildNode_Key; i++)
                {
                    string tempPath = path;
                    tempPath = tempPath + "/Key" + i.ToString() + "/setting";
                    string strValue = xmlInfo.getXMLValue(filename, tempPath, "Key Type");
                    if (strValue == "User")
                    {
                        xmlInfo.deleteListFromXml(filename, tempPath);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Commits the shown key's pending edits, then replaces the file's user keys with the
        /// dictionary contents. The delete has to run before the appends, or the old user keys
        /// would stay beside the new ones.
        /// </summary>
        public void SaveXML(string filename)
        {
            if ((currentData != null) && isModified())
            {
                setDataOnView();
                if (database.ContainsKey(currentData.keyName))
                {
                    database.Remove(currentData.keyName);
                }
                database.Add(currentData.keyName, currentData);
            }

            DeleteXMLUserKeys(filename);

            foreach (KeyValuePair<string, UserKey> kv in database)
            {
                SaveUserKeyToXML(filename, kv.Value);
            }
        }
        /// <summary>
        /// Appends one key as element Key(n-1), where n is the current child count of CmdSubPP.
        /// </summary>
        private void SaveUserKeyToXML(string filename, UserKey userkey)
        {
            xmlInformation xmlInfo = new xmlInformation();
            string path = "configuration/CmdSubPP";

            //Add Key
            int maxChildNode_Key = xmlInfo.getChildNodeCnt(filename, path);
            maxChildNode_Key--;
            string NextPath = path + "/Key" + maxChildNode_Key.ToString();
            System.Collections.ArrayList KeyData = new System.Collections.ArrayList();

            // 書込みデータ組み立て
            KeyData.Add(new xmlInformation.DefaultConfigList1("CodePage", "string", userkey.codepage));
            KeyData.Add(new xmlInformation.DefaultConfigList1("Key Name", "string", userkey.keyName));
            KeyData.Add(new xmlInformation.DefaultConfigList1("Uni Key Name", "string", encodeCustomUnicodeString(userkey.keyName)));
            KeyData.Add(new xmlInformation.DefaultConfigList1("Key Type", "string", "User"));
            KeyData.Add(new xmlInformation.DefaultConfigList1("Search", "string", userkey.escapedSearchText));
            KeyData.Add(new xmlInformation.DefaultConfigList1("SearchW", "string", encodeCustomUnicodeString(userkey.serchText)));

            // Replacement is written only while enabled, and LoadXML reads the SubstituteW setting
            // back as replaceWith true.
            if (userkey.replaceWith == true)
            {
                KeyData.Add(new xmlInformation.DefaultConfigList1("Substitute", "string", userkey.escapedReplaceWithText));
                KeyData.Add(new xmlInformation.DefaultConfigList1("SubstituteW", "string", encodeCustomUnicodeString(userkey.replaceWithText)));
            }
            // Disable wins when both flags are set, and an image name is written only with Modify.
            // With neither flag, no action is written, which loads back as both off.
            if (userkey.disableMerge == true)
            {
                KeyData.Add(new xmlInformation.DefaultConfigList1("Merge Action", "string", "Disable"));
            }
            else if (userkey.setMergeImage == true)
            {
                KeyData.Add(new xmlInformation.DefaultConfigList1("Merge Action", "string", "Modify"));
                KeyData.Add(new xmlInformation.DefaultConfigList1("Merge Image", "string", userkey.setMergeImageObj));
            }
            if (userkey.disableCoupon == true)
            {
                KeyData.Add(new xmlInformation.DefaultConfigList1("Coupon Action", "string", "Disable"));
            }
            else if (userkey.addCoupon == true)
            {
                KeyData.Add(new xmlInformation.DefaultConfigList1("Coupon Action", "string", "Modify"));
                KeyData.Add(new xmlInformation.DefaultConfigList1("Coupon Image", "string", userkey.addCouponObj));
                // The alignment is written only with a coupon Modify action.
                KeyData.Add(new xmlInformation.DefaultConfigList1("Coupon Alignment", "string", userkey.couponAlignment));
            }

            // 設定
            xmlInfo.add1ElementToXML(filename, path, "Key" + maxChildNode_Key.ToString());
            // The KeyN element has to exist before its settings can be added under NextPath.
            xmlInfo.addSettingListToXml(filename, NextPath, KeyData);
        }

        /// <summary>
        /// Requires a non-empty image list. On OK it takes both the image name and the alignment
        /// from the dialog, and the text change marks the panel modified.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            ImagePanel imgPanel = new ImagePanel();
            if (imgPanel.isExistImage() == false)
            {
                MessageBox.Show(ResCommonStrings.ImageList_NoList, "Title",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            FrmLogoAddImage dlg = new FrmLogoAddImage();
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
			    textBoxAddCoupon.Text = dlg.ImageName;
                couponAlignment = dlg.Alignment;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Works like the coupon select, but takes only an image name, since merge images carry no
        /// alignment.
        /// </summary>
        private void buttonSelectMerge_Click(object sender, EventArgs e)
        {
            ImagePanel imgPanel = new ImagePanel();
            if (imgPanel.isExistImage() == false)
            {
                MessageBox.Show(ResCommonStrings.ImageList_NoList, "Title",
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            FrmNVLogoAddImage dlg = new FrmNVLogoAddImage();
            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                textBoxMergeImage.Text = dlg.getSelectImageName;
            }
            dlg.Dispose();

        }

        private void chkBoxReplaceWith_CheckedChanged(object sender, EventArgs e)
        {
            // The replacement text stays in the key when unchecked but is written only while
            // checked.
            textBoxReplacementData.Enabled = ((CheckBox)sender).Checked;
            starPortV.isModifiedItems = true;
        }

        private void chkBoxAddCoupon_CheckedChanged(object sender, EventArgs e)
        {
            // The coupon image box and its select button follow the checkbox.
            textBoxAddCoupon.Enabled =
                buttonSelectCoupon.Enabled = ((CheckBox)sender).Checked;

            starPortV.isModifiedItems = true;
        }

        /// <summary>
        /// Checking greys out the add-coupon checkbox and its controls without clearing them.
        /// Unchecking lets those controls follow the add-coupon checkbox again.
        /// </summary>
        private void chkBoxDisableCoupon_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked != true)
            {
                chkBoxAddCoupon.Enabled = true;
                textBoxAddCoupon.Enabled =
                   buttonSelectCoupon.Enabled = chkBoxAddCoupon.Checked;
                starPortV.isModifiedItems = true;
            }
            else
            {
                chkBoxAddCoupon.Enabled = false;
                textBoxAddCoupon.Enabled = 
                    buttonSelectCoupon.Enabled = false;
                starPortV.isModifiedItems = true;
            }
        }

        private void chkBoxSetMerge_CheckedChanged(object sender, EventArgs e)
        {
            // The merge image box and its select button follow the checkbox.
            textBoxMergeImage.Enabled = 
                buttonSelectMerge.Enabled = ((CheckBox)sender).Checked;
            starPortV.isModifiedItems = true;
        }

        /// <summary>
        /// Works like the coupon disable checkbox, for the set-merge checkbox and its controls.
        /// </summary>
        private void chkBoxDisableMerge_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked != true)
            {
                chkBoxSetMerge.Enabled = true;
                textBoxMergeImage.Enabled =
                buttonSelectMerge.Enabled = chkBoxSetMerge.Checked;
                starPortV.isModifiedItems = true;
            }
            else
            {
                chkBoxSetMerge.Enabled = false;
                textBoxMergeImage.Enabled =
                    buttonSelectMerge.Enabled = false;
                starPortV.isModifiedItems = true;
            }
        }

        /// <summary>
        /// Returns false when any other key's search text contains searchData as an ordinal
        /// substring. With another key searching for ABC, the text B is not unique, but ABCD is,
        /// because the check runs one way only.
        /// </summary>
        private bool isSearchDataUnique(string keyName, string searchData)
        {
            foreach (KeyValuePair<string, UserKey> kv in database)
            {
                if (kv.Key != keyName && kv.Value.serchText.Contains(searchData))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares each stored field with the controls; callers check that currentData is not
        /// null. The code page goes through GetCodePageFromIndex, so a key loaded with an unlisted
        /// code page such as 65001 counts as modified once it is shown as 1252.
        /// </summary>
        private bool isModified()
        {
            bool isChange = true;

            if ((currentData.serchText == this.txtSerchData.Text)
                && (currentData.replaceWith == chkBoxReplaceWith.Checked)
                && (currentData.replaceWithText == textBoxReplacementData.Text)
                && (currentData.addCoupon == chkBoxAddCoupon.Checked)
                && (currentData.addCouponObj == textBoxAddCoupon.Text)
                && (currentData.couponAlignment == couponAlignment)
                && (currentData.disableCoupon == chkBoxDisableCoupon.Checked)
                && (currentData.setMergeImage == chkBoxSetMerge.Checked)
                && (currentData.setMergeImageObj == textBoxMergeImage.Text)
                && (currentData.disableMerge == chkBoxDisableMerge.Checked)
                && (currentData.codepage == GetCodePageFromIndex(cmbCodePage.SelectedIndex)))
            {
                isChange = false;
            }

            return isChange;
        }

        /// <summary>
        /// Copies the controls into currentData, the opposite direction to redrawData.
        /// </summary>
        private void setDataOnView()
        {
            currentData.serchText = this.txtSerchData.Text;
            currentData.replaceWith = this.chkBoxReplaceWith.Checked;
            currentData.replaceWithText = this.textBoxReplacementData.Text;
            currentData.addCoupon = this.chkBoxAddCoupon.Checked;
            currentData.addCouponObj = this.textBoxAddCoupon.Text;
            currentData.couponAlignment = this.couponAlignment;
            currentData.disableCoupon = this.chkBoxDisableCoupon.Checked;
            currentData.setMergeImage = this.chkBoxSetMerge.Checked;
            currentData.setMergeImageObj = this.textBoxMergeImage.Text;
            currentData.disableMerge = this.chkBoxDisableMerge.Checked;
            currentData.codepage = GetCodePageFromIndex(cmbCodePage.SelectedIndex);
        }

        /// <summary>
        /// Commits edits to the key being left before loading the newly selected one; the lookup
        /// uses the item text, which equals the dictionary key.
        /// </summary>
        private void listBoxKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {

            if ((currentData != null) && isModified())
            {
                setDataOnView();
                if (database.ContainsKey(currentData.keyName))
                {
                    database.Remove(currentData.keyName);
                }

                database.Add(currentData.keyName, currentData);
            }

            object o = ((ListBox)sender).SelectedItem;
            if (null != o)
            {
                currentData = database[((ListBox)sender).SelectedItem.ToString()];
            }
            else
            {
                currentData = null;
            }
            redrawData(currentData);
        }

        /// <summary>
        /// Commits pending edits, then asks for a name. An empty name, or one matching an existing
        /// key regardless of case, adds nothing.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if ((currentData != null) && isModified())
            {
                setDataOnView();
                if (database.ContainsKey(currentData.keyName))
                {
                    database.Remove(currentData.keyName);
                }
                database.Add(currentData.keyName, currentData);
            }
	    
            TextProcessingAddKeyword dlg = new TextProcessingAddKeyword();

            dlg.ShowDialog();
            if (dlg.DialogResult == DialogResult.OK)
            {
                if (dlg.Keyword == "")
                {
                    dlg.Dispose();
                    return;
                }
                string keyName = dlg.Keyword;
                int length = database.Count;
                // Uses database.Count as the list length, which holds because the list and the
                // dictionary contain the same names.
                for (int i = 0; i < length; i++)
                {
                    if (listBoxKeyword.Items[i].ToString().ToLower().Equals(keyName.ToLower()))
                    {
                        MessageBox.Show(ResCommonStrings.TextP_AlreadyUse,
                                        ResCommonStrings.TextP_AlreadyUseTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                listBoxKeyword.Items.Add(keyName);
                // The new key takes the code page currently chosen in the combo box.
                currentData = new UserKey(keyName, cmbCodePage.SelectedIndex);
                database.Add(keyName, currentData);
                redrawData(currentData);
                // Selecting the new item raises the selection handler. The controls already match
                // currentData, so nothing is committed, and the same key is loaded again.
                listBoxKeyword.SelectedIndex = listBoxKeyword.Items.Count - 1;
                starPortV.isModifiedItems = true;
            }
            dlg.Dispose();


        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxKeyword.SelectedIndex == -1) return;
            string message = ResTextProcessing.DeleteKeyMsg + listBoxKeyword.SelectedItem.ToString();

            DialogResult result = MessageBox.Show(message,
                                                  ResTextProcessing.DeleteKeyTitle,
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Asterisk);

            if (result == DialogResult.No)
            {
                return;
            }
            // currentData is cleared before RemoveAt so the selection change it raises cannot
            // commit the panel back into the dictionary and re-add the deleted key.
            currentData = null;
            database.Remove(listBoxKeyword.SelectedItem.ToString());
            listBoxKeyword.Items.RemoveAt(listBoxKeyword.SelectedIndex);
            currentData = null;
            listBoxKeyword.SelectedItem = -1;
            redrawData(null);
            starPortV.isModifiedItems = true;
        }

        /// <summary>
        /// A null key is shown as a blank UserKey in a disabled group box. Assigning the controls
        /// raises their change handlers, which set starPortV.isModifiedItems whenever a value
        /// actually changes.
        /// </summary>
        private void redrawData(UserKey data)
        {
            if (data == null)
            {
                data = new UserKey();
                groupBoxKeyConfig.Enabled = false;
            }
            else
            {
                groupBoxKeyConfig.Enabled = true;
            }
            groupBoxKeyConfig.Text = ResTextProcessing.ConfigKeyText + data.keyName;
            txtSerchData.Text = data.serchText;
            chkBoxReplaceWith.Checked = data.replaceWith;
            chkBoxAddCoupon.Checked = data.addCoupon;
            // Each disable checkbox is assigned after its add or set checkbox, so when its value
            // changes, its handler settles which controls end up enabled.
            chkBoxDisableCoupon.Checked = data.disableCoupon;
            chkBoxSetMerge.Checked = data.setMergeImage;
            chkBoxDisableMerge.Checked = data.disableMerge;
            textBoxReplacementData.Text = data.replaceWithText;
            textBoxAddCoupon.Text = data.addCouponObj;
            textBoxMergeImage.Text = data.setMergeImageObj;
            couponAlignment = data.couponAlignment;
            cmbCodePage.SelectedIndex = GetCodePageIndex(data.codepage);
        }

        private void textBoxReplacementData_TextChanged(object sender, EventArgs e)
        {
            starPortV.isModifiedItems = true;
        }

        /// <summary>
        /// Shows the warning while another key's search text contains this one. Clearing the box
        /// puts back the stored search text and shows a message, so typing alone does not leave it
        /// empty. During redrawData(null), currentData is null, so blanking the box there skips
        /// both steps.
        /// </summary>
        private void txtSerchData_TextChanged(object sender, EventArgs e)
        {
            if (currentData != null)
            {
                labelSearchDataNotUniqueWarning.Visible = !isSearchDataUnique(currentData.keyName, ((TextBox)sender).Text);
                if (this.txtSerchData.Text == string.Empty)
                {
                    starPortV.isModifiedItems = true;
                    this.txtSerchData.Text = currentData.serchText;
                    MessageBox.Show(ResCommonStrings.TextP_EnterKey,
                                    ResCommonStrings.TextP_EnterKeyTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
            }
        }

        /// <summary>
        /// Only marks the panel modified; the chosen code page reaches the key through
        /// setDataOnView.
        /// </summary>
        private void cmbCodePage_TextChanged(object sender, EventArgs e)
        {
            starPortV.isModifiedItems = true;
        }

        private void textBoxAddCoupon_TextChanged(object sender, EventArgs e)
        {
            starPortV.isModifiedItems = true;
        }

        private void textBoxMergeImage_TextChanged(object sender, EventArgs e)
        {
            starPortV.isModifiedItems = true;
        }
        #endregion Methods
    }
}
