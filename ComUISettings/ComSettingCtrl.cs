/*
 * A user control that edits serial port settings through five drop-down lists and converts them to
 * and from one comma-separated string. Four lists (baud, data bits, parity, stop bits) are bound
 * to the element lists of a SerialSetting and start on each list's default entry, while the flow
 * list keeps the two items loaded from resources. Per-field string properties read and write the
 * lists directly, and strComConfigs packs all five into one string. Every setter raises
 * blValuesAssigned, so the Load handler keeps values a host assigned after construction instead of
 * reselecting the defaults.
 */
using System;
using System.Windows.Forms;

namespace ComUISettings
{
    public partial class ComSettingCtrl : UserControl
    {
        #region パブリック_プロパティ
        /// <summary>
        /// Source of the bound lists and default codes; myInit binds the combos to its Settings
        /// lists, so assigning a new SerialSetting to this field afterwards does not rebind them.
        /// </summary>
        public SerialSetting mySerialSetting = new SerialSetting();
        #endregion

        #region 初期化

        public ComSettingCtrl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it binds combo boxes created there.
            myInit();
        }

        public void myInit()
        {
            // Recomputes each ModeParam's Value_Default from the IsDefault flags; the
            // SerialSetting constructor has already done this once.
            mySerialSetting.SetDefault();

            // Each combo shows an element's UIString and reports its Value code, so for baud the
            // visible text is "9600" while SelectedValue is "3"; the member names are matched by
            // name against PortSettingElement properties.
            cmbBitSec.DataSource = mySerialSetting.Baud.Settings;
            cmbBitSec.DisplayMember = "UIString";
            cmbBitSec.ValueMember = "Value";

            cmbDataBit.DataSource = mySerialSetting.Data.Settings;
            cmbDataBit.DisplayMember = "UIString";
            cmbDataBit.ValueMember = "Value";

            cmbParity.DataSource = mySerialSetting.Parity.Settings;
            cmbParity.DisplayMember = "UIString";
            cmbParity.ValueMember = "Value";

            cmbStopBit.DataSource = mySerialSetting.Stop.Settings;
            cmbStopBit.DisplayMember = "UIString";
            cmbStopBit.ValueMember = "Value";

            // Selects the default entries before Load; cmbFlow is not touched here and stays at
            // index -1 until strComConfigs is set.
            ChangeToDefalutCmbBox();
        }

        #endregion

        #region 関数

        /// <summary>
        /// Set by every public setter below and read only by the Load handler to decide whether
        /// defaults may be reapplied.
        /// </summary>
        private bool blValuesAssigned = false;

        /// <summary>
        /// Selects by Value code: with the shown SerialSetting tables this picks 9600 baud ("3"), 8
        /// data bits ("1"), no parity ("0") and 1 stop bit ("0").
        /// </summary>
        private void ChangeToDefalutCmbBox()
        {
            cmbBitSec.SelectedValue = mySerialSetting.Baud.Value_Default;
            cmbDataBit.SelectedValue = mySerialSetting.Data.Value_Default;
            cmbParity.SelectedValue = mySerialSetting.Parity.Value_Default;
            cmbStopBit.SelectedValue = mySerialSetting.Stop.Value_Default;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Text-based accessors: get returns the displayed UIString of the current entry (such as
        /// "9600", "None", "8", "1"), set writes the combo's Text and marks values as assigned.
        /// </summary>
        public String Baud
        {
            get
            {
                return cmbBitSec.Text;
            }
            set
            {
                blValuesAssigned = true;
                cmbBitSec.Text = value;
            }
        }

        public String Parity
        {
            get
            {
                return cmbParity.Text;
            }
            set
            {
                blValuesAssigned = true;
                cmbParity.Text = value;
            }
        }

        public String Data
        {
            get
            {
                return cmbDataBit.Text;
            }
            set
            {
                blValuesAssigned = true;
                cmbDataBit.Text = value;
            }
        }

        public String Stop
        {
            get
            {
                return cmbStopBit.Text;
            }
            set
            {
                blValuesAssigned = true;
                cmbStopBit.Text = value;
            }
        }

        /// <summary>
        /// Value-based accessors: get returns the element's Value code rather than its label, so
        /// 9600 baud reads back as "3", and set selects by that code. The getter calls ToString on
        /// SelectedValue, so it expects an item to be selected.
        /// </summary>
        public String Baud_Value
        {
            get
            {
                return cmbBitSec.SelectedValue.ToString();
            }
            set
            {
                blValuesAssigned = true;
                cmbBitSec.SelectedValue = value;
            }
        }

        public String Parity_Value
        {
            get
            {
                return cmbParity.SelectedValue.ToString();
            }
            set
            {
                blValuesAssigned = true;
                cmbParity.SelectedValue = value;
            }
        }
        public String Data_Value
        {
            get
            {
                return cmbDataBit.SelectedValue.ToString();
            }
            set
            {
                blValuesAssigned = true;
                cmbDataBit.SelectedValue = value;
            }
        }
        public String Stop_Value
        {
            get
            {
                return cmbStopBit.SelectedValue.ToString();
            }
            set
            {
                blValuesAssigned = true;
                cmbStopBit.SelectedValue = value;
            }
        }
        /// <summary>
        /// ComSettingCtrl.strComConfigs： 読み込むおよび設定するCOMポートの情報
        /// </summary>
        /// （例） strComSetting = strComConfigsの例)
        /// strComConfigsから以下の順に情報を取得することを想定しています。
        ///   "38400,n,8,1,h"
        ///　"ボーレート,パリティ,データビット,ストップビット,フロー制御(非表示時のこの値は以下のコードに従う)"
        /// strComConfigの先頭から数えて 
        ///　　・値に"38400"をセットするとボーレートは"38400"が選択され
        ///　　・値に"n"をセットするとパリティは"なし"が選択され
        ///　　・値に"8"をセットするとデータビットは"8bit"が選択され
        ///　　・値に"1"をセットするとストップビット"1bit"が選択され
        ///　　・値に"h"をセットするとフロー制御の選択が"ハードウェア"とされます。
        /// 
        /// strComConfigで指定できるボーレートの値と内容
        ///   "38400":38400, "19200":19200, "9600":9600, "4800":4800
        /// strComConfigで指定できるパリティの値と内容
        ///   "n":なし, "e":偶数, "o":奇数
        /// strComConfigで指定できるデータビットの値と内容
        ///   "8":8bit, "7":7bit
        /// strComConfigで指定できるストップビットの値と内容
        ///   "1":1bit, "2":2bit
        /// strComConfigで指定できるフロー制御の値と内容
        ///   "h":ハードウェア, "n":なし
        public string strComConfigs
        {
            // Builds "baud,parity,data,stop,flow": baud, data and stop come from the displayed
            // text, parity and flow are translated from list positions. With the defaults from
            // ChangeToDefalutCmbBox and cmbFlow never set (index -1, the default branch) this
            // yields "9600,n,8,1,h".
            get
            {
                string strParity;
                // Position order follows the Parity list built in SerialSetting: none, odd, even.
                switch (cmbParity.SelectedIndex)
                {
                    case 0:
                        strParity = "n";
                        break;
                    case 1:
                        strParity = "o";
                        break;
                    case 2:
                        strParity = "e";
                        break;
                    default:
                        strParity = "n";
                        break;
                }
                string strFlow;
                // Positions 0 and 1 are the two resource items of cmbFlow; an unselected list (-1)
                // reports "h".
                switch (cmbFlow.SelectedIndex)
                {
                    case 0:
                        strFlow = "h";
                        break;
                    case 1:
                        strFlow = "n";
                        break;
                    default:
                        strFlow = "h";
                        break;
                }

                return cmbBitSec.Text + "," + strParity + "," + cmbDataBit.Text + "," + cmbStopBit.Text + "," + strFlow;
            }
            set
            {
                // Appending four commas guarantees at least five fields, so indices 0 to 4 are
                // always valid: "19200,e" becomes "19200,e,,,," with empty strings for the missing
                // fields, and a null value becomes ",,,," with all five empty.
                string[] strSettings = (value + ",,,,").Split(',');
                // Raised before any selection changes so the Load handler will not overwrite what
                // follows.
                blValuesAssigned = true;

                //指定値。無指定・不正値ならDefault
                cmbBitSec.SelectedIndex = 0;
                // Each field is reset to index 0 and moved only on an exact, case-sensitive match;
                // positions assume the SerialSetting order 4800, 9600, 19200, 38400, so an empty
                // or unknown baud selects 4800, not the 9600 that ChangeToDefalutCmbBox picks.
                if (strSettings[0] == "4800")
                {
                    cmbBitSec.SelectedIndex = 0;
                }
                else if (strSettings[0] == "9600")
                {
                    cmbBitSec.SelectedIndex = 1;
                }
                else if (strSettings[0] == "19200")
                {
                    cmbBitSec.SelectedIndex = 2;
                }
                else if (strSettings[0] == "38400")
                {
                    cmbBitSec.SelectedIndex = 3;
                }

                //指定値。無指定・不正値ならDefault
                cmbParity.SelectedIndex = 0;
                // Parity codes map to none, odd, even, mirroring the getter's switch so a string
                // read from the getter sets the same entry back.
                if (strSettings[1] == "n")
                {
                    cmbParity.SelectedIndex = 0;
                }
                else if (strSettings[1] == "o")
                {
                    cmbParity.SelectedIndex = 1;
                }
                else if (strSettings[1] == "e")
                {
                    cmbParity.SelectedIndex = 2;
                }

                //指定値。無指定・不正値ならDefault
                cmbDataBit.SelectedIndex = 0;
                // Index 0 is 7 bits and index 1 is 8 bits, so an empty or unknown data field
                // yields 7 bits.
                if (strSettings[2] == "7")
                {
                    cmbDataBit.SelectedIndex = 0;
                }
                else if (strSettings[2] == "8")
                {
                    cmbDataBit.SelectedIndex = 1;
                }

                //指定値。無指定・不正値ならDefault
                cmbStopBit.SelectedIndex = 0;
                if (strSettings[3] == "1")
                {
                    cmbStopBit.SelectedIndex = 0;
                }
                else if (strSettings[3] == "2")
                {
                    cmbStopBit.SelectedIndex = 1;
                }

                //指定値。無指定・不正値ならDefault
                cmbFlow.SelectedIndex = 0;
                // cmbFlow is set even while hidden by VisibleCmbFlow, so the flow code still
                // round-trips through the getter.
                if (strSettings[4] == "h")
                {
                    cmbFlow.SelectedIndex = 0;
                }
                else if (strSettings[4] == "n")
                {
                    cmbFlow.SelectedIndex = 1;
                }

            }
        }
        /// <summary>
        /// cmbFlowの表示非表示切り替え
        /// </summary>
        public void VisibleCmbFlow(bool blSetting)
        {
            // Hides or shows the label together with the list; the selection stays as it is and
            // still feeds strComConfigs.
            cmbFlow.Visible = blSetting;
            lblFlow.Visible = blSetting;
        }

        /// <summary>
        /// 初期値へ戻すボタンを押下したときの挙動（初期値へ戻す）
        /// </summary>
        private void btnSetDef_Click(object sender, EventArgs e)
        {
            // Leaves cmbFlow unchanged, since only the four bound lists have Value_Default codes.
            ChangeToDefalutCmbBox();
        }
        #endregion

        #region イベント
        private void ComSettingCtrl_Load(object sender, EventArgs e)
        {
            // Reapplies defaults when the control loads, unless values were set through the
            // properties before then.
            if (!blValuesAssigned)
            {
                ChangeToDefalutCmbBox();
            }
        }
        #endregion

    }
}
