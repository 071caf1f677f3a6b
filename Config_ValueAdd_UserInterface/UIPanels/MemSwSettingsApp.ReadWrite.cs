/*
 * Reads a printer's memory switches into the panel's combo boxes and sends the command that stores
 * them. The Load handler first calls GetMSWBeforeLoading, which records the chosen emulation, port
 * and culture and pre-reads switches 0, 1, 2 and 9 into shared fields such as blRollSetting; only
 * then does it query switches 0–9 and C one at a time. Every query follows the same order: build
 * printjob, SendDataToPrinter, ReadPrintTest into a buffer, ReleasePortTest, then scan for the ESC
 * '#' header. SetToCombo hands each reply's four ASCII hex digits to a per-switch GetMSWNO_
 * method, which turns nonzero digits into bit strings and picks combo indexes. Ports whose name
 * starts with usbprn are never queried and get fixed values.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class MemSwSettingsApp : BasePanelApp
    {
        //******************************************************
        //Button Event proccesing
        //******************************************************
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The order of these steps matters. GetMSWBeforeLoading fills strEmulation,
            // strPortName, strLangInfo and flags such as blRollSetting, and the GetMSWNO_ methods
            // read all of these. SetDefaultIndex runs before the per-switch reads. So a switch
            // whose reply is never found, or whose four digits are all '0', is left showing the
            // selection SetDefaultIndex chose.
            try
            {
                //Before loading, get Memory Switch from Printer
                GetMSWBeforeLoading();

                //Display MSW to GUI
                displayMemSW();

                SelectPortInfo();

                //Set default index before reading Value from Printer
                SetDefaultIndex();

                // Ports whose name starts with usbprn get no switch queries at all. The panel is
                // simply enabled with the SetDefaultIndex selections and the fixed flags set in
                // GetMSWBeforeLoading.
                if (!starPrt.ixneDor1.SelectedItem.ToString().StartsWith("usbprn"))
                {
                    //Get Memory Switch
                    for (int i = 0; i <= 10; i++)
                    {
                        if (i == 10)
                        {
                            i = 12; //Command C is not supported on this GUI, but exists on printer.
                        }
                        printjob = "";
                        // The query is ESC, '#', the switch number as one uppercase hex digit,
                        // '?', four '0' characters, a line feed and a NUL. For switch 12 it is ESC
                        // # C ? 0000 LF NUL, and the reply header scanned for below must repeat
                        // that same digit.
                        printjob = "\x1B" + "#" + i.ToString("X") + "?" + "0000" + "\n" + "\0";

                        // A failed send aborts the whole load. The panel returns to the unloaded
                        // state (tabs and Write off, Load on) and the port is released. Switches
                        // already decoded keep their new selections, and the rest keep their
                        // defaults.
                        if (!SendDataToPrinter())
                        {
 

                            //Enabled WIndow Status
                            tabControl1.Enabled = false;

                            //Displayed Button 
                            btnWrite.Enabled = false;
                            btnLoad.Enabled = true;

                            //Port Remove
                            pPrint.ReleasePortTest();

                            return;
                        }

                        byte[] getData;

                        if (strPortName.StartsWith("COM"))
                        {
                            getData = new byte[10];
                        }
                        else
                        {
                            getData = new byte[256];
                        }

                        // ReadPrintTest fills getData, which starts zeroed as every new array
                        // does, so unwritten bytes read as 0. The port is released straight after
                        // the read, so each iteration pairs exactly one send with one release.
                        pPrint.ReadPrintTest(getData);

                        //Port Remove
                        pPrint.ReleasePortTest();

                        // The scan looks for byte 0x1B (ESC), then 0x23 ('#'), then the same hex
                        // digit that was sent. The switch's four digits sit at offsets +4 to +7
                        // from that header. Example: if the reply for switch 3 starts at index 5,
                        // the digits are getData[9] through getData[12].
                        int iPoint = 0;
                        while (getData[iPoint] != 0x1B || getData[iPoint + 1] != 0x23 || getData[iPoint + 2] != i.ToString("X")[0])
                        {
                            iPoint++;
                            // The scan stops at 247, which leaves room for the +7 read in a
                            // 256-byte buffer (247 + 7 = 254). If no header is found, this switch
                            // is skipped and keeps its default values.
                            if (iPoint == 247)
                            {
                                break;
                            }
                        }

                        if (iPoint == 247)
                        {
                            continue;
                        }

                        //Settings(Default Value is 0000)

                        //Case:this MSW values are NOT Zero
                        if (getData[iPoint + 4] != 0x30 || getData[iPoint + 5] != 0x30 || getData[iPoint + 6] != 0x30 || getData[iPoint + 7] != 0x30)
                        {
                            // SetToCombo is reached only when at least one of the four digits
                            // differs from '0' (0x30). An all-zero switch skips decoding entirely,
                            // so its combo boxes keep whatever SetDefaultIndex chose.
                            SetToCombo(i, getData[iPoint + 4], getData[iPoint + 5], getData[iPoint + 6], getData[iPoint + 7]);
                        }
                    }
                }

                //Enabled WIndow Status
                tabControl1.Enabled = true;

                //Displayed Button 
                btnWrite.Enabled = true;
                // On success the settings become editable and only Write is clickable. Load stays
                // disabled until a write succeeds or a later failure re-enables it.
                btnLoad.Enabled = false;
            }
            catch
            {
                // Any exception from the steps above lands here and restores the unloaded state.
                // That includes a SelectedIndex set beyond a combo box's item count while
                // decoding. The exception is discarded without any message, and combo boxes
                // already changed before it keep their new values.
                tabControl1.Enabled = false;

                btnWrite.Enabled = false;
                btnLoad.Enabled = true;

                pPrint.ReleasePortTest();
            }
        }

        /// <summary>
        /// Sends a fixed write command: ESC, GS, '#', 'W', five '0' characters, LF and NUL. The
        /// string itself carries no combo box value. On success the panel returns to the unloaded
        /// state, so the switches must be loaded again before another write. After a failed send
        /// only the port is released and the buttons stay as they were.
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            printjob = "";
            printjob = "\x1B" + "\x1D" + "#" + "W" + "00000" + "\n" + "\0";

            //send MSW data to Printer
            if (!SendDataToPrinter())
            {
                // The port is released on the failure path too, matching the rule in this file
                // that a ReleasePortTest follows every send attempt.
                pPrint.ReleasePortTest();
                return;
            }

            //Release port
            pPrint.ReleasePortTest();


            //LOAD button enabled
            btnLoad.Enabled = true;

            //WRITE button disabled
            btnWrite.Enabled = false;

            //WIndow Disabled
            tabControl1.Enabled = false;
            
        }

        #region GetMemy

        /// <summary>
        /// Pre-reads switches 0, 1, 2 and 9 and stores one setting from each in fields: switch 0
        /// sets blBCS, 1 sets blBlackMark, 2 sets strPrintWidth and blRollSetting, and 9 sets
        /// blBZDevice. It returns false when a send fails or any exception occurs, releasing the
        /// port in both cases, and true otherwise. The emulation, port name and culture recorded
        /// first are what GetMSWNO_1, _3, _4 and _6 compare against later.
        /// </summary>
        public bool GetMSWBeforeLoading()
        {
            int MSW0;
            int MSW1;

            try
            {
                //displayMemSW() Parameter
                strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
                // btnLoad_Click tests strPortName for the "COM" prefix to size its read buffer, so
                // this method must run before that loop.
                strPortName = starPrt.ixneDor1.SelectedItem.ToString();

                //international information
                strLangInfo = System.Globalization.CultureInfo.CurrentCulture.Name;

                // USB printer ports get fixed values without contacting the printer. blBCS is
                // false for Japanese or Chinese cultures and true otherwise. The other flags take
                // the values a cleared bit produces in the switch cases below; for example, width
                // "210" matches the "000" width pattern.
                if (starPrt.ixneDor1.SelectedItem.ToString().StartsWith("usbprn"))
                {
                    if (strLangInfo.StartsWith("ja") | strLangInfo.StartsWith("zh"))
                    {
                        blBCS = false;
                    }
                    else
                    {
                        //Case:Others
                        blBCS = true;
                    }

                    blBlackMark = true;

                    strPrintWidth = "210";
                    blRollSetting = true;

                    blBZDevice = true;
                }
                else
                {
                    // Queries switches 0, 1, 2 and 9. The counter is moved from 3 to 9 inside the
                    // body, and the increment after that pass ends the loop.
                    for (int i = 0; i <= 3; i++)
                    {
                        if (i == 3)
                        {
                            i = 9;
                        }

                        printjob = "";
                        printjob = "\x1B" + "#" + i.ToString("X") + "?" + "0000" + "\n" + "\0";

                        //send data(ReadMemorySwicth compliant command) to Printer
                        if (!SendDataToPrinter())
                        {
                            //Release port
                            pPrint.ReleasePortTest();

                            return false;
                        }

                        byte[] getData;

                        if (strPortName.StartsWith("COM"))
                        {
                            getData = new byte[10];
                        }
                        else
                        {
                            getData = new byte[256];
                        }
 
                        pPrint.ReadPrintTest(getData);

                        //Release port
                        pPrint.ReleasePortTest();

                        // Locates the ESC '#' digit header as in btnLoad_Click. The switch digits
                        // are then read at fixed offsets from iPoint.
                        int iPoint = 0;
                        while (getData[iPoint] != 0x1B || getData[iPoint + 1] != 0x23 || getData[iPoint + 2] != i.ToString("X")[0])
                        {
                            iPoint++;
                            if (iPoint == 247)
                            {
                                break;
                            }
                        }

                        // Each switch contributes one hex digit here. Offset +4 is the first of
                        // the four digits, so +5, +6 and +7 correspond to data1, data2 and data3
                        // in the GetMSWNO_ methods.
                        switch (i)
                        {
                            //BCS Mode
                            case 0:

                                // This converts an ASCII hex digit to its value. '0'–'9'
                                // (0x30–0x39) minus 0x30 gives 0–9; any other byte minus 0x37
                                // gives 'A' (0x41) = 10 up to 'F' (0x46) = 15. Example: third
                                // digit '3' gives 3, bit 0 is set, so blBCS becomes false; this is
                                // the same bit GetMSWNO_0 maps to cmbBCS.
                                if (getData[iPoint + 6] <= 0x39)
                                {
                                    //case:0~9
                                    MSW0 = getData[iPoint + 6] - 0x30;
                                }
                                else
                                {
                                    //Case:A~F
                                    MSW0 = getData[iPoint + 6] - 0x37;
                                }

                                if ((MSW0 & 0x01) == 0x01)
                                {
                                    blBCS = false;
                                }
                                else
                                {
                                    blBCS = true;
                                }
                                break;

                            //BM Detect
                            case 1:
                                // Switch 1 uses the second digit. Its bit 0 is the bit GetMSWNO_1
                                // maps to cmbBlack, and here a set bit makes blBlackMark false.
                                if (getData[iPoint + 5] <= 0x39)
                                {
                                    //case:0~9
                                    MSW0 = getData[iPoint + 5] - 0x30;
                                }
                                else
                                {
                                    //Case:A~F
                                    MSW0 = getData[iPoint + 5] - 0x37;
                                }

                                if ((MSW0 & 0x01) == 0x01)
                                {
                                    blBlackMark = false;
                                }
                                else
                                {
                                    blBlackMark = true;
                                }
                                break;

                            //Print width, Auto-Cut Enable/Disable
                            case 2:
                                if (getData[iPoint + 5] <= 0x39)
                                {
                                    //case:0~9
                                    MSW0 = getData[iPoint + 5] - 0x30;
                                }
                                else
                                {
                                    //Case:A~F
                                    MSW0 = getData[iPoint + 5] - 0x37;
                                }

                                // The second digit is written as four binary characters, most
                                // significant first, and the top three characters pick the width.
                                // Example: '8' is "1000", top three "100", width "200"; 'A' is
                                // "1010", "101", width "180". The patterns "011" and "111" fall to
                                // the default "210".
                                string strW = Convert.ToString(MSW0, 2).PadLeft(4, '0');
                                string strW1 = strW.Substring(0, 3);

                                switch (strW1)
                                {
                                    case "000":
                                        strPrintWidth = "210";
                                        break;
                                    case "100":
                                        strPrintWidth = "200";
                                        break;

                                    case "001":
                                        strPrintWidth = "190";
                                        break;

                                    case "101":
                                        strPrintWidth = "180";
                                        break;
                                    case "010":
                                        strPrintWidth = "160";
                                        break;

                                    case "110":
                                        strPrintWidth = "150";
                                        break;

                                    default:
                                        strPrintWidth = "210";
                                        break;
                                }

                                if (getData[iPoint + 6] <= 0x39)
                                {
                                    //case:0~9
                                    MSW1 = getData[iPoint + 6] - 0x30;
                                }
                                else
                                {
                                    //Case:A~F
                                    MSW1 = getData[iPoint + 6] - 0x37;
                                }

                                // Bit 3 (0x08) of the third digit is the bit GetMSWNO_2 maps to
                                // cmbRoll. When it is set, blRollSetting becomes false, which
                                // changes the cover-close labels GetMSWNO_1 builds for SP742 and
                                // SP747.
                                if ((MSW1 & 0x08) == 0x08)
                                {
                                    blRollSetting = false;
                                }
                                else
                                {
                                    blRollSetting = true;
                                }
                                break;

                            //Device Check
                            case 9:
                                // Switch 9 uses the fourth digit, and a set bit 0 makes blBZDevice
                                // false.
                                if (getData[iPoint + 7] <= 0x39)
                                {
                                    //case:0~9
                                    MSW0 = getData[iPoint + 7] - 0x30;
                                }
                                else
                                {
                                    //Case:A~F
                                    MSW0 = getData[iPoint + 7] - 0x37;
                                }

                                if ((MSW0 & 0x01) == 0x01)
                                {
                                    blBZDevice = false;
                                }
                                else
                                {
                                    blBZDevice = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
                //Release port
                pPrint.ReleasePortTest();
                // Any exception releases the port and reports false. Flags set by earlier passes
                // of the loop keep their new values.
                return false;
            }
            return true;
        }

        //Set Value to ComboBox
        private void SetToCombo(int intMSWNo, byte data0, byte data1, byte data2, byte data3)
        {
            // Dispatches one switch's four ASCII hex digits to its decoder. Switch 12 goes to
            // GetMSWNO_C, and any number without a case falls back to GetMSWNO_0. btnLoad_Click
            // passes only 0–9 and 12.
            switch (intMSWNo)
            {
                case 0:
                    GetMSWNO_0(data0, data1, data2, data3);
                    break;
                case 1:
                    GetMSWNO_1(data0, data1, data2, data3);
                    break;
                case 2:
                    GetMSWNO_2(data0, data1, data2, data3);
                    break;
                case 3:
                    GetMSWNO_3(data0, data1, data2, data3);
                    break;
                case 4:
                    GetMSWNO_4(data0, data1, data2, data3);
                    break;
                case 5:
                    GetMSWNO_5(data0, data1, data2, data3);
                    break;
                case 6:
                    GetMSWNO_6(data0, data1, data2, data3);
                    break;
                case 7:
                    GetMSWNO_7(data0, data1, data2, data3);
                    break;
                case 8:
                    GetMSWNO_8(data0, data1, data2, data3);
                    break;
                case 9:
                    GetMSWNO_9(data0, data1, data2, data3);
                    break;
                case 12:
                    GetMSWNO_C(data0, data1, data2, data3);
                    break;
                default:
                    GetMSWNO_0(data0, data1, data2, data3);
                    break;
            }
        }

        /// <summary>
        /// Each GetMSWNO_ method handles the digits in order data0 to data3 and skips any digit
        /// equal to '0' (0x30). For a skipped digit all bits are clear, and its controls keep the
        /// index they already had. A nonzero digit becomes a four-character binary string, most
        /// significant bit first, so Substring(0,1) is bit 3 (0x8) and Substring(3,1) is bit 0
        /// (0x1). For switch 0, the lowest bit of the third digit selects cmbBCS.
        /// </summary>
        private void GetMSWNO_0(byte data0, byte data1, byte data2, byte data3)
        {
            string strE;

            string MSW0;

            int iMSW0;

            strE = "0";

            iMSW0 = 0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strA = MSW0.Substring(0, 1);
                string strB = MSW0.Substring(1, 1);
                string strC = MSW0.Substring(2, 1);
                string strD = MSW0.Substring(3, 1);
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strA = MSW0.Substring(0, 1);
                string strB = MSW0.Substring(1, 1);
                string strC = MSW0.Substring(2, 1);
                string strD = MSW0.Substring(3, 1);
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strA = MSW0.Substring(0, 1);
                string strB = MSW0.Substring(1, 1);
                string strC = MSW0.Substring(2, 1);
                // Example: data2 '3' is 3, "0011", so strE is "1" and cmbBCS gets index 1; data2
                // '2' is "0010" and gives index 0.
                strE = MSW0.Substring(3, 1);

                if (strE == "1")
                {
                    cmbBCS.SelectedIndex = 1;
                }
                else
                {
                    cmbBCS.SelectedIndex = 0;
                }
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strA = MSW0.Substring(0, 1);
                string strB = MSW0.Substring(1, 1);
                string strC = MSW0.Substring(2, 1);
                string strD = MSW0.Substring(3, 1);
            }
        }

        /// <summary>
        /// Switch 1 decoder. The first digit rebuilds the cmbCoverClose item list before choosing
        /// from it, so the labels depend on strEmulation, strLangInfo, the selected model and
        /// blRollSetting from GetMSWBeforeLoading. The second digit drives cmbAfterCut and cmbErr
        /// (ESC/POS only) and cmbBlack, the third drives cmbZero, and the fourth selects
        /// cmbInternational by its full value.
        /// </summary>
        private void GetMSWNO_1(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strE;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            strA = "0";
            strE = "0";
            MSW1 = "0";
            MSW2 = "0";
            MSW3 = "0";

            iMSW0 = 0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW0.Substring(0, 1);
                // strE is bit 2 (0x4) of the first digit. It chooses the cover-close entry once
                // the list has been rebuilt below.
                strE = MSW0.Substring(1, 1);
                 string strC = MSW0.Substring(2, 1);
                 string strD = MSW0.Substring(3, 1);

                //Individual Mode
                if (strEmulation == "Star Line Mode")
                {
                    //StarMode for JPN
                    if (strLangInfo.StartsWith("ja"))
                    {
                        if (starPrt.comboModel.SelectedItem.ToString() == "SP742" ||
                            starPrt.comboModel.SelectedItem.ToString() == "SP747")
                        {
                            if (blRollSetting == true)
                            {
                                // Items.Clear also clears the selection, which is why
                                // SelectedIndex is set again after the rebuild. Each rebuild
                                // leaves exactly two entries, so index 0 or 1 is always valid.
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
                        //Case:EN
                        if (starPrt.comboModel.SelectedItem.ToString() == "SP742" ||
                            starPrt.comboModel.SelectedItem.ToString() == "SP747")
                        {
                            if (blRollSetting == true)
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
                }
                else
                {
                    //--- ESC Mode

                    //ESC Mode for JPN
                    if (strLangInfo.StartsWith("ja"))
                    {
                        if (starPrt.comboModel.SelectedItem.ToString() == "SP742" ||
                            starPrt.comboModel.SelectedItem.ToString() == "SP747")
                        {
                            if (blRollSetting == true)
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

                        // In ESC mode with a Japanese culture, cmbErr is also refilled with two
                        // Japanese labels; the English ESC branch leaves its cmbErr items
                        // unchanged. Because data0 is handled before data1, this refill happens
                        // before data1 sets cmbErr.SelectedIndex.
                        cmbErr.Items.Clear();
                        cmbErr.Items.Add("頭出しする");
                        cmbErr.Items.Add("頭出ししない");
                    }
                    else
                    {
                        //Case:EN
                        if (starPrt.comboModel.SelectedItem.ToString() == "SP742" ||
                            starPrt.comboModel.SelectedItem.ToString() == "SP747")
                        {
                            if (blRollSetting == true)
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
                }

                //reset Cbx
                if (strE == "1")
                {
                    // Example: data0 '4' is "0100", so strE is "1" and the second entry (the
                    // no-TOF label) is chosen. Data0 '8' is "1000" and picks the first entry.
                    cmbCoverClose.SelectedIndex = 1;
                }
                else
                {
                    cmbCoverClose.SelectedIndex = 0;
                }
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW1.Substring(0, 1);
                 string strB = MSW1.Substring(1, 1);
                 string strC = MSW1.Substring(2, 1);
                // strA is bit 3, strB bit 2 and strE bit 0 of the second digit. strA and strE are
                // reassigned here, replacing their data0 values.
                strE = MSW1.Substring(3, 1);

                // cmbAfterCut and cmbErr are set only in ESC/POS mode. Example: second digit '9'
                // ("1001") in that mode selects cmbAfterCut 1, cmbErr 0 and cmbBlack 1.
                if (strEmulation == "ESC/POS Mode")
                {
                    if (strA == "1")
                    {
                        cmbAfterCut.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbAfterCut.SelectedIndex = 0;
                    }

                    if (strB == "1")
                    {
                        cmbErr.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbErr.SelectedIndex = 0;
                    }
                }

                if (strE == "1")
                {
                    cmbBlack.SelectedIndex = 1;
                }
                else
                {
                    cmbBlack.SelectedIndex = 0;
                }
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                 strA = MSW2.Substring(0, 1);
                 string strB = MSW2.Substring(1, 1);
                 string strC = MSW2.Substring(2, 1);
                 strE = MSW2.Substring(3, 1);

                // Bit 0 of the third digit drives cmbZero: odd digits select index 1, even ones
                // index 0.
                if (strE == "1")
                {
                    cmbZero.SelectedIndex = 1;
                }
                else
                {
                    cmbZero.SelectedIndex = 0;
                }
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string A = MSW3.Substring(0, 4);


                // The fourth digit's full four-bit pattern selects cmbInternational with an index
                // equal to its value, from "0001" (1) up to "1111" (15). For example, 'B' is
                // "1011" and gives index 11. The control needs at least 16 items, or setting
                // SelectedIndex throws and btnLoad_Click's catch ends the load.
                switch (A)
                {
                    case "0000":
                        cmbInternational.SelectedIndex = 0;
                        break;

                    case "0001":
                        cmbInternational.SelectedIndex = 1;
                        break;

                    case "0010":
                        cmbInternational.SelectedIndex = 2;
                        break;

                    case "0011":
                        cmbInternational.SelectedIndex = 3;
                        break;

                    case "0100":
                        cmbInternational.SelectedIndex = 4;
                        break;

                    case "0101":
                        cmbInternational.SelectedIndex = 5;
                        break;

                    case "0110":
                        cmbInternational.SelectedIndex = 6;
                        break;

                    case "0111":
                        cmbInternational.SelectedIndex = 7;
                        break;

                    case "1000":
                        cmbInternational.SelectedIndex = 8;
                        break;

                    case "1001":
                        cmbInternational.SelectedIndex = 9;
                        break;

                    case "1010":
                        cmbInternational.SelectedIndex = 10;
                        break;
       
                    case "1011":
                        cmbInternational.SelectedIndex = 11;
                        break;

                    case "1100":
                        cmbInternational.SelectedIndex = 12;
                        break;

                    case "1101":
                        cmbInternational.SelectedIndex = 13;
                        break;

                    case "1110":
                        cmbInternational.SelectedIndex = 14;
                        break;

                    case "1111":
                        cmbInternational.SelectedIndex = 15;
                        break;

                    default:
                        cmbInternational.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Switch 2 decoder. The top three bits of the second digit set both cmbPWidth and
        /// strPrintWidth, replacing the width GetMSWBeforeLoading read from the same bits. Bit 3 of
        /// the third digit sets cmbRoll.
        /// </summary>
        private void GetMSWNO_2(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strD;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            strA = "000";
            strD = "0";
            MSW0 = "0";
            MSW1 = "0";
            MSW2 = "0";
            MSW3 = "0";

            iMSW0 = 0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strX = MSW0.Substring(0, 1);
                string strY = MSW0.Substring(1, 1);
                string strZ = MSW0.Substring(2, 1);
                string strV = MSW0.Substring(3, 1);
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                // strA is the top three characters of the second digit, and index order follows
                // the width rather than the binary value. "000" gives 210/0, "100" 200/1, "001"
                // 190/2, "101" 180/3, "010" 160/4 and "110" 150/5. The remaining patterns "011"
                // and "111" (digits 6, 7, E, F) select index 6, while strPrintWidth becomes "210".
                strA = MSW1.Substring(0, 3);
                string strW = MSW1.Substring(3, 1);

                switch (strA)
                {
                    case "000":
                        strPrintWidth = "210";
                        cmbPWidth.SelectedIndex = 0;
                        break;

                    case "100":
                        strPrintWidth = "200";
                        cmbPWidth.SelectedIndex = 1;
                        break;

                    case "001":
                        strPrintWidth = "190";
                        cmbPWidth.SelectedIndex = 2;
                        break;

                    case "101":
                        strPrintWidth = "180";
                        cmbPWidth.SelectedIndex = 3;
                        break;

                    case "010":
                        strPrintWidth = "160";
                        cmbPWidth.SelectedIndex = 4;
                        break;

                    case "110":
                        strPrintWidth = "150";
                        cmbPWidth.SelectedIndex = 5;
                        break;

                    default:
                        strPrintWidth = "210";
                        cmbPWidth.SelectedIndex = 6;
                        break;
                }
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strD = MSW2.Substring(0, 1);
                string strX = MSW2.Substring(1, 1);
                string strY = MSW2.Substring(2, 1);
                string strZ = MSW2.Substring(3, 1);


                // This is bit 3 of the third digit: '8' through 'F' select cmbRoll index 1, and
                // '1' through '7' select index 0.
                if (strD == "1")
                {
                    cmbRoll.SelectedIndex = 1;
                }
                else
                {
                    cmbRoll.SelectedIndex = 0;
                }
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string W = MSW3.Substring(0, 1);
                string O = MSW3.Substring(1, 1);
                string N = MSW3.Substring(2, 1);
                string Y = MSW3.Substring(3, 1);
            }
        }

        /// <summary>
        /// Switch 3 decoder. Bit 3 of the first digit sets cmbSJIS, the top two bits of the third
        /// digit set cmbKanjiCnt and cmbANKCnt, and the low two bits of the fourth set cmbCR. The
        /// code page is a seven-bit pattern: the low three bits of the first digit followed by all
        /// four bits of the second. It is applied to cmbCodePage on every call.
        /// </summary>
        private void GetMSWNO_3(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strB;
            string strF;
            string strG;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            // strA "000" and MSW1 "0000" are what the code page step joins when the first or
            // second digit is '0'. That keeps the final pattern seven characters long.
            MSW0 = "0";
            strA = "000";
            MSW1 = "0000";
            strF = "0";
            strG = "0";
            MSW2 = "00";

            MSW3 = "0000000";

            iMSW0 = 0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strB = MSW0.Substring(0, 1);
                // Example: first digit 'B' is "1011". strB "1" selects cmbSJIS index 1, and strA
                // becomes "011" for the code page.
                strA = MSW0.Substring(1, 3);

                if (strB == "1")
                {
                    cmbSJIS.SelectedIndex = 1;
                }
                else
                {
                    cmbSJIS.SelectedIndex = 0;
                }
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');


                // MSW1 keeps all four bits of the second digit, which form the low part of the
                // code page pattern.
                MSW1 = MSW1.Substring(0, 4);
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strF = MSW2.Substring(0, 1);
                strG = MSW2.Substring(1, 1);
                string X = MSW2.Substring(2, 1);
                string Y = MSW2.Substring(3, 1);


                // Bit 3 drives cmbKanjiCnt and bit 2 drives cmbANKCnt. For example, '4' ("0100")
                // gives index 0 and 1 respectively.
                if (strF == "1")
                {
                    cmbKanjiCnt.SelectedIndex = 1;
                }
                else
                {
                    cmbKanjiCnt.SelectedIndex = 0;
                }

                if (strG == "1")
                {
                    cmbANKCnt.SelectedIndex = 1;
                }
                else
                {
                    cmbANKCnt.SelectedIndex = 0;
                }
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string W = MSW3.Substring(0, 1);
                string X = MSW3.Substring(1, 1);
                // MSW2 is reused here for the low two bits of the fourth digit. Its earlier value
                // from the third digit is not read again.
                MSW2 = MSW3.Substring(2, 2);

                //Individual Mode
                if (strEmulation == "ESC/POS Mode")
                {
                    //CR, LF, CR+LF
                    switch (MSW2) 
                    {
                        // ESC/POS maps the four patterns to indexes 0–3 in order. Example: '6'
                        // ("0110") has low bits "10", index 2.
                        case "00":
                            cmbCR.SelectedIndex = 0;
                            break;
                        case "01":
                            cmbCR.SelectedIndex = 1;
                            break;
                        case "10":
                            cmbCR.SelectedIndex = 2;
                            break;
                        case "11":
                            cmbCR.SelectedIndex = 3;
                            break;
                        default:
                            cmbCR.SelectedIndex = 0;
                            break;
                    }
                }
                else
                {
                    //CR, LF
                    switch (MSW2)
                    {
                        // Other emulations have only three choices: "00" and "01" both select
                        // index 0, "10" selects 1 and "11" selects 2.
                        case "00":
                            cmbCR.SelectedIndex = 0;
                            break;
                        case "01":
                            cmbCR.SelectedIndex = 0;
                            break;
                        case "10":
                            cmbCR.SelectedIndex = 1;
                            break;
                        case "11":
                            cmbCR.SelectedIndex = 2;
                            break;
                        default:
                            cmbCR.SelectedIndex = 0;
                            break;
                    }
                }
            }

            // This builds the seven-character code page pattern. Example: first digit '1' ("0001",
            // strA "001") and second digit '5' ("0101") give "0010101", value 21, index 21.
            MSW3 = strA + MSW1;

            //Code Page
            switch (MSW3)
            {
                // Indexes run consecutively over three ranges of the seven-bit value. Values
                // 0x00–0x15 map to indexes 0–21, 0x20–0x22 to 22–24, and 0x40–0x4F to 25–40. Any
                // other pattern selects index 0, and cmbCodePage needs at least 41 items.
                case "0000000":
                    cmbCodePage.SelectedIndex = 0;
                    break;
                case "0000001":
                    cmbCodePage.SelectedIndex = 1;
                    break;
                case "0000010":
                    cmbCodePage.SelectedIndex = 2;
                    break;
                case "0000011":
                    cmbCodePage.SelectedIndex = 3;
                    break;
                case "0000100":
                    cmbCodePage.SelectedIndex = 4;
                    break;
                case "0000101":
                    cmbCodePage.SelectedIndex = 5;
                    break;
                case "0000110":
                    cmbCodePage.SelectedIndex = 6;
                    break;
                case "0000111":
                    cmbCodePage.SelectedIndex = 7;
                    break;
                case "0001000":
                    cmbCodePage.SelectedIndex = 8;
                    break;
                case "0001001":
                    cmbCodePage.SelectedIndex = 9;
                    break;
                case "0001010":
                    cmbCodePage.SelectedIndex = 10;
                    break;
                case "0001011":
                    cmbCodePage.SelectedIndex = 11;
                    break;
                case "0001100":
                    cmbCodePage.SelectedIndex = 12;
                    break;
                case "0001101":
                    cmbCodePage.SelectedIndex = 13;
                    break;
                case "0001110":
                    cmbCodePage.SelectedIndex = 14;
                    break;
                case "0001111":
                    cmbCodePage.SelectedIndex = 15;
                    break;

                case "0010000":
                    cmbCodePage.SelectedIndex = 16;
                    break;
                case "0010001":
                    cmbCodePage.SelectedIndex = 17;
                    break;
                case "0010010":
                    cmbCodePage.SelectedIndex = 18;
                    break;
                case "0010011":
                    cmbCodePage.SelectedIndex = 19;
                    break;
                case "0010100":
                    cmbCodePage.SelectedIndex = 20;
                    break;
                case "0010101":
                    cmbCodePage.SelectedIndex = 21;
                    break;
                case "0100000":
                    cmbCodePage.SelectedIndex = 22;
                    break;
                case "0100001":
                    cmbCodePage.SelectedIndex = 23;
                    break;
                case "0100010":
                    cmbCodePage.SelectedIndex = 24;
                    break;
                case "1000000":
                    cmbCodePage.SelectedIndex = 25;
                    break;
                case "1000001":
                    cmbCodePage.SelectedIndex = 26;
                    break;
                case "1000010":
                    cmbCodePage.SelectedIndex = 27;
                    break;
                case "1000011":
                    cmbCodePage.SelectedIndex = 28;
                    break;
                case "1000100":
                    cmbCodePage.SelectedIndex = 29;
                    break;
                case "1000101":
                    cmbCodePage.SelectedIndex = 30;
                    break;
                case "1000110":
                    cmbCodePage.SelectedIndex = 31;
                    break;
                case "1000111":
                    cmbCodePage.SelectedIndex = 32;
                    break;
                case "1001000":
                    cmbCodePage.SelectedIndex = 33;
                    break;
                case "1001001":
                    cmbCodePage.SelectedIndex = 34;
                    break;
                case "1001010":
                    cmbCodePage.SelectedIndex = 35;
                    break;
                case "1001011":
                    cmbCodePage.SelectedIndex = 36;
                    break;
                case "1001100":
                    cmbCodePage.SelectedIndex = 37;
                    break;
                case "1001101":
                    cmbCodePage.SelectedIndex = 38;
                    break;
                case "1001110":
                    cmbCodePage.SelectedIndex = 39;
                    break;
                case "1001111":
                    cmbCodePage.SelectedIndex = 40;
                    break;
                default:
                    cmbCodePage.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Switch 4 decoder, where several controls depend on strEmulation. First digit: bit 3 sets
        /// cmbAutoStatus in ESC/POS mode only, and bit 1 sets cmbRTS. Second digit: bit 1 sets
        /// cmbBufSize and bit 0 sets cmbAStatus. Third digit: bit 1 sets cmbDSR in ESC/POS mode,
        /// otherwise bit 3 sets cmbNSB. Fourth digit: bit 0 sets cmbDataErr.
        /// </summary>
        private void GetMSWNO_4(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strC;
            string strE;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            strA = "0";
            strC = "0";
            strE = "0";
            MSW1 = "0";
            MSW2 = "0";
            MSW3 = "0";

            iMSW0 = 0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW0.Substring(0, 1);
                string strX = MSW0.Substring(1, 1);
                // Example: '6' is "0110", so strA "0" gives cmbAutoStatus 0 (ESC/POS only) and
                // strC "1" gives cmbRTS 1.
                strC = MSW0.Substring(2, 1);
                string strZ = MSW0.Substring(3, 1);

                if (strEmulation == "ESC/POS Mode")
                {
                    if (strA == "1")
                    {
                        cmbAutoStatus.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbAutoStatus.SelectedIndex = 0;
                    }
                }

                if (strC == "1")
                {
                    cmbRTS.SelectedIndex = 1;
                }
                else
                {
                    cmbRTS.SelectedIndex = 0;
                }
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strV = MSW1.Substring(0, 1);
                string strW = MSW1.Substring(1, 1);
                strE = MSW1.Substring(2, 1);
                string strO = MSW1.Substring(3, 1);
                // Example: '3' is "0011", so strE and strO are both "1" and cmbBufSize and
                // cmbAStatus both get index 1.
                if (strE == "1")
                {
                    cmbBufSize.SelectedIndex = 1;
                }
                else
                {
                    cmbBufSize.SelectedIndex = 0;
                }

                if (strO == "1")
                {
                    cmbAStatus.SelectedIndex = 1;
                }
                else
                {
                    cmbAStatus.SelectedIndex = 0;
                }

            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strV = MSW2.Substring(0, 1);
                string strW = MSW2.Substring(1, 1);
                string strX = MSW2.Substring(2, 1);
                string strZ = MSW2.Substring(3, 1);

                // The same digit feeds different controls per emulation. '2' ("0010") sets cmbDSR
                // to 1 in ESC/POS mode but cmbNSB to 0 otherwise; '8' ("1000") gives cmbDSR 0 or
                // cmbNSB 1.
                if (strEmulation == "ESC/POS Mode")
                {
                    if (strX == "1")
                    {
                        cmbDSR.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbDSR.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (strV == "1")
                    {
                        cmbNSB.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbNSB.SelectedIndex = 0;
                    }
                }
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW3.Substring(0, 1);
                string strW = MSW3.Substring(1, 1);
                strC = MSW3.Substring(2, 1);
                strE = MSW3.Substring(3, 1);

                // Example: 'F' ("1111") or '1' ("0001") sets cmbDataErr to 1, while 'E' ("1110")
                // sets it to 0.
                if (strE == "1")
                {
                    cmbDataErr.SelectedIndex = 1;
                }
                else
                {
                    cmbDataErr.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Switch 5: every nonzero digit is split into four single-character bit strings, strA–strD
        /// for the first digit through strM–strP for the fourth. It uses the same hex-to-binary
        /// steps as the other decoders.
        /// </summary>
        private void GetMSWNO_5(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strB;
            string strC;
            string strD;
            string strE;
            string strF;
            string strG;
            string strH;
            string strI;
            string strJ;
            string strK;
            string strL;
            string strM;
            string strN;
            string strO;
            string strP;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                // Example: 'C' (0x43) becomes 12, "1100", so strA and strB are "1" and strC and
                // strD are "0".
                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW0.Substring(0, 1);
                strB = MSW0.Substring(1, 1);
                strC = MSW0.Substring(2, 1);
                strD = MSW0.Substring(3, 1);
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strE = MSW1.Substring(0, 1);
                strF = MSW1.Substring(1, 1);
                strG = MSW1.Substring(2, 1);
                strH = MSW1.Substring(3, 1);
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strI = MSW2.Substring(0, 1);
                strJ = MSW2.Substring(1, 1);
                strK = MSW2.Substring(2, 1);
                strL = MSW2.Substring(3, 1);
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strM = MSW3.Substring(0, 1);
                strN = MSW3.Substring(1, 1);
                strO = MSW3.Substring(2, 1);
                strP = MSW3.Substring(3, 1);
            }

           
        }

        /// <summary>
        /// Switch 6 decoder. First digit: bit 3 sets cmbPErr in Star Line mode only, bits 2 and 1
        /// together set cmbSignReset, and bit 0 sets cmbDevID. Second digit: bit 1 sets cmbBusy.
        /// </summary>
        private void GetMSWNO_6(byte data0, byte data1, byte data2, byte data3)
        {
            string strA;
            string strB;
            string strC;

            string strJ;
            string strK;
            string strL;
            string strM;
            string strN;
            string strO;

            string MSW0;
            string MSW1;
            string MSW2;
            string MSW3;

            int iMSW0;

            //data0
            if (data0 != 0x30)
            {
                //Case: Save MEM SW data
                if (data0 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data0 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data0 - 0x37;
                }

                MSW0 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strA = MSW0.Substring(0, 1);
                // strB is the middle two characters (bits 2 and 1). The mapping is not in binary
                // order: "00" gives 0, "10" gives 1, and both "01" and "11" give 2. Example: '5'
                // is "0101", so strB "10" selects cmbSignReset 1 and strC "1" selects cmbDevID 1.
                strB = MSW0.Substring(1, 2);
                strC = MSW0.Substring(3, 1);

                if (strEmulation == "Star Line Mode")
                {
                    if (strA == "1")
                    {
                        cmbPErr.SelectedIndex = 1;
                    }
                    else
                    {
                        cmbPErr.SelectedIndex = 0;
                    }
                }

                switch (strB)
                {
                    case "00":
                        cmbSignReset.SelectedIndex = 0;
                        break;
                    case "01":
                        cmbSignReset.SelectedIndex = 2;
                        break;
                    case "10":
                        cmbSignReset.SelectedIndex = 1;
                        break;
                    case "11":
                        cmbSignReset.SelectedIndex = 2;
                        break;
                    default:
                        cmbSignReset.SelectedIndex = 0;
                        break;
                }

                if (strC == "1")
                {
                    cmbDevID.SelectedIndex = 1;
                }
                else
                {
                    cmbDevID.SelectedIndex = 0;
                }
            }

            //data1
            if (data1 != 0x30)
            {
                //Case: Save MEM SW data
                if (data1 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data1 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data1 - 0x37;
                }

                MSW1 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strH = MSW1.Substring(0, 1);
                string strI = MSW1.Substring(1, 1);
                strJ = MSW1.Substring(2, 1);
                strK = MSW1.Substring(3, 1);

                // Example: '2' ("0010") gives strJ "1" and cmbBusy index 1, while '1' ("0001")
                // gives index 0.
                if (strJ == "1")
                {
                    cmbBusy.SelectedIndex = 1;
                }
                else
                {
                    cmbBusy.SelectedIndex = 0;
                }
            }

            //data2
            if (data2 != 0x30)
            {
                //Case: Save MEM SW data
                if (data2 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data2 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data2 - 0x37;
                }

                // The third and fourth digits go through the same conversion, one bit per string
                // from most to least significant.
                MSW2 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                strL = MSW2.Substring(0, 1);
                strM = MSW2.Substring(1, 1);
                strN = MSW2.Substring(2, 1);
                strO = MSW2.Substring(3, 1);
            }

            //data3
            if (data3 != 0x30)
            {
                //Case: Save MEM SW data
                if (data3 <= 0x39)
                {
                    //case:0~9
                    iMSW0 = data3 - 0x30;
                }
                else
                {
                    //Case:A~F
                    iMSW0 = data3 - 0x37;
                }

                MSW3 = Convert.ToString(iMSW0, 2).PadLeft(4, '0');

                string strP = MSW3.Substring(0, 1);
                string strQ = MSW3.Substring(1, 1);
                string strR = MSW3.Substring(2, 1);
                string strS = MSW3.Substring(3, 1);
            }
        }
        #endregion
    }
}
