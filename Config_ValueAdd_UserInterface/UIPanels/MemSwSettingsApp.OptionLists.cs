/*
 * Fills the settings panel's combo boxes with their Japanese option lists, then picks a default
 * entry in each. setJPStar and setJPESC each clear and refill a largely shared set of combos. They
 * read instance state (strPrintWidth, blBCS, blRollSetting, strPortName and the model selected in
 * starPrt.comboModel) to decide which lists to build and what those lists contain. SetDefaultIndex
 * then selects entries purely by position, choosing its set of combos from strEmulation. It
 * therefore depends on a fill method having run first and on the order in which items were added.
 * Several combos are refilled only when a condition holds, and otherwise keep whatever items they
 * held before.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    #region Settingsclass

    /// <summary>
    /// User interface object control.
    /// </summary>
    #endregion
    public partial class MemSwSettingsApp : BasePanelApp
    {

        #region Method

        #region SetUISTAR

        /// <summary>
        /// Rebuilds this panel's option lists. Every list is cleared before it is filled, so
        /// calling the method again replaces entries instead of appending them. Clearing also drops
        /// the combo's current selection, so a selection must be set again afterwards. The kanji,
        /// international/code-page, LPT and COM lists are rebuilt only when their condition holds;
        /// when it does not, those combos are neither cleared nor refilled and keep their earlier
        /// items.
        /// </summary>
        private void setJPStar()
        {
            #region 印字行長変更コンボボックス

            // The six widths run from widest to narrowest, and their leading numbers are the same
            // strings that strPrintWidth is compared with further down. Index 0, which
            // SetDefaultIndex selects, is the 210-dot entry.
            cmbPWidth.Items.Clear();
            cmbPWidth.Items.Add("210 ドット (63mm)");
            cmbPWidth.Items.Add("200 ドット (60mm)");
            cmbPWidth.Items.Add("190 ドット (57mm)");
            cmbPWidth.Items.Add("180 ドット (54mm)");
            cmbPWidth.Items.Add("160 ドット (48mm)");
            cmbPWidth.Items.Add("150 ドット (45mm)");

            #endregion

            #region CR「0」受信時の動作

            // Order matters because selection is by position. Here index 0 is the ignore option,
            // while setJPESC puts the print-without-line-feed option first, so the same index
            // means a different behaviour depending on which method filled the list.
            cmbCR.Items.Clear();
            cmbCR.Items.Add("無視");
            cmbCR.Items.Add("印字実行&改行(<LF>と同じ)");
            cmbCR.Items.Add("印字実行(改行はしない)");

            #endregion

            #region BEL「0」受信時の動作

            // The buzzer destination, pulse length and error-buzzer lists are built with the same
            // entries and order in setJPStar and setJPESC.
            cmbBZDest.Items.Clear();
            cmbBZDest.Items.Add("外部機器出力1");
            cmbBZDest.Items.Add("外部機器出力2");

            // Four pulse lengths from longest to shortest; SetDefaultIndex selects index 1, the
            // 400 ms entry, in both of its branches.
            cmbBZPulse.Items.Clear();
            cmbBZPulse.Items.Add("600ミリ秒");
            cmbBZPulse.Items.Add("400ミリ秒");
            cmbBZPulse.Items.Add("200ミリ秒");
            cmbBZPulse.Items.Add("100ミリ秒");
            
            cmbErrBZ.Items.Clear();
            cmbErrBZ.Items.Add("印字ヘッドブザー");
            cmbErrBZ.Items.Add("外付けブザー");

            #endregion

            #region Shift_JIS文字セットの指定

            // The SBCS/DBCS list itself is always built, while blBCS, read below, decides which
            // dependent character lists get rebuilt.
            cmbBCS.Items.Clear();
            cmbBCS.Items.Add("SBCS");
            cmbBCS.Items.Add("DBCS");

            #endregion

            #region ロール紙切り替え

            cmbRoll.Items.Clear();
            cmbRoll.Items.Add("Disabled");
            cmbRoll.Items.Add("Enabled");
            
            #endregion

            #region 漢字文字数

            // The kanji-count list is rebuilt only when blBCS is false; when blBCS is true,
            // cmbKanjiCnt keeps its previous items.
            if (!blBCS)
            {
                // Each width maps to two counts equal to the dot count divided by 9 (rounded down)
                // and divided by 10. For example, 180 gives 20 and 18, and 160 gives 17 and 16.
                // The match is an exact string comparison, so a value such as "210 " or null falls
                // through to default.
                switch (strPrintWidth)
                {
                    case "210":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("23");
                        cmbKanjiCnt.Items.Add("21");
                        break;
                    case "200":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("22");
                        cmbKanjiCnt.Items.Add("20");
                        break;
                    case "190":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("21");
                        cmbKanjiCnt.Items.Add("19");
                        break;
                    case "180":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("20");
                        cmbKanjiCnt.Items.Add("18");
                        break;
                    case "160":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("17");
                        cmbKanjiCnt.Items.Add("16");
                        break;
                    case "150":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("16");
                        cmbKanjiCnt.Items.Add("15");
                        break;
                    // Any unmatched width, null included, reuses the 210-dot pair, 23 and 21.
                    default:
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("23");
                        cmbKanjiCnt.Items.Add("21");
                        break;
                }
            }

            #endregion

            #region 英数文字数

            // Unlike the kanji list, this one is built whatever blBCS holds. For each width the
            // first entry equals the dot count divided by 5, and the second is the larger count;
            // for example, 190 gives 38 then 42. The kanji list puts its larger value first
            // instead.
            switch (strPrintWidth)
            {
                case "210":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    cmbANKCnt.Items.Add("46文字(7X9)");
                    break;
                case "200":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("40文字(7X9)");
                    cmbANKCnt.Items.Add("44文字(7X9)");
                    break;
                case "190":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("38文字(7X9)");
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    break;
                case "180":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("36文字(7X9)");
                    cmbANKCnt.Items.Add("40文字(7X9)");
                    break;
                case "160":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("32文字(7X9)");
                    cmbANKCnt.Items.Add("35文字(7X9)");
                    break;
                case "150":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("30文字(7X9)");
                    cmbANKCnt.Items.Add("33文字(7X9)");
                    break;
                // Unmatched or null widths fall back to the 210-dot pair, 42 and 46.
                default:
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    cmbANKCnt.Items.Add("46文字(7X9)");
                    break;
            }
            #endregion

            #region レベル

            // Two entries; index 0, the normal zero glyph, is the one SetDefaultIndex picks.
            cmbZero.Items.Clear();
            cmbZero.Items.Add("ノーマル");
            cmbZero.Items.Add("スラッシュゼロ");

            #endregion

            #region Shift_JIS解除

            cmbSJIS.Items.Clear();
            cmbSJIS.Items.Add("指定");
            cmbSJIS.Items.Add("解除");

            #endregion

            #region 国際文字解除


            // The international and code-page lists are rebuilt only when blBCS is true, the
            // opposite of the kanji-count gate. Each call therefore refreshes either cmbKanjiCnt
            // or this pair, never both.
            if (blBCS)
            {
                // Sixteen character-set regions; SetDefaultIndex chooses index 0, the U.S.A entry.
                cmbInternational.Items.Clear();
                cmbInternational.Items.Add("U.S.A");
                cmbInternational.Items.Add("フランス");
                cmbInternational.Items.Add("ドイツ");
                cmbInternational.Items.Add("イギリス");
                cmbInternational.Items.Add("デンマーク1");
                cmbInternational.Items.Add("スウェーデン");
                cmbInternational.Items.Add("イタリア");
                cmbInternational.Items.Add("スペイン1");
                cmbInternational.Items.Add("日本");
                cmbInternational.Items.Add("ノルウェー");
                cmbInternational.Items.Add("デンマーク2");
                cmbInternational.Items.Add("スペイン2");
                cmbInternational.Items.Add("ラテンアメリカ");
                cmbInternational.Items.Add("韓国");
                cmbInternational.Items.Add("アイルランド");
                cmbInternational.Items.Add("Legal");
                // Code-page names in a fixed order that index-based selection relies on; index 0,
                // Normal, is the default.
                cmbCodePage.Items.Clear();
                cmbCodePage.Items.Add("Normal");
                cmbCodePage.Items.Add("Code Page 437 / IBM Character Set #2");
                cmbCodePage.Items.Add("Katakana");
                cmbCodePage.Items.Add("IBM Character Set #1");
                cmbCodePage.Items.Add("Code Page 858 (Multilingual)");
                cmbCodePage.Items.Add("Code Page 852 (Latin-2)");
                cmbCodePage.Items.Add("Code Page 860 (Portuguese)");
                cmbCodePage.Items.Add("Code Page 861 (Icelandic)");
                cmbCodePage.Items.Add("Code Page 863 (Canadian French)");
                cmbCodePage.Items.Add("Code Page 865 (Nordic)");
                cmbCodePage.Items.Add("Code Page 866 (Cyrillic Russian)");
                cmbCodePage.Items.Add("Code Page 855 (Cyrillic Bulgarian)");
                cmbCodePage.Items.Add("Code Page 857 (Turkish)");
                cmbCodePage.Items.Add("Code Page 862 (Israel/Hebrew)");
                cmbCodePage.Items.Add("Code Page 864 (Arabic)");
                cmbCodePage.Items.Add("Code Page 737 (Greek)");
                cmbCodePage.Items.Add("Code Page 851 (Greek)");
                cmbCodePage.Items.Add("Code Page 869 (Greek)");
                cmbCodePage.Items.Add("Code Page 928 (Greek)");
                cmbCodePage.Items.Add("Code Page 772 (Lithuanian)");
                cmbCodePage.Items.Add("Code Page 774 (Lithuanian)");
                cmbCodePage.Items.Add("Code Page 874 (Thai)");
                cmbCodePage.Items.Add("Code Page 1252 (Windows Latin-1)");
                cmbCodePage.Items.Add("Code Page 1250 (Windows Latin-2)");
                cmbCodePage.Items.Add("Code Page 1251 (Windows Cyrillic)");
                cmbCodePage.Items.Add("Code Page 3840 (IBM-Russian)");
                cmbCodePage.Items.Add("Code Page 3841 (Gost)");
                cmbCodePage.Items.Add("Code Page 3843 (Polish)");
                cmbCodePage.Items.Add("Code Page 3844 (CS2)");
                cmbCodePage.Items.Add("Code Page 3845 (Hungarian)");
                cmbCodePage.Items.Add("Code page 3846 (Turkish)");
                cmbCodePage.Items.Add("Code Page 3847 (Brazil-ABNT)");
                cmbCodePage.Items.Add("Code Page 3848 (Brazil-ABICOMP)");
                cmbCodePage.Items.Add("Code Page 1001 (Arabic)");
                cmbCodePage.Items.Add("Code Page 2001 (Lithuanian-KBL)");
                cmbCodePage.Items.Add("Code Page 3001 (Estonian-1)");
                cmbCodePage.Items.Add("Code Page 3002 (Estonian-2)");
                cmbCodePage.Items.Add("Code Page 3011 (Latvian-1)");
                cmbCodePage.Items.Add("Code Page 3012 (Latvian-2)");
                cmbCodePage.Items.Add("Code Page 3021 (Bulgarian)");
                cmbCodePage.Items.Add("Code Page 3041 (Maltese)");
            }

            #endregion

            #region ブラックマークの有無の判定

            // Disabled comes first and enabled second, the same order as the other on/off lists
            // here (cmbNSB, cmbDevID), so index 0 means disabled.
            cmbBlack.Items.Clear();
            cmbBlack.Items.Add("無効");
            cmbBlack.Items.Add("有効");

            #endregion

            #region カバークローズ後はロール後のみ

            // The model text comes from starPrt.comboModel, which must have a selected item
            // because ToString is called on it. Only an exact match of "SP742" or "SP747" takes
            // the roll-dependent path.
            if (starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
            {
                // With blRollSetting set on those two models, the first entry is the variant that
                // also cuts; in every other case the first entry is the plain option. The second
                // entry is the same on all three paths, so the list always holds two items.
                if (blRollSetting)
                {
                    cmbCoverClose.Items.Clear();
                    cmbCoverClose.Items.Add("頭出し&カット実行");
                    cmbCoverClose.Items.Add("頭出ししない");
                }
                else
                {
                    cmbCoverClose.Items.Clear();
                    cmbCoverClose.Items.Add("頭出しする");
                    cmbCoverClose.Items.Add("頭出ししない");
                }
            }
            else
            {
                cmbCoverClose.Items.Clear();
                cmbCoverClose.Items.Add("頭出しする");
                cmbCoverClose.Items.Add("頭出ししない");
            }

            #endregion

            #region 印字上下位置

            // Thirty-one steps from -15 to +15, so an entry's index is its step plus 15. For
            // example, -15 is index 0, 0 is index 15 (the SetDefaultIndex default) and +15 is
            // index 30.
            cmbAdjust.Items.Clear();
            cmbAdjust.Items.Add("-15 ステップ");
            cmbAdjust.Items.Add("-14 ステップ");
            cmbAdjust.Items.Add("-13 ステップ");
            cmbAdjust.Items.Add("-12 ステップ");
            cmbAdjust.Items.Add("-11 ステップ");
            cmbAdjust.Items.Add("-10 ステップ");
            cmbAdjust.Items.Add("- 9 ステップ");
            cmbAdjust.Items.Add("- 8 ステップ");
            cmbAdjust.Items.Add("- 7 ステップ");
            cmbAdjust.Items.Add("- 6 ステップ");
            cmbAdjust.Items.Add("- 5 ステップ");
            cmbAdjust.Items.Add("- 4 ステップ");
            cmbAdjust.Items.Add("- 3 ステップ");
            cmbAdjust.Items.Add("- 2 ステップ");
            cmbAdjust.Items.Add("- 1 ステップ");
            cmbAdjust.Items.Add("  0 ステップ");
            cmbAdjust.Items.Add("  1 ステップ");
            cmbAdjust.Items.Add("  2 ステップ");
            cmbAdjust.Items.Add("  3 ステップ");
            cmbAdjust.Items.Add("  4 ステップ");
            cmbAdjust.Items.Add("  5 ステップ");
            cmbAdjust.Items.Add("  6 ステップ");
            cmbAdjust.Items.Add("  7 ステップ");
            cmbAdjust.Items.Add("  8 ステップ");
            cmbAdjust.Items.Add("  9 ステップ");
            cmbAdjust.Items.Add(" 10 ステップ");
            cmbAdjust.Items.Add(" 11 ステップ");
            cmbAdjust.Items.Add(" 12 ステップ");
            cmbAdjust.Items.Add(" 13 ステップ");
            cmbAdjust.Items.Add(" 14 ステップ");
            cmbAdjust.Items.Add(" 15 ステップ");

            #endregion

            #region 受信バッファサイズ

            // The large buffer is listed first, so the default index 0 selects 8,192 bytes;
            // setJPESC offers 40 bytes instead of 256 as its small size.
            cmbBufSize.Items.Clear();
            cmbBufSize.Items.Add("8,192バイト (Big)");
            cmbBufSize.Items.Add("256バイト (Small)");

            #endregion

            #region ステータスの設定

            // The enabled text differs from setJPESC's, but both lists keep disabled at index 0.
            cmbAStatus.Items.Clear();
            cmbAStatus.Items.Add("無効");
            cmbAStatus.Items.Add("有効 (全ステータス発生有効)");

            #endregion

            #region NSBの設定

            cmbNSB.Items.Clear();
            cmbNSB.Items.Add("無効");
            cmbNSB.Items.Add("有効");

            #endregion

            #region Busy条件

            // Same two Busy conditions, in the same order, as setJPESC builds.
            cmbBusy.Items.Clear();
            cmbBusy.Items.Add("受信バッファフル or オフライン");
            cmbBusy.Items.Add("受信バッファフル");

            #endregion

            #region 自動で送信するステータスの設定


            // ESC/POS status sits at index 0 and Star status at index 1, the same order setJPESC
            // uses.
            cmbAutoStatus.Items.Clear();
            cmbAutoStatus.Items.Add("ESC/POSステータス");
            cmbAutoStatus.Items.Add("Starステータス");


            #endregion

            #region Perr条件

            // These three lists are rebuilt only when the port name begins with "LPT". StartsWith
            // is case-sensitive, so a name such as "lpt1" skips this block, and cmbPErr,
            // cmbSignReset and cmbDevID keep their previous items.
            if (strPortName.StartsWith("LPT"))
            {
                cmbPErr.Items.Clear();
                cmbPErr.Items.Add("紙なし");
                cmbPErr.Items.Add("紙なし&ニアエンド");
                cmbSignReset.Items.Clear();
                cmbSignReset.Items.Add("#31ピン(nInit) = LOW");
                cmbSignReset.Items.Add("#31ピン(nInit) = LOW&#36ピン, (nSelectIn/1284Active) = LOW");
                cmbSignReset.Items.Add("無効");
                cmbDevID.Items.Clear();
                cmbDevID.Items.Add("無効");
                cmbDevID.Items.Add("有効");
            }

            #endregion

            #region Com設定

            // Serial lists are rebuilt only for names beginning with "COM". A name matching
            // neither prefix leaves both the LPT and COM combos unchanged.
            if (strPortName.StartsWith("COM"))
            {
                cmbRTS.Items.Clear();
                cmbRTS.Items.Add("DTR信号と同じ");
                cmbRTS.Items.Add("常にスペース");
                cmbDataErr.Items.Clear();
                cmbDataErr.Items.Add("'?'を印字");
                cmbDataErr.Items.Add("無視");
            }

            #endregion
        
        }

        #endregion

        #region SetUIESC

        /// <summary>
        /// Rebuilds the option lists for the other branch. It shares many lists with setJPStar but
        /// differs in the CR choices, the small buffer size and the status text. It also builds
        /// cmbAfterCut, cmbErr and cmbDSR, which SetDefaultIndex selects only in its ESC/POS
        /// branch. It leaves cmbZero, cmbSJIS, cmbNSB, cmbInternational, cmbCodePage and cmbPErr as
        /// they were.
        /// </summary>
        private void setJPESC()
        {
            //印字エリア
            cmbPWidth.Items.Clear();
            cmbPWidth.Items.Add("210 ドット (63mm)");
            cmbPWidth.Items.Add("200 ドット (60mm)");
            cmbPWidth.Items.Add("190 ドット (57mm)");
            cmbPWidth.Items.Add("180 ドット (54mm)");
            cmbPWidth.Items.Add("160 ドット (48mm)");
            cmbPWidth.Items.Add("150 ドット (45mm)");

            // On an LPT port the CR list gains an entry that follows the AutoFd signal, giving
            // four choices instead of three. In both lists index 0 is print without line feed and
            // ignore comes last, so ignore sits at index 3 or 2 depending on the port.
            if (strPortName.StartsWith("LPT"))
            {
                cmbCR.Items.Clear();
                cmbCR.Items.Add("印字実行（改行はしない)");
                cmbCR.Items.Add("印字実行&改行(<LF>と同じ)");
                cmbCR.Items.Add("印字実行&AutoFd信号に従う(AutoFD = Low ->改行、High->改行しない)");
                cmbCR.Items.Add("無視");
            }
            else
            {
                cmbCR.Items.Clear();
                cmbCR.Items.Add("印字実行(改行はしない)");
                cmbCR.Items.Add("印字実行&改行(<LF>と同じ)");
                cmbCR.Items.Add("無視");
            }
            cmbBZDest.Items.Clear();
            cmbBZDest.Items.Add("外部機器出力1");
            cmbBZDest.Items.Add("外部機器出力2");

            cmbBZPulse.Items.Clear();
            cmbBZPulse.Items.Add("600ミリ秒");
            cmbBZPulse.Items.Add("400ミリ秒");
            cmbBZPulse.Items.Add("200ミリ秒");
            cmbBZPulse.Items.Add("100ミリ秒");

            cmbErrBZ.Items.Clear();
            cmbErrBZ.Items.Add("印字ヘッドブザー");
            cmbErrBZ.Items.Add("外付けブザー");

            cmbBCS.Items.Clear();
            cmbBCS.Items.Add("SBCS");
            cmbBCS.Items.Add("DBCS");

            cmbRoll.Items.Clear();
            cmbRoll.Items.Add("Disabled");
            cmbRoll.Items.Add("Enabled");
            
            #region 漢字文字数
            // Same width-to-count table and blBCS gate as in setJPStar. Changing one copy without
            // the other makes the two branches offer different counts for the same width.
            if (!blBCS)
            {
                switch (strPrintWidth)
                {
                    case "210":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("23");
                        cmbKanjiCnt.Items.Add("21");
                        break;
                    case "200":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("22");
                        cmbKanjiCnt.Items.Add("20");
                        break;
                    case "190":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("21");
                        cmbKanjiCnt.Items.Add("19");
                        break;
                    case "180":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("20");
                        cmbKanjiCnt.Items.Add("18");
                        break;
                    case "160":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("17");
                        cmbKanjiCnt.Items.Add("16");
                        break;
                    case "150":
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("16");
                        cmbKanjiCnt.Items.Add("15");
                        break;
                    default:
                        cmbKanjiCnt.Items.Clear();
                        cmbKanjiCnt.Items.Add("23");
                        cmbKanjiCnt.Items.Add("21");
                        break;
                }
            }

            #endregion

            #region 英数文字数変更

            // Same table as in setJPStar, again built whatever blBCS holds.
            switch (strPrintWidth)
            {
                case "210":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    cmbANKCnt.Items.Add("46文字(7X9)");
                    break;
                case "200":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("40文字(7X9)");
                    cmbANKCnt.Items.Add("44文字(7X9)");
                    break;
                case "190":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("38文字(7X9)");
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    break;
                case "180":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("36文字(7X9)");
                    cmbANKCnt.Items.Add("40文字(7X9)");
                    break;
                case "160":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("32文字(7X9)");
                    cmbANKCnt.Items.Add("35文字(7X9)");
                    break;
                case "150":
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("30文字(7X9)");
                    cmbANKCnt.Items.Add("33文字(7X9)");
                    break;
                default:
                    cmbANKCnt.Items.Clear();
                    cmbANKCnt.Items.Add("42文字(7X9)");
                    cmbANKCnt.Items.Add("46文字(7X9)");
                    break;
            }
            #endregion

            //ブラックマーク
            cmbBlack.Items.Clear();
            cmbBlack.Items.Add("無効");
            cmbBlack.Items.Add("有効");

            // Same model and blRollSetting rule as in setJPStar, with the same requirement that
            // comboModel has a selected item.
            if (starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
            {
                if (blRollSetting)
                {
                    cmbCoverClose.Items.Clear();
                    cmbCoverClose.Items.Add("頭出し&カット実行");
                    cmbCoverClose.Items.Add("頭出ししない");
                }
                else
                {
                    cmbCoverClose.Items.Clear();
                    cmbCoverClose.Items.Add("頭出しする");
                    cmbCoverClose.Items.Add("頭出ししない");
                }
            }
            else
            {
                cmbCoverClose.Items.Clear();
                cmbCoverClose.Items.Add("頭出しする");
                cmbCoverClose.Items.Add("頭出ししない");
            }

            //用紙カット後
            cmbAfterCut.Items.Clear();
            // Enabled comes first, so index 0 is the entry chosen by SetDefaultIndex's ESC/POS
            // branch.
            cmbAfterCut.Items.Add("有効(用紙カット後、用紙を約8mm送る)");
            cmbAfterCut.Items.Add("無効(用紙カット後、用紙を送らない)");

            //用紙切れ時の動作
            cmbErr.Items.Clear();
            // cmbErr is filled only by this method here and defaulted only in the ESC/POS branch
            // of SetDefaultIndex.
            cmbErr.Items.Add("頭出しする");
            cmbErr.Items.Add("頭出ししない");

            //印字上下位置
            cmbAdjust.Items.Clear();
            // Same 31-step list as in setJPStar, so index 15 is again the zero step.
            cmbAdjust.Items.Add("-15 ステップ");
            cmbAdjust.Items.Add("-14 ステップ");
            cmbAdjust.Items.Add("-13 ステップ");
            cmbAdjust.Items.Add("-12 ステップ");
            cmbAdjust.Items.Add("-11 ステップ");
            cmbAdjust.Items.Add("-10 ステップ");
            cmbAdjust.Items.Add("- 9 ステップ");
            cmbAdjust.Items.Add("- 8 ステップ");
            cmbAdjust.Items.Add("- 7 ステップ");
            cmbAdjust.Items.Add("- 6 ステップ");
            cmbAdjust.Items.Add("- 5 ステップ");
            cmbAdjust.Items.Add("- 4 ステップ");
            cmbAdjust.Items.Add("- 3 ステップ");
            cmbAdjust.Items.Add("- 2 ステップ");
            cmbAdjust.Items.Add("- 1 ステップ");
            cmbAdjust.Items.Add("  0 ステップ");
            cmbAdjust.Items.Add("  1 ステップ");
            cmbAdjust.Items.Add("  2 ステップ");
            cmbAdjust.Items.Add("  3 ステップ");
            cmbAdjust.Items.Add("  4 ステップ");
            cmbAdjust.Items.Add("  5 ステップ");
            cmbAdjust.Items.Add("  6 ステップ");
            cmbAdjust.Items.Add("  7 ステップ");
            cmbAdjust.Items.Add("  8 ステップ");
            cmbAdjust.Items.Add("  9 ステップ");
            cmbAdjust.Items.Add(" 10 ステップ");
            cmbAdjust.Items.Add(" 11 ステップ");
            cmbAdjust.Items.Add(" 12 ステップ");
            cmbAdjust.Items.Add(" 13 ステップ");
            cmbAdjust.Items.Add(" 14 ステップ");
            cmbAdjust.Items.Add(" 15 ステップ");

            //全ステータス
            cmbAStatus.Items.Clear();
            cmbAutoStatus.Items.Add("ESC/POSステータス");
            cmbAutoStatus.Items.Add("Starステータス");

            // The small buffer is 40 bytes in this list versus 256 in setJPStar; the big size
            // stays at index 0.
            cmbBufSize.Items.Clear();
            cmbBufSize.Items.Add("8,192バイト (Big)");
            cmbBufSize.Items.Add("40バイト (Small)");

            cmbAStatus.Items.Clear();
            cmbAStatus.Items.Add("無効");
            cmbAStatus.Items.Add("有効 (<GS> a 2と同じ)");


            cmbBusy.Items.Clear();
            cmbBusy.Items.Add("受信バッファフル or オフライン");
            cmbBusy.Items.Add("受信バッファフル");


            // This clear-and-fill leaves cmbAutoStatus with exactly two entries, ESC/POS status
            // first.
            cmbAutoStatus.Items.Clear();
            cmbAutoStatus.Items.Add("ESC/POSステータス");
            cmbAutoStatus.Items.Add("Starステータス");


            // Unlike setJPStar, the LPT block here does not build cmbPErr.
            if (strPortName.StartsWith("LPT"))
            {
                cmbSignReset.Items.Clear();
                cmbSignReset.Items.Add("#31ピン(nInit) = LOW");
                cmbSignReset.Items.Add("#31ピン(nInit) = LOW&#36ピン, (nSelectIn/1284Active) = LOW");
                cmbSignReset.Items.Add("無効");
                cmbDevID.Items.Clear();
                cmbDevID.Items.Add("無効");
                cmbDevID.Items.Add("有効");
            }

            // The COM block here also builds the DSR list, whose first entry is the default picked
            // by SetDefaultIndex's ESC/POS branch.
            if (strPortName.StartsWith("COM"))
            {
                cmbRTS.Items.Clear();
                cmbRTS.Items.Add("DTR信号と同じ");
                cmbRTS.Items.Add("常にスペース");

                cmbDSR.Items.Clear();
                cmbDSR.Items.Add("する");
                cmbDSR.Items.Add("しない");

                cmbDataErr.Items.Clear();
                cmbDataErr.Items.Add("'?'を印字");
                cmbDataErr.Items.Add("無視");
            }
        }

        #endregion

        /// <summary>
        /// Selects a default entry in each combo by position and resets txtTOF. Setting
        /// SelectedIndex outside a combo's item range throws ArgumentOutOfRangeException. Each
        /// combo named in the chosen branch must therefore already hold enough items, including the
        /// conditional lists that the last fill call may have skipped.
        /// </summary>
        private void SetDefaultIndex()
        {
            // Exact, case-sensitive comparison: only the string "ESC/POS Mode" takes this branch,
            // and any other value, null included, takes the else branch.
            if (strEmulation == "ESC/POS Mode")
            {
                // Index 15 of the 31-step list is the 0 step.
                cmbAdjust.SelectedIndex = 15;
                cmbCoverClose.SelectedIndex = 0;
                cmbAfterCut.SelectedIndex = 0;
                cmbANKCnt.SelectedIndex = 0;
                cmbAStatus.SelectedIndex = 0;
                cmbAutoStatus.SelectedIndex = 0;
                cmbBCS.SelectedIndex = 0;
                cmbBlack.SelectedIndex = 0;
                cmbBufSize.SelectedIndex = 0;
                cmbBusy.SelectedIndex = 0;
                cmbBZDest.SelectedIndex = 0;
                // Index 1 is the 400 ms pulse, not the first entry.
                cmbBZPulse.SelectedIndex = 1;
                cmbCodePage.SelectedIndex = 0;
                // Index 0 selects whichever CR entry the last fill put first: ignore after
                // setJPStar, print without line feed after setJPESC.
                cmbCR.SelectedIndex = 0;
                cmbDataErr.SelectedIndex = 0;
                cmbDevID.SelectedIndex = 0;
                cmbDSR.SelectedIndex = 0;
                cmbErr.SelectedIndex = 0;
                cmbErrBZ.SelectedIndex = 0;
                cmbInternational.SelectedIndex = 0;
                cmbKanjiCnt.SelectedIndex = 0;
                cmbNSB.SelectedIndex = 0;
                cmbPErr.SelectedIndex = 0;
                cmbPWidth.SelectedIndex = 0;
                cmbRTS.SelectedIndex = 0;
                cmbSignReset.SelectedIndex = 0;
                cmbSJIS.SelectedIndex = 0;
                cmbZero.SelectedIndex = 0;
                // txtTOF receives the text "0", not a number.
                txtTOF.Text = "0";
            }
            else
            {
                // Sets the same defaults as above except for cmbAfterCut, cmbAutoStatus, cmbDSR
                // and cmbErr, whose selections are left as they are.
                cmbAdjust.SelectedIndex = 15;
                cmbCoverClose.SelectedIndex = 0;
                cmbANKCnt.SelectedIndex = 0;
                cmbAStatus.SelectedIndex = 0;
                cmbBCS.SelectedIndex = 0;
                cmbBlack.SelectedIndex = 0;
                cmbBufSize.SelectedIndex = 0;
                cmbBusy.SelectedIndex = 0;
                cmbBZDest.SelectedIndex = 0;
                cmbBZPulse.SelectedIndex = 1;
                cmbCodePage.SelectedIndex = 0;
                cmbCR.SelectedIndex = 0;
                cmbDataErr.SelectedIndex = 0;
                cmbDevID.SelectedIndex = 0;
                cmbErrBZ.SelectedIndex = 0;
                cmbInternational.SelectedIndex = 0;
                cmbKanjiCnt.SelectedIndex = 0;
                cmbNSB.SelectedIndex = 0;
                cmbPErr.SelectedIndex = 0;
                cmbPWidth.SelectedIndex = 0;
                cmbRTS.SelectedIndex = 0;
                cmbSignReset.SelectedIndex = 0;
                cmbSJIS.SelectedIndex = 0;
                cmbZero.SelectedIndex = 0;
                txtTOF.Text = "0";
            }

        }

        #endregion

    }

}
