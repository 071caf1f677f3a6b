/*
 * Pushes printer mechanism and interface settings to the connected printer whenever the user
 * commits a choice in one of the panel's combo boxes or edits the TOF amount text box. Each
 * handler maps the selected index to one or two fixed command strings, stores them in the shared
 * printjob field, calls SendDataToPrinter, and then calls pPrint.ReleasePortTest whether or not
 * the send succeeded. The paper-type handler also shows or hides the continuous-paper controls and
 * rebuilds the cover-close and error combo lists, which depend on the emulation string, the UI
 * language, the selected model and blRollSetting. The KeyPress handlers at the end block typed
 * characters, so the combos change only through list selection and the TOF box takes only digits.
 */
using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// Memシ?スイッチ設定
	/// </summary>
	public partial class MemSwSettingsApp : BasePanelApp
	{
        /// <summary>
        /// ブラックマーク・連続紙のどちらを使っているのか、また、TOFしてカットする設定になっているのか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBlack_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 and any other value, including -1 when nothing is selected, take the
            // black-mark path; only index 1 takes the continuous-paper path. The blBlackMark value
            // set here decides whether the list rebuild after the switch runs.
            switch (cmbBlack.SelectedIndex)
            {
                //ブラックマークの場合
                case 0:
                    {
                        // Read again after the switch; true skips the whole cover-close and error
                        // list rebuild below.
                        blBlackMark = true;
                        printjob = "";
                        // The black-mark and continuous-paper commands are identical except for
                        // the fourth byte (0x2d here, 0x2b in case 1), so the same setting is
                        // switched one way or the other.
                        printjob = "\x1b\x1d\x23\x2d\x31\x30\x31\x30\x30\x0a\x00";

                        // Every continuous-paper control is hidden here, including TOF amount,
                        // adjustment, after-cut and error, so none of their handlers can be
                        // reached while black mark is chosen.
                        lblCoverClose.Visible = false;
                        cmbCoverClose.Visible = false;
                        lblAfterCut.Visible = false;
                        cmbAfterCut.Visible = false;
                        lblErr.Visible = false;
                        cmbErr.Visible = false;

                        lblTOF.Visible = false;
                        txtTOF.Visible = false;
                        lblstep.Visible = false;

                        lblAdjust.Visible = false;
                        cmbAdjust.Visible = false;
                        break;
                    }

                //連続紙の場合
                case 1:
                    {
                        blBlackMark = false;
                        printjob = "";
                        // Same command as case 0 with 0x2b instead of 0x2d in the fourth byte.
                        printjob = "\x1b\x1d\x23\x2b\x31\x30\x31\x30\x30\x0a\x00";

                        // Cover-close, TOF amount and adjustment show for every emulation;
                        // after-cut and error visibility depends on the emulation and model below.
                        lblCoverClose.Visible = true;
                        cmbCoverClose.Visible = true;
                        lblTOF.Visible = true;
                        txtTOF.Visible = true;
                        lblstep.Visible = true;

                        lblAdjust.Visible = true;
                        cmbAdjust.Visible = true;

                        
                        // Compared as an exact string, so any emulation text other than this one
                        // hides both the after-cut and error controls.
                        if (strEmulation == "ESC/POS Mode")
                        {
                            // Reads comboModel.SelectedItem directly, so a model must already be
                            // selected when this runs. After-cut is offered only for the two
                            // listed model strings.
                            if (starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
                            {
                                lblAfterCut.Visible = true;
                                cmbAfterCut.Visible = true;
                            }
                            else
                            {
                                lblAfterCut.Visible = false;
                                cmbAfterCut.Visible = false;
                            }
                            
                            lblErr.Visible = true;
                            cmbErr.Visible = true;
                        }
                        else
                        {
                            // Outside this emulation, after-cut and error stay hidden even on
                            // continuous paper, but the rebuild below may still refill cmbErr for
                            // any emulation that is not the Star Line string.
                            lblAfterCut.Visible = false;
                            cmbAfterCut.Visible = false;

                            lblErr.Visible = false;
                            cmbErr.Visible = false;
                        }
                        
                        break;
                    }

                // Same commands and visibility as case 0, so an unexpected index falls back to
                // black mark.
                default:
                    {
                        blBlackMark = true;
                        printjob = "";
                        printjob = "\x1b\x1d\x23\x2d\x31\x30\x31\x30\x30\x0a\x00";

                        lblCoverClose.Visible = false;
                        cmbCoverClose.Visible = false;
                        lblAfterCut.Visible = false;
                        cmbAfterCut.Visible = false;
                        lblErr.Visible = false;
                        cmbErr.Visible = false;

                        lblTOF.Visible = false;
                        txtTOF.Visible = false;
                        lblstep.Visible = false;

                        lblAdjust.Visible = false;
                        cmbAdjust.Visible = false;
                        break;
                    }
            }

			

			//連続紙の場合
			//カバー開動時にTOF選択時の処理
			if(!blBlackMark)
			{
				// The list is rebuilt on every switch to continuous paper, so any earlier
				// cover-close selection is lost. Item order is always TOF-on first and no-TOF
				// second, matching case 0 and case 1 of cmbCoverClose_SelectionChangeCommitted.
				if(strEmulation == "Star Line Mode")
				{
					// Japanese labels when the language tag starts with "ja", English labels
					// otherwise; only the text differs, not the index meaning.
					if(strLangInfo.StartsWith("ja"))
					{
						if(starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
						{
							// For the two listed models, blRollSetting changes only the first
							// item's label to the TOF-and-cut wording. The command sent for index
							// 0 stays the same either way.
							if(blRollSetting)
							{
								// Clearing the items resets SelectedIndex to -1 until something is
								// selected again.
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
					}
					else
					{
						if(starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
						{
							if(blRollSetting)
							{
								cmbCoverClose.Items.Clear();
								cmbCoverClose.Items.Add("TOF and Cut");
								cmbCoverClose.Items.Add("No TOF");
							}
							else
							{
								cmbCoverClose.Items.Clear();
								cmbCoverClose.Items.Add("TOF");
								cmbCoverClose.Items.Add("No TOF");
							}
						}
						else
						{
							cmbCoverClose.Items.Clear();
							cmbCoverClose.Items.Add("TOF");
							cmbCoverClose.Items.Add("No TOF");
						}
					}

					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// this shows the first item without sending the cover-close command. The
					// non-Star-Line branch below does not set an index, so its combo is left with
					// no selection after the clear.
					cmbCoverClose.SelectedIndex = 0;	//頭出しする
				}
				else
				{
					//日本語環境下
					if(strLangInfo.StartsWith("ja"))
					{
						// Same model and blRollSetting choice as the Star Line branch. This branch
						// also runs for any emulation string other than the Star Line one, not
						// only for ESC/POS.
						if(starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
						{
							//Stick(FiberRoll)ロールペーパーを使っていて、デフォルトが(-)プラスの場合
							//(-)TOFしてカットする設定になっているなら4/5inchロールペーパーを使っているとみなす
							if(blRollSetting)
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
						
						// cmbErr is rebuilt only on this non-Star-Line path, with the same
						// two-item order its handler expects (index 0 first, index 1 second). No
						// index is set after the clear.
						cmbErr.Items.Clear();
						cmbErr.Items.Add("頭出しする");
						cmbErr.Items.Add("頭出ししない");
					}
					else
					{
						// English counterpart of the Japanese branch above, with the same item
						// order.
						if(starPrt.comboModel.SelectedItem.ToString() == "SP742" || starPrt.comboModel.SelectedItem.ToString() == "SP747")
						{
							//Stick(FiberRoll)ロールペーパーを使っていて、デフォルトが(-)プラスの場合
							//(-)TOFしてカットする設定になっているなら4/5inchロールペーパーを使っているとみなす
							if(blRollSetting)
							{
								cmbCoverClose.Items.Clear();
								cmbCoverClose.Items.Add("TOF and Cut");
								cmbCoverClose.Items.Add("No TOF");
							}
							else
							{
								cmbCoverClose.Items.Clear();
								cmbCoverClose.Items.Add("TOF");
								cmbCoverClose.Items.Add("No TOF");
							}
						}
						else
						{
							cmbCoverClose.Items.Clear();
							cmbCoverClose.Items.Add("TOF");
							cmbCoverClose.Items.Add("No TOF");
						}
						
						// English labels for cmbErr; index 0 and 1 map to the same commands as the
						// Japanese labels.
						cmbErr.Items.Clear();
						cmbErr.Items.Add("TOF");
						cmbErr.Items.Add("No TOF");
					}
				}
			}

			// The paper-type command set in the switch is sent last, after the visibility and list
			// updates. Those updates happen even if the send fails.
			if (!SendDataToPrinter())
			{
                pPrint.ReleasePortTest();
				return;
			}
            // Reached only on success; together with the failure branch, the port test is released
            // on both outcomes. The same send-then-release pattern ends every handler in this
            // file.
            pPrint.ReleasePortTest();
        }


        /// <summary>
		/// カバーが開放された時にTOFするか(内蔵チューチャのみ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCoverClose_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Reached only through user selection, because the list rebuild in
            // cmbBlack_SelectionChangeCommitted sets its index in code. -1 or an unexpected index
            // sends the case 0 command.
            switch (cmbCoverClose.SelectedIndex)
            {
                //頭出しする
                case 0:
                    printjob = "";
                    // Case 1 sends the same string with 0x2b in the fourth byte instead of 0x2d;
                    // every two-state handler below follows this pattern.
                    printjob = "\x1b\x1d\x23\x2d\x31\x34\x30\x30\x30\x0a\x00";
                    break;

                //頭出ししない
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x31\x34\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x31\x34\x30\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
		/// TOF後のオートカット設定(機能を有する機種のみ)   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAfterCut_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The control is visible only in the ESC/POS string with the two listed models on
            // continuous paper. Index 0 means no cut and index 1 means cut, per the case comments;
            // default falls back to no cut.
            switch (cmbAfterCut.SelectedIndex)
            {
                //カットなし
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x31\x30\x38\x30\x30\x0a\x00";
                    break;

                //カットあり
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x31\x30\x38\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x31\x30\x38\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// AutoCutError時の動作設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbErr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The list items, filled in cmbBlack_SelectionChangeCommitted, are TOF and no TOF in
            // that order, so index 0 sends the 0x2d form and index 1 sends the 0x2b form.
            switch (cmbErr.SelectedIndex)
            {
                //戻す
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x31\x30\x34\x30\x30\x0a\x00";
                    break;

                //戻さない
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x31\x30\x34\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x31\x30\x34\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }

        
        /// <summary>
        /// TOF量を設定する(内蔵カッター専用)
        /// 1step = 1.5mm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTOF_TextChanged(object sender, EventArgs e)
        {
            // Every branch below assigns this before use: empty text sets 0, and otherwise
            // TryParse writes it (0 on failure).
            int txtNum;

            //未入力時対策
            //空文字
            if (txtTOF.Text == null || txtTOF.Text.Length == 0)
            {
                txtNum = 0;
            }

            // Empty text and text that fails to parse both become 0. That includes digit strings
            // too large for int, such as "99999999999", which become 0 rather than being clamped
            // to 2047.
            if (txtTOF.Text == "")
            {
                txtNum = 0;
            }
            else if (!int.TryParse(txtTOF.Text, out txtNum))
            {
                txtNum = 0;
            }


            // Keeps the value within 0..2047, the largest value three hex digits can hold, so the
            // X3 format below never produces more than three characters.
            if (txtNum < 0)
            {
                // Assigning Text raises TextChanged again. The second pass parses the clamped text
                // and sends the same command, so the printer receives it twice for an out-of-range
                // entry.
                txtTOF.Text = "0";
                txtNum = 0;
            }
            else if (txtNum > 2047)
            {
                txtTOF.Text = "2047";
                txtNum = 2047;
            }

            // Zero-padded, upper-case hex of the clamped value, always three characters: 0 becomes
            // "000", 300 becomes "12C", and 2047 becomes "7FF".
            string strTOF = txtNum.ToString("X3");

            printjob = "";
            // Two commands go out in one printjob: first a fixed command with 0x2d in the fourth
            // byte, then the 0x2b form built from the computed digits. The first is sent before
            // the new value on every edit.
            printjob = "\x1b\x1d\x23\x2d\x37\x30\x37\x46\x46\x0a\x00";
            // The three hex characters are appended one by one after the shared prefix. For 300
            // the tail is '1','2','C' followed by the same line-feed and NUL terminator as the
            // other commands.
            printjob = printjob + "\x1b\x1d\x23\x2b\x37\x30" + strTOF.Substring(0, 1)
                                                             + strTOF.Substring(1, 1)
                                                             + strTOF.Substring(2, 1)
                                                             + "\x0a\x00";

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// TOF量を設定する(内蔵カッター専用)
        /// 1step = 0.2mm
        /// AdjDir
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAdjust_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // There are 31 positions. Index 0 sends only the 0x2b form of a fixed command. Every
            // other index first sends that command's 0x2d form, and then (except 15) sends a
            // second 0x2b command whose sixth byte and trailing bytes are chosen by the index.
            switch (cmbAdjust.SelectedIndex)
            {
                // The only position that does not send the 0x2d clearing command first.
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x37\x46\x38\x30\x30\x0a\x00";
                    break;

                // Indexes 1 to 14 pair the clearing command with a second command whose sixth byte
                // steps down from 0x45 (index 1) to 0x31 (index 14), with the "800" tail kept.
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x45\x38\x30\x30\x0a\x00";
                    break;

                case 2:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x44\x38\x30\x30\x0a\x00";
                    break;

                case 3:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x43\x38\x30\x30\x0a\x00";
                    break;

                case 4:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x42\x38\x30\x30\x0a\x00";
                    break;

                case 5:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x41\x38\x30\x30\x0a\x00";
                    break;

                case 6:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x39\x38\x30\x30\x0a\x00";
                    break;

                case 7:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x38\x38\x30\x30\x0a\x00";
                    break;

                case 8:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x37\x38\x30\x30\x0a\x00";
                    break;

                case 9:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x36\x38\x30\x30\x0a\x00";
                    break;

                case 10:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x35\x38\x30\x30\x0a\x00";
                    break;

                case 11:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x34\x38\x30\x30\x0a\x00";
                    break;

                case 12:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x33\x38\x30\x30\x0a\x00";
                    break;

                case 13:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x32\x38\x30\x30\x0a\x00";
                    break;


                case 14:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x31\x38\x30\x30\x0a\x00";
                    break;

                // Index 15 sends only the clearing command, with no second command; default sends
                // the same, so -1 or an unexpected index falls back here.
                case 15:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    break;

                // Indexes 16 to 30 use a "000" tail, and the sixth byte rises from 0x31 (index 16)
                // to 0x46 (index 30), mirroring indexes 14 down to 1.
                case 16:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x31\x30\x30\x30\x0a\x00";
                    break;

                case 17:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x32\x30\x30\x30\x0a\x00";
                    break;

                case 18:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x33\x30\x30\x30\x0a\x00";
                    break;

                case 19:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x34\x30\x30\x30\x0a\x00";
                    break;

                case 20:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x35\x30\x30\x30\x0a\x00";
                    break;

                case 21:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x36\x30\x30\x30\x0a\x00";
                    break;

                case 22:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x37\x30\x30\x30\x0a\x00";
                    break;

                case 23:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x38\x30\x30\x30\x0a\x00";
                    break;

                case 24:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x39\x30\x30\x30\x0a\x00";
                    break;

                case 25:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x41\x30\x30\x30\x0a\x00";
                    break;

                case 26:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x42\x30\x30\x30\x0a\x00";
                    break;

                case 27:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x43\x30\x30\x30\x0a\x00";
                    break;

                case 28:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x44\x30\x30\x30\x0a\x00";
                    break;

                case 29:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x45\x30\x30\x30\x0a\x00";
                    break;

                case 30:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    printjob += "\x1b\x1d\x23\x2b\x37\x46\x30\x30\x30\x0a\x00";
                    break;

                // Same as index 15: only the clearing command is sent.
                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x37\x46\x38\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }




        /// <summary>
		/// AutoStatueError有効・無効設定(ITF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAutoStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 sends the 0x2d form and index 1 sends the 0x2b form; -1 or an unexpected
            // index sends the index 0 command.
            switch (cmbAutoStatus.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x38\x30\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x38\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x38\x30\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }



        /// <summary>
        /// AUTOStatus送出時のデータチェック設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBufSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Despite the control's name, the case comments describe a checksum or variable
            // choice. The same two-form pattern applies, with default equal to index 0.
            switch (cmbBufSize.SelectedIndex)
            {
                //CheckSum
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x32\x30\x30\x0a\x00";
                    break;

                //Variable
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x30\x32\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x32\x30\x30\x0a\x00";
                    break;
            }


            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }

        /// <summary>
        /// ASB有効・無効設定(ITF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Shares the command group byte with cmbBufSize and cmbNSB but uses a different
            // position byte, so each handler toggles its own setting.
            switch (cmbAStatus.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x31\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x30\x31\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x31\x30\x30\x0a\x00";
                    break;
            }


            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }

        /// <summary>
        /// Noneシ?ット?クシ?空時の動作設定((IF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNSB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbNSB.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x38\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x30\x30\x38\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x38\x30\x0a\x00";
                    break;
            }


            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// Busy信号ON/OFF設定(IF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBusy_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbBusy.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x30\x32\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x36\x30\x32\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x30\x32\x30\x30\x0a\x00";
                    break;
            }


            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }



        /// <summary>
        /// POut Err通知有効化設定(OFF時、プリンター側は何も通知しない)(IF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPErr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbPErr.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x38\x30\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x36\x38\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x38\x30\x30\x30\x0a\x00";
                    break;
            }


            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// SignalReset設定(IF,USB以外共通)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbSignReset_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // There are three choices. Only index 1 sends two commands, and -1 or an unexpected
            // index falls back to the index 0 command.
            switch (cmbSignReset.SelectedIndex)
            {
                //CTS
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x36\x30\x30\x30\x0a\x00";
                    break;

                //CTS+DSR
                case 1:
                    // Clears the same setting that index 0 clears, then sets a different position
                    // in the same group. Both go out in one printjob, in that order.
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x36\x30\x30\x30\x0a\x00";
                    printjob = printjob + "\x1b\x1d\x23\x2b\x36\x34\x30\x30\x30\x0a\x00";
                    break;

                //DSR
                case 2:
                    // Sends the 0x2b form of the command that index 0 sends as 0x2d.
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x36\x36\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x36\x30\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// 受信デ?タのECO on/off設定(RS232/USBのみ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDevID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbDevID.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x31\x30\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x36\x31\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x36\x31\x30\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }



        /// <summary>
        /// RTS制御on/off設定(RS232のみ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbRTS_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbRTS.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x32\x30\x30\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x32\x30\x30\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x32\x30\x30\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }


        /// <summary>
        /// DSR制御on/off設定(RS232/USBのみ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDSR_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form.
            switch (cmbDSR.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x32\x30\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x30\x30\x32\x30\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x32\x30\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }



        /// <summary>
		/// タ?ミナル諸保設定(RS232/USBのみ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataErr_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 1 sends the 0x2b form and anything else sends the 0x2d form; the last position
            // byte differs from cmbNSB and cmbDSR, which share this group.
            switch (cmbDataErr.SelectedIndex)
            {
                //無効
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x30\x31\x0a\x00";
                    break;

                //有効
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2b\x34\x30\x30\x30\x31\x0a\x00";
                    break;

                default:
                    printjob = "";
                    printjob = "\x1b\x1d\x23\x2d\x34\x30\x30\x30\x31\x0a\x00";
                    break;
            }

            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }
            pPrint.ReleasePortTest();
        }

        #region 使用不可入力対策

        /// <summary>
        /// Marking each character key as handled stops typed text from reaching the combos. Arrow
        /// keys do not raise KeyPress, so keyboard navigation of the list still works and still
        /// commits a selection.
        /// </summary>
        private void cmbPWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }


        private void cmbCR_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbErrBZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBZDest_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBZPulse_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbKanjiCnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbANKCnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbZero_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbInternational_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSJIS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbCodePage_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same blocking as the others. It applies to cmbBlack, whose committed selection also
        /// rebuilds the dependent lists.
        /// </summary>
        private void cmbBlack_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbCoverClose_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbAfterCut_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbErr_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbAdjust_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBufSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbAStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbNSB_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbBusy_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbAutoStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbPErr_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbSignReset_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDevID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbRTS_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDSR_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cmbDataErr_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void txtTOF_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace get through, so a minus sign cannot be typed.
            // The range clamp in txtTOF_TextChanged still covers text that arrives by other means.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                //バックスペースと数字以外は打てないようにする
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

    }
}
