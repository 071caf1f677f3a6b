/*
 * A user control with the same five drop-down lists, filled only from resource items rather than
 * from SerialSetting, and read and written through strComConfigs. No entry is selected until that
 * string is assigned or the default button is clicked, so reading strComConfigs earlier gives
 * empty baud, data and stop fields. Its positions for parity and data bits differ from
 * ComSettingCtrl, so the two controls agree on the string codes, not on list positions.
 */
using System;
using System.Windows.Forms;

namespace ComUISettings
{
    public partial class ComSettingsDialog : UserControl
    {
        public ComSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty: unlike ComSettingCtrl, this control selects nothing when it loads.
        /// </summary>
        private void ComSettingsDialog_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// ComSettingsDialog.strComConfigs： 読み込むおよび設定するCOMポートの情報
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
            // Baud, data and stop fields are the selected items' resource text concatenated as is,
            // and a null SelectedItem contributes an empty string; parity and flow are emitted as
            // codes derived from their positions.
            get
            {
                string strParity;
                // Here index 1 is "e" and index 2 is "o", the reverse of ComSettingCtrl; the
                // setter below uses the same order, so getter and setter agree.
                switch (cmbParity.SelectedIndex)
                {
                    case 0:
                        strParity = "n";
                        break;
                    case 1:
                        strParity = "e";
                        break;
                    case 2:
                        strParity = "o";
                        break;
                    default:
                        strParity = "n";
                        break;
                }
                string strFlow;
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

                return cmbBitSec.SelectedItem + "," + strParity + "," + cmbDataBit.SelectedItem + "," + cmbStopBit.SelectedItem + "," + strFlow;
            }
            set
            {
                // Padding with four commas keeps strSettings[0] to [4] in range for short or empty
                // input; a null value yields five empty fields.
                string[] strSettings = (value + ",,,,").Split(',');

                //指定値。無指定・不正値ならDefault
                cmbBitSec.SelectedIndex = 0;
                // Matches are exact and case-sensitive, and anything else leaves index 0; since
                // the getter emits the item text, a round trip holds only where the resource items
                // read like these literals.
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
                if (strSettings[1] == "n")
                {
                    cmbParity.SelectedIndex = 0;
                }
                else if (strSettings[1] == "e")
                {
                    cmbParity.SelectedIndex = 1;
                }
                else if (strSettings[1] == "o")
                {
                    cmbParity.SelectedIndex = 2;
                }

                //指定値。無指定・不正値ならDefault
                cmbDataBit.SelectedIndex = 0;
                // Data bit order is the reverse of ComSettingCtrl: index 0 is "8", so an empty or
                // unknown field selects 8 bits here.
                if (strSettings[2] == "8")
                {
                    cmbDataBit.SelectedIndex = 0;
                }
                else if (strSettings[2] == "7")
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
            cmbFlow.Visible = blSetting;
            lblFlow.Visible = blSetting;
        }

        /// <summary>
        /// 初期値へ戻すボタンを押下したときの挙動（初期値へ戻す）
        /// </summary>
        private void btnSetDef_Click(object sender, EventArgs e)
        {
            // By the setter's mapping this selects 9600 baud, 8 data bits, no parity, 1 stop bit
            // and hardware flow, the same as assigning "9600,n,8,1,h".
            cmbBitSec.SelectedIndex = 1;
            cmbDataBit.SelectedIndex = 0;
            cmbParity.SelectedIndex = 0;
            cmbStopBit.SelectedIndex = 0;
            cmbFlow.SelectedIndex = 0;            
        }

    }
}
