/*
 * Turns each committed choice in the character, carriage-return, buzzer, international-set and
 * code-page combo boxes into one or two printer command strings. Every handler writes its command
 * text into the shared printjob field, calls SendDataToPrinter, and then calls
 * pPrint.ReleasePortTest whether or not that call reports success. Each command has the same
 * shape: ESC, GS, '#', a '+' or '-' sign, a five-character value, a newline and a NUL. The
 * print-width handler also rebuilds the Kanji and ANK count lists from the new width, the
 * emulation, the language and blBCS, and keeps each list's selected position. The error-buzzer
 * handler shows, fills or hides the buzzer destination and pulse lists.
 */
using System;
using System.Windows.Forms;
using Config_ValueAdd_UserInterface.Common;
using System.Resources;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class MemSwSettingsApp : BasePanelApp
    {
        /// <summary>
        /// Runs when the user commits a print-width choice. It maps the index to a command string
        /// and to strPrintWidth, rebuilds the two character-count lists for that width, and then
        /// sends the command. The lists are rebuilt before the send, so they change even when
        /// SendDataToPrinter fails.
        /// </summary>
        private void cmbPWidth_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Positions run from widest to narrowest: index 0 stores "210" and index 5 stores
            // "150". strPrintWidth keeps the width as text, and every list switch below branches
            // on that text rather than on the index.
            switch (cmbPWidth.SelectedIndex)
            {
                // Index 0 sends only the '-' command for the width group. Indices 1 to 5 send that
                // same command first and then add a '+' command whose value differs per width, so
                // every width job starts from one shared base command.
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    strPrintWidth ="210";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    // For example, index 1 builds the base command followed by '+20800' and sets
                    // strPrintWidth to "200".
                    printjob += "\x1b\x1d#+20800\n\0";
                    strPrintWidth ="200";
                    break;
                case 2:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    printjob += "\x1b\x1d#+20200\n\0";
                    strPrintWidth ="190";
                    break;
                case 3:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    printjob += "\x1b\x1d#+20A00\n\0";
                    strPrintWidth ="180";
                    break;
                case 4:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    printjob += "\x1b\x1d#+20400\n\0";
                    strPrintWidth ="160";
                    break;
                case 5:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    printjob += "\x1b\x1d#+20C00\n\0";
                    strPrintWidth ="150";
                    break;
                // Default covers SelectedIndex -1 (nothing chosen) and any index above 5. It
                // behaves exactly like index 0, including strPrintWidth "210", so the list
                // switches below always see one of the six widths.
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-20E00\n\0";
                    strPrintWidth ="210";
                    break;
            }


            // Both selected positions are saved before either list is cleared, because Items.Clear
            // resets SelectedIndex to -1. They are restored after the rebuild, so the user's first
            // or second choice survives a change of width.
            int iKanjiCntIndex = cmbKanjiCnt.SelectedIndex;
            int iANKIndex = cmbANKCnt.SelectedIndex;
            if (strEmulation == "ESC/POS Mode")
            {
                if (!blBCS)
                {
                    // In ESC/POS mode the "zh" branch and the other-language branch build
                    // identical lists, larger count first. For example, width "190" gives "21"
                    // then "19".
                    if (strLangInfo.StartsWith("zh"))
                    {
                        // Each pair shrinks with the width, from 23/21 at 210 down to 16/15 at
                        // 150. The gap is two at the wider settings and one at 160 and 150.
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
                    else
                    {
                        // Non-"zh" languages in ESC/POS mode use the same larger-first pairs as
                        // the branch above.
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
                }
            }
            else
            {
                // The same blBCS guard applies outside ESC/POS mode. When the flag is set, the
                // Kanji list is not rebuilt here either.
                if (!blBCS)
                {
                    // Outside ESC/POS mode, a language starting with "zh" gets the same pairs in
                    // reverse order, smaller count first. cmbKanjiCnt_SelectionChangeCommitted
                    // picks its command from the index alone. So at width 210, index 0 is labelled
                    // "21" here but "23" in every other branch, yet both send the same command.
                    if (strLangInfo.StartsWith("zh"))
                    {
                        switch (strPrintWidth)
                        {
                            case "210":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("21");
                                cmbKanjiCnt.Items.Add("23");
                                break;
                            case "200":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("20");
                                cmbKanjiCnt.Items.Add("22");
                                break;
                            case "190":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("19");
                                cmbKanjiCnt.Items.Add("21");
                                break;
                            case "180":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("18");
                                cmbKanjiCnt.Items.Add("20");
                                break;
                            case "160":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("16");
                                cmbKanjiCnt.Items.Add("17");
                                break;
                            case "150":
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("15");
                                cmbKanjiCnt.Items.Add("16");
                                break;
                            default:
                                cmbKanjiCnt.Items.Clear();
                                cmbKanjiCnt.Items.Add("21");
                                cmbKanjiCnt.Items.Add("23");
                                break;
                        }
                    }
                    else
                    {
                        // Non-"zh" languages keep the larger-first order in both emulations, so
                        // only the "zh" case outside ESC/POS mode is reversed.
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
                }
            }
            // Restoring the index from code does not raise SelectionChangeCommitted, so no Kanji
            // command is sent by a width change. Every list built above has exactly two entries,
            // so a saved index of 0 or 1 stays in range, and a saved -1 leaves nothing selected.
            cmbKanjiCnt.SelectedIndex = iKanjiCntIndex;

            // The ANK list is rebuilt whatever the emulation and blBCS are. Only the label
            // language depends on strLangInfo: Japanese labels for "ja", English "char" labels
            // otherwise.
            if (strLangInfo.StartsWith("ja"))
            {
                // In both languages the smaller count comes first. For example, width 160 gives 32
                // then 35, and width 210 gives 42 then 46.
                switch (strPrintWidth)
                {
                    case "210":
                        cmbANKCnt.Items.Clear();
                        // Each label holds the count, a word for characters and the 7X9 tag. The
                        // ANK handler reads only the position, never the text.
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
            }
            else
            {
                switch (strPrintWidth)
                {
                    case "210":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("42char(7X9)");
                        cmbANKCnt.Items.Add("46char(7X9)");
                        break;
                    case "200":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("40char(7X9)");
                        cmbANKCnt.Items.Add("44char(7X9)");
                        break;
                    case "190":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("38char(7X9)");
                        cmbANKCnt.Items.Add("42char(7X9)");
                        break;
                    case "180":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("36char(7X9)");
                        cmbANKCnt.Items.Add("40char(7X9)");
                        break;
                    case "160":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("32char(7X9)");
                        cmbANKCnt.Items.Add("35char(7X9)");
                        break;
                    case "150":
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("30char(7X9)");
                        cmbANKCnt.Items.Add("33char(7X9)");
                        break;
                    default:
                        cmbANKCnt.Items.Clear();
                        cmbANKCnt.Items.Add("42char(7X9)");
                        cmbANKCnt.Items.Add("46char(7X9)");
                        break;
                }
            }
            // As with the Kanji list, this restores the position only and sends nothing. The ANK
            // command goes out only when the user commits a choice in that box.
            cmbANKCnt.SelectedIndex = iANKIndex;

            // Both outcomes call ReleasePortTest and return, so a failed send changes only which
            // path is taken, not the cleanup. The lists rebuilt above stay as they are either way.
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Builds the carriage-return command. Which index maps to which value depends on the
        /// emulation and, outside Star Line Mode, on whether the port name begins with "LPT",
        /// because these branches offer different numbers of choices.
        /// </summary>
        private void cmbCR_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Star Line Mode has three positions. Index 1 adds the '+30002' command, whereas in
            // the non-LPT branch below index 1 adds '+30001', so the same list position sends
            // different values per emulation.
            if (strEmulation == "Star Line Mode")
            {
                // SelectedIndex is -1 when nothing is chosen, and that value lands in the default
                // case.
                int i = cmbCR.SelectedIndex;
                switch (i)
                {
                    case 0:
                        printjob = "";
                        printjob = "\x1b\x1d#-30003\n\0";
                        break;
                    case 1:
                        printjob = "";
                        printjob = "\x1b\x1d#-30003\n\0";
                        printjob += "\x1b\x1d#+30002\n\0";
                        break;
                    case 2:
                        printjob = "";
                        printjob = "\x1b\x1d#+30003\n\0";
                        break;
                    // Default, reached for -1 or an out-of-range index, repeats case 0 in this
                    // branch and in the two branches below.
                    default:
                        printjob = "";
                        printjob = "\x1b\x1d#-30003\n\0";
                        break;
                }
            }
            else 
            {
                // Only ports whose name starts with "LPT" get four positions. Indices 1 and 2 each
                // add a different '+' command after the base '-' command. Index 3 sends '+30003'
                // alone, which matches the last choice of the other branches.
                if (strPortName.StartsWith("LPT"))
                {
                    int j = cmbCR.SelectedIndex;
                    switch (j)
                    {
                        case 0:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            break;
                        case 1:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            printjob += "\x1b\x1d#+30001\n\0";
                            break;
                        case 2:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            printjob += "\x1b\x1d#+30002\n\0";
                            break;
                        case 3:
                            printjob = "";
                            printjob = "\x1b\x1d#+30003\n\0";
                            break;
                        default:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            break;
                    }
                }
                else
                {
                    // Non-LPT ports in other emulations get three positions. Index 2 sends
                    // '+30003' alone, so the LPT branch's index-2 value '+30002' is not reachable
                    // here.
                    switch (cmbCR.SelectedIndex)
                    {
                        case 0:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            break;
                        case 1:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            printjob += "\x1b\x1d#+30001\n\0";
                            break;
                        case 2:
                            printjob = "";
                            printjob = "\x1b\x1d#+30003\n\0";
                            break;
                        default:
                            printjob = "";
                            printjob = "\x1b\x1d#-30003\n\0";
                            break;
                    }
                }
            }
            // The send follows whichever branch ran. The port is released on both the success and
            // the failure path.
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Two-way choice: index 1 sends the '+' form of the value, and index 0 or any other index
        /// sends the '-' form. This box is shown and filled only after cmbErrBZ index 1 is
        /// committed.
        /// </summary>
        private void cmbBZDest_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbBZDest.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-90002\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#+90002\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-90002\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Maps the four pulse entries (600, 400, 200 and 100 ms, in the order cmbErrBZ fills them)
        /// to commands. Index 1 sends only the base '-' command and index 2 only '+9000C'. Indices
        /// 0 and 3 send the base command plus a '+' command with different values.
        /// </summary>
        private void cmbBZPulse_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbBZPulse.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-9000C\n\0";
                    printjob += "\x1b\x1d#+90004\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#-9000C\n\0";
                    break;
                case 2:
                    printjob = "";
                    // Here the empty assignment is what makes += start from an empty job, so only
                    // the '+' command is sent. Without it, the text would be appended to whatever
                    // job the last handler left in printjob.
                    printjob += "\x1b\x1d#+9000C\n\0";
                    break;
                case 3:
                    printjob = "";
                    printjob = "\x1b\x1d#-9000C\n\0";
                    printjob += "\x1b\x1d#+90008\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-9000C\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Switches the error-buzzer setting and shows or hides the destination and pulse controls
        /// to match. blBZDevice is set true for index 0 and for the default case, and false for
        /// index 1, before the send is attempted, so the flag changes even if the send fails.
        /// </summary>
        private void cmbErrBZ_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbErrBZ.SelectedIndex)
            {
                case 0:
                    blBZDevice = true;
                    printjob = "";
                    printjob = "\x1b\x1d#-90001\n\0";

                    // Index 0 hides both follow-up controls but does not clear their lists or send
                    // their settings.
                    lblBZDest.Visible = false;
                    cmbBZDest.Visible = false;
                    lblBZPulse.Visible = false;
                    cmbBZPulse.Visible = false;
                    break;
                case 1:
                    blBZDevice = false;
                    printjob = "";
                    printjob = "\x1b\x1d#+90001\n\0";

                    // Both lists are cleared and refilled every time index 1 is committed:
                    // Japanese labels for "ja", English otherwise. The labels are in the same
                    // order, so the pulse and destination commands, which are keyed by index, stay
                    // aligned with them.
                    if (strLangInfo.StartsWith("ja"))
                    {
                        cmbBZDest.Items.Clear();
                        cmbBZDest.Items.Add("外部機器出力1");
                        cmbBZDest.Items.Add("外部機器出力2");
                        cmbBZPulse.Items.Clear();
                        cmbBZPulse.Items.Add("600ミリ秒");
                        cmbBZPulse.Items.Add("400ミリ秒");
                        cmbBZPulse.Items.Add("200ミリ秒");
                        cmbBZPulse.Items.Add("100ミリ秒");
                    }
                    else
                    {
                        cmbBZDest.Items.Clear();
                        cmbBZDest.Items.Add("external buzzer1");
                        cmbBZDest.Items.Add("external buzzer2");
                        cmbBZPulse.Items.Clear();
                        cmbBZPulse.Items.Add("600ms");
                        cmbBZPulse.Items.Add("400ms");
                        cmbBZPulse.Items.Add("200ms");
                        cmbBZPulse.Items.Add("100ms");
                    }

                    lblBZDest.Visible = true;
                    cmbBZDest.Visible = true;
                    // Setting SelectedIndex from code does not raise SelectionChangeCommitted.
                    // Selecting destination 0 and pulse entry 1 (400 ms) therefore only updates
                    // the display, and no destination or pulse command is sent until the user
                    // commits a choice in those boxes.
                    cmbBZDest.SelectedIndex = 0;
                    lblBZPulse.Visible = true;
                    cmbBZPulse.Visible = true;
                    cmbBZPulse.SelectedIndex = 1;
                    break;
                // Default, meaning no selection, sets the same flag and command as index 0 but
                // leaves the follow-up controls' visibility as it was.
                default:
                    blBZDevice = true;
                    printjob = "";
                    printjob = "\x1b\x1d#-90001\n\0";

                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Sends the Kanji count command by index only. What index 0 and 1 are labelled depends on
        /// the order the width handler built the list in, which is reversed for "zh" outside
        /// ESC/POS mode.
        /// </summary>
        private void cmbKanjiCnt_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbKanjiCnt.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-30080\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#+30080\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-30080\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// The same two-way pattern for the ANK count. The width handler always builds this list
        /// smaller count first, so index 0 is the smaller count.
        /// </summary>
        private void cmbANKCnt_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbANKCnt.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-30040\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#+30040\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-30040\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Two-way toggle: index 1 sends '+10010', and index 0 or no selection sends '-10010'.
        /// </summary>
        private void cmbZero_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbZero.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-10010\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#+10010\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-10010\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Sixteen positions. Index 0 and the default case send the base '-1000F' command alone.
        /// Indices 1 to 14 add a '+' command whose last hex digit equals the index; for example,
        /// index 10 adds '+1000A'. Index 15 sends '+1000F' alone, with no base command before it.
        /// </summary>
        private void cmbInternational_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbInternational.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10001\n\0";
                    break;
                case 2:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10002\n\0";
                    break;
                case 3:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10003\n\0";
                    break;
                case 4:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10004\n\0";
                    break;
                case 5:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10005\n\0";
                    break;
                case 6:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10006\n\0";
                    break;
                case 7:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10007\n\0";
                    break;
                case 8:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10008\n\0";
                    break;
                case 9:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+10009\n\0";
                    break;
                case 10:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+1000A\n\0";
                    break;
                case 11:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+1000B\n\0";
                    break;
                case 12:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+1000C\n\0";
                    break;
                case 13:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+1000D\n\0";
                    break;
                case 14:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    printjob += "\x1b\x1d#+1000E\n\0";
                    break;
                case 15:
                    printjob = "";
                    printjob = "\x1b\x1d#+1000F\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-1000F\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Two-way toggle keyed on the index: index 1 sends the '+' form, and anything else sends
        /// the '-' form.
        /// </summary>
        private void cmbSJIS_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbSJIS.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-38000\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#+38000\n\0";
                    break;
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-38000\n\0";
                    break;
            }
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }

        /// <summary>
        /// Forty-one positions. Every index first sends the base '-37F00' command, and indices 1 to
        /// 40 add a '+' command. For indices 1 to 21 the middle two characters are the index in
        /// hex: index 16 gives '+31000' and index 21 gives '+31500'. After that the values jump: 22
        /// to 24 use 320 to 322, and 25 to 40 use 340 to 34F. A new list entry must therefore get
        /// its value written out, not computed from its position.
        /// </summary>
        private void cmbCodePage_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            switch (cmbCodePage.SelectedIndex)
            {
                case 0:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    break;
                case 1:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30100\n\0";
                    break;
                case 2:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30200\n\0";
                    break;
                case 3:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30300\n\0";
                    break;
                case 4:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30400\n\0";
                    break;
                case 5:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30500\n\0";
                    break;
                case 6:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30600\n\0";
                    break;
                case 7:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30700\n\0";
                    break;
                case 8:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30800\n\0";
                    break;
                case 9:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30900\n\0";
                    break;
                case 10:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30A00\n\0";
                    break;
                case 11:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30B00\n\0";
                    break;
                case 12:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30C00\n\0";
                    break;
                case 13:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30D00\n\0";
                    break;
                case 14:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30E00\n\0";
                    break;
                case 15:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+30F00\n\0";
                    break;
                case 16:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31000\n\0";
                    break;
                case 17:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31100\n\0";
                    break;
                case 18:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31200\n\0";
                    break;
                case 19:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31300\n\0";
                    break;
                case 20:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31400\n\0";
                    break;
                case 21:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+31500\n\0";
                    break;
                case 22:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    // Index 22 is where the hex pattern breaks. It sends 320 rather than the 316
                    // that counting on from index 21 would give.
                    printjob += "\x1b\x1d#+32000\n\0";
                    break;
                case 23:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+32100\n\0";
                    break;
                case 24:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+32200\n\0";
                    break;
                case 25:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    // Index 25 starts the second jump at 340, and its last hex digit then counts
                    // up to F at index 40.
                    printjob += "\x1b\x1d#+34000\n\0";
                    break;
                case 26:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34100\n\0";
                    break;
                case 27:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34200\n\0";
                    break;
                case 28:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34300\n\0";
                    break;
                case 29:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34400\n\0";
                    break;
                case 30:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34500\n\0";
                    break;
                case 31:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34600\n\0";
                    break;
                case 32:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34700\n\0";
                    break;
                case 33:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34800\n\0";
                    break;
                case 34:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34900\n\0";
                    break;
                case 35:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34A00\n\0";
                    break;
                case 36:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34B00\n\0";
                    break;
                case 37:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34C00\n\0";
                    break;
                case 38:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34D00\n\0";
                    break;
                case 39:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34E00\n\0";
                    break;
                case 40:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    printjob += "\x1b\x1d#+34F00\n\0";
                    break;
                // No selection, or an index above 40, falls back to the base command alone, the
                // same as index 0.
                default:
                    printjob = "";
                    printjob = "\x1b\x1d#-37F00\n\0";
                    break;
            }
            // Same cleanup as the other handlers: the port is released whether or not the send
            // succeeds.
            if (!SendDataToPrinter())
            {
                pPrint.ReleasePortTest();
                return;
            }

            pPrint.ReleasePortTest();
            return;
        }
    }
}
