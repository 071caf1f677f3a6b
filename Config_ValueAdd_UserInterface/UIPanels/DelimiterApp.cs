/*
 * Implements a settings panel for choosing which printer commands end a page (repeated line feeds,
 * cut or feed, form feed) and how many line feeds to use, and stores that choice as numbered Key
 * elements under configuration/CmdSubPP in an XML file. On construction the panel either fills its
 * controls from DelimiterSetting defaults or reads them back from the configured file with
 * LoadXML, then picks a StarPrinter or EscposPrinter from the emulation string. SaveXML checks the
 * controls, clears the CmdSubPP list, writes the line-feed count and appends one Key per setting
 * list from the chosen IPrinter, with the delimiter keys written last. Every edit and the
 * restore-defaults button set the shared isModifiedItems flag on StarPortEmpV.Instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.Properties;
using System.Collections;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public partial class DelimiterApp : BasePanelApp
    {
        /// <summary>
        /// EndOfPage Command Value.
        /// </summary>
        public struct DelimiterSetting
        {
            /// <summary>
            /// Each flag mirrors one check box: consecutiveLineFeed for chkboxConsecutiveLF,
            /// cutOrFeed for chkboxCutFeed and formFeed for chkboxFF. redraw copies them onto the
            /// controls, and LoadXML sets them from the Key Type values it finds.
            /// </summary>
            public bool consecutiveLineFeed;
            /// <summary>
            /// Number of times each line-feed element is repeated. It is shown as text in
            /// txtboxNumberOfLine, and SaveXML only accepts 1 through 15 there.
            /// </summary>
            public uint endOfPageLineFeeds;
            public bool cutOrFeed;
            public bool formFeed;

            /// <summary>
            /// These values match the check states set in the designer: cut/feed and form feed on,
            /// consecutive line feeds off. The count of 3 lies inside the 1 to 15 range that
            /// canUseAsNumber accepts, so a panel showing defaults can be saved without editing.
            /// </summary>
            public void SetDefault()
            {
                consecutiveLineFeed = false;
                endOfPageLineFeeds = 3;
                cutOrFeed = true;
                formFeed = true;
            }
        }

        /// <summary>
        /// Selects which IPrinter makePrinter builds. construct maps the emulation string "star" to
        /// star and every other value to escpos.
        /// </summary>
        public enum PrinterType
        {
            star = 0,
            escpos = 1,
        }


        /// <summary>
        /// Root XPath for every value this panel reads and writes. SaveXML rebuilds its children as
        /// Key0, Key1 and so on, and LoadXML reads them back under the same names.
        /// </summary>
        private const string xpath_CmdSubPP = "configuration/CmdSubPP";

        /// <summary>
        /// Chosen once in construct from the emulation and used only by SaveXML to produce the
        /// command setting lists.
        /// </summary>
        private IPrinter printer;

        public DelimiterApp()
        {
            // Must run before construct, because construct reads and assigns the controls it
            // creates and wires their change events.
            InitializeComponent();

            construct();
        }

        /// <summary>
        /// make printer and design form.
        /// </summary>
        private void construct()
        {
            // Null or "New" means there is no file to read, so the controls get the struct
            // defaults instead.
            if ((StarPortEmpV.strDefaultConfigLocation == null) || (StarPortEmpV.strDefaultConfigLocation == "New"))
            {
                DelimiterSetting defaultvalue = new DelimiterSetting();
                defaultvalue.SetDefault();

                redraw(defaultvalue);
            }
            else
            {
                // LoadXML catches its own failures and falls back to defaults, so a bad file does
                // not stop the panel from being built.
                LoadXML(StarPortEmpV.strDefaultConfigLocation);
            }

            // The comparison is exact and case-sensitive. Only "star" gives a StarPrinter; "Star",
            // null or any other emulation string is handled as ESC/POS.
            PrinterType type = (StarPortEmpV.strEmulation == "star") ?  PrinterType.star : PrinterType.escpos;
            printer = makePrinter(type);

            // Although some earlier Epson printers have FF command, these models never recognize the FF command.
            if (type == PrinterType.escpos)
            {
                chkboxFF.Hide();
            }
        }

        /// <summary>
        /// Load defaut setting.
        /// </summary>
        /// <param name="filename">file name of Default setting.</param>
        public void LoadXML(string filename)
        {
            xmlInformation objXmlInfo = new xmlInformation();
            // Starts from a zeroed struct (all flags false, count 0), so only the option kinds
            // actually found in the file turn on. A file with no Cut key leaves cut/feed unchecked
            // rather than at its default.
            DelimiterSetting setting = new DelimiterSetting();

            try
            {
                string xpath = xpath_CmdSubPP;
                // nodeCnt is the child count getChildNodeCnt reports for CmdSubPP. Key indexes are
                // then tried in order from Key0 while i stays below nodeCnt - 1.
                int nodeCnt = objXmlInfo.getChildNodeCnt(filename, xpath);
                bool isDelimiterFound = false;

                // The scan also stops at the first key whose type is Delimiter. SaveXML writes
                // those keys after every line-feed, cut and form-feed key, so the option keys are
                // met first. Example: a Star save with line feeds and cut writes Key0–Key2 as Line
                // Feeds and Key3–Key11 as Cut, so both flags are set before Key12, the first
                // Delimiter.
                for (int i = 0; i < nodeCnt - 1 && !isDelimiterFound; i++)
                {
                    string xpath_key = xpath;
                    // For i = 4 this gives configuration/CmdSubPP/Key4/setting, and "Key Type" is
                    // read from that node.
                    xpath_key = xpath_key + "/Key" + i.ToString() + "/setting";

                    string keyType = objXmlInfo.getXMLValue(filename, xpath_key, "Key Type");
                    // Repeated keys of the same type just set the same flag again, and unknown or
                    // empty types are ignored.
                    switch (keyType)
                    {
                        case "Delimiter":
                            // Delimiter sets no flag; it only ends the loop through the loop
                            // condition.
                            isDelimiterFound = true;
                            break;
                        // These strings must stay equal to the Key Type values the printer classes
                        // write, or saved options will not load back.
                        case "Line Feeds":
                            setting.consecutiveLineFeed = true;
                            break;
                        case "Cut":
                            setting.cutOrFeed = true;
                            break;
                        case "Form Feed":
                            setting.formFeed = true;
                            break;
                        default:
                            break;
                    }

                } // end of for

                // Read only after the scan, from the setting under the CmdSubPP root itself rather
                // than under a Key. uint.Parse throws on empty, negative or non-numeric text, and
                // that throw lands in the catch below.
                setting.endOfPageLineFeeds = uint.Parse(objXmlInfo.getXMLValue(filename, xpath + "/setting", "End Of Page Line Feeds"));
            }
            catch
            {
                // Any exception, from the XML helper or from the parse, discards everything read
                // so far and falls back to all defaults. The panel therefore never shows a mix of
                // loaded and unloaded values.
                setting.SetDefault();
            }

            // Runs on both the success and the fallback path; see redraw for the change events
            // this raises.
            redraw(setting);
        }

        /// <summary>
        /// chkBoxes were cheked to know whether Reminder MessageBox is required or not.
        /// </summary>
        /// <returns></returns>
        private bool isNoEndPageCommand()
        {
            // True only when all three option boxes are unchecked. In that case a save would write
            // the count and the delimiter keys but no line-feed, cut or form-feed key.
            bool result = false;

            if (!chkboxConsecutiveLF.Checked && !chkboxCutFeed.Checked && !chkboxFF.Checked)
            {
                result = true;
            }

            return result;
        }

        public void SaveXML(string filename)
        {
            // This confirmation comes before the number check and before the file is touched.
            // Cancel leaves the file exactly as it was, while OK continues with a save that has no
            // option keys.
            if (isNoEndPageCommand())
            {
                DialogResult result = MessageBox.Show(ResTextProcessing.NoPageEndsCmdMsg, ResTextProcessing.NoPageEndsCmdTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The count is checked even when consecutive line feeds are off, so an invalid entry
            // blocks the whole save. The method then returns without writing anything, and the
            // void return gives the caller no sign that nothing was saved.
            if (!canUseAsNumber(txtboxNumberOfLine.Text))
            {
                MessageBox.Show(ResTextProcessing.InvalidNumberMsg, ResTextProcessing.InvalidNumberTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            xmlInformation objXmlInfo = new xmlInformation();

            // Clears the existing CmdSubPP entries before anything is written, so that the Key
            // numbering below starts again at Key0 on every save.
            objXmlInfo.deleteListFromXml(filename, xpath_CmdSubPP);

            // The check above has already passed, so the parse always succeeds and lf is 1 to 15.
            // lf sets how often each line-feed element is repeated in the line-feed keys.
            int lf = (canUseAsNumber(txtboxNumberOfLine.Text)) ? int.Parse(txtboxNumberOfLine.Text) : 0;

            // The raw text is stored, not lf. A value such as "07" is written as typed, and
            // LoadXML later parses it back to 7.
            objXmlInfo.add1LineToXML(filename, xpath_CmdSubPP, "End Of Page Line Feeds", "uint32", txtboxNumberOfLine.Text);

            // cntKey runs across all four groups below, giving contiguous names Key0..KeyN in a
            // fixed order: line feeds, cut/feed, form feed, then delimiter.
            int cntKey = 0;

            if (chkboxConsecutiveLF.Checked)
            {
                // Adds one Key per list the printer returns: three for either printer (CR, LF and
                // CR+LF), each repeated lf times.
                foreach (ArrayList settingList in printer.makeTextOfConsecutiveLineFeedsCmds(lf))
                {
                    objXmlInfo.add1ElementToXML(filename, xpath_CmdSubPP, "Key" + cntKey.ToString());
                    objXmlInfo.addSettingListToXml(filename, xpath_CmdSubPP + "/Key" + cntKey.ToString(), settingList);
                    cntKey++;
                }
            }

            if (chkboxCutFeed.Checked)
            {
                // Star returns nine lists here and ESC/POS returns three, so every later key index
                // depends on the emulation.
                foreach (ArrayList settingList in printer.makeTextOfCutFeedCmd())
                {
                    objXmlInfo.add1ElementToXML(filename, xpath_CmdSubPP, "Key" + cntKey.ToString());
                    objXmlInfo.addSettingListToXml(filename, xpath_CmdSubPP + "/Key" + cntKey.ToString(), settingList);
                    cntKey++;
                }
            }

            if (chkboxFF.Checked)
            {
                // makeTextOfFFCmd returns a single list, so form feed takes exactly one key.
                objXmlInfo.add1ElementToXML(filename, xpath_CmdSubPP, "Key" + cntKey.ToString());
                objXmlInfo.addSettingListToXml(filename, xpath_CmdSubPP + "/Key" + cntKey.ToString(), printer.makeTextOfFFCmd());
                cntKey++;
            }

            // Delimiter keys are written on every save and always last, and LoadXML relies on
            // meeting them after the option keys. Example for Star with every box checked:
            // Key0–Key2 line feeds, Key3–Key11 cut/feed, Key12 form feed, Key13–Key16 delimiter.
            foreach (ArrayList settingList in printer.makeDelimiterCmds())
            {
                objXmlInfo.add1ElementToXML(filename, xpath_CmdSubPP, "Key" + cntKey.ToString());
                objXmlInfo.addSettingListToXml(filename, xpath_CmdSubPP + "/Key" + cntKey.ToString(), settingList);
                cntKey++;
            }
        }

        /// <summary> redraw the form.
        /// </summary>
        /// <param name="data">data.</param>
        private void redraw(DelimiterSetting data)
        {
            // Assigning Checked or Text raises the CheckedChanged or TextChanged handler when the
            // value actually differs, and each handler calls setModifiedFlg. redraw itself never
            // sets the flag directly.
            chkboxConsecutiveLF.Checked = data.consecutiveLineFeed;
            txtboxNumberOfLine.Text = data.endOfPageLineFeeds.ToString();
            chkboxCutFeed.Checked = data.cutOrFeed;
            chkboxFF.Checked = data.formFeed;
        }

        /// <summary>
        /// set the flag when anything has changed.
        /// </summary>
        private void setModifiedFlg()
        {
            // Writes to a flag shared through the StarPortEmpV singleton. Nothing in this panel
            // ever clears it.
            StarPortEmpV.Instance.isModifiedItems = true;
        }

        /// <summary> works when user push RestoreDefault Button .
        /// </summary>
        private void btnRestoreDefaults_Click(object sender, EventArgs e)
        {
            // Answering No leaves the controls and the modified flag untouched.
            DialogResult result = MessageBox.Show(ResTextProcessing.RestoreDefaultMsg, ResTextProcessing.RestoreDefaultTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                DelimiterSetting defaultvalue = new DelimiterSetting();
                defaultvalue.SetDefault();

                // Set explicitly because redraw only raises change events for controls whose value
                // differs. Restoring while the panel already shows defaults still marks the
                // configuration as modified.
                setModifiedFlg();

                redraw(defaultvalue);
            }
        }

        /// <summary> if testSubject can be used as number this method returns True.
        /// </summary>
        /// <returns>if True testSubject can be used as number.</returns>
        public bool canUseAsNumber(string testSubject)
        {
            // Null and empty are rejected before Regex.IsMatch, which would throw on a null input.
            if (testSubject == null || testSubject == "")
            {
                return false;
            }
            // The pattern allows one or two digits and nothing else, so " 5", "-1" and "123" fail
            // here. It also keeps the uint.Parse below from overflowing, since the largest
            // accepted text is "99".
            if (!Regex.IsMatch(testSubject, "^[0-9]{1,2}$"))
            {
                return false;
            }
            uint i = uint.Parse(testSubject);
            // Examples: "7" and "07" return true, while "0", "16" and "99" pass the pattern but
            // fail this range check.
            if ((1 <= i) && (15 >= i))
            {
                return true;
            }
            return false;
        }

        private void txtboxNumberOfLine_TextChanged(object sender, EventArgs e)
        {
            // Any edit, valid or not, marks the configuration modified; the count is only checked
            // in SaveXML.
            setModifiedFlg();
        }

        private IPrinter makePrinter(PrinterType type)
        {
            // Anything other than star, including an out-of-range enum value, yields an
            // EscposPrinter.
            if (type == PrinterType.star)
            {
                return new StarPrinter();
            }

            return new EscposPrinter();
        }

        private void chkboxConsecutiveLF_CheckedChanged(object sender, EventArgs e)
        {
            // The check box handlers only set the modified flag. The box states themselves are
            // read later by SaveXML and isNoEndPageCommand.
            setModifiedFlg();
        }

        private void chkboxCutFeed_CheckedChanged(object sender, EventArgs e)
        {
            setModifiedFlg();
        }

        private void chkboxFF_CheckedChanged(object sender, EventArgs e)
        {
            setModifiedFlg();
        }
        
        /// <summary>
        /// For STAR device.
        /// </summary>
        public class StarPrinter : IPrinter
        {
            /// <summary>
            /// Returns three setting lists in the order CR, LF, CR+LF. Each has Key Type "Line
            /// Feeds", the same repeated sequence for Search and Substitute, and the shared suffix.
            /// Each entry is a DefaultConfigList1 built from a setting name, a type label and a
            /// value.
            /// </summary>
            public List<ArrayList> makeTextOfConsecutiveLineFeedsCmds(int repeat)
            {
                // CR, LF, CR+LF command.
                List<ArrayList> results = new List<ArrayList>();

                {
                    // for CR
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    // Search and Substitute get identical text from makeLineFeedsCmd. With repeat
                    // 3 both become "\\0D\\0D\\0D".
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0D", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0D", repeat));
                    // Every line-feed, cut and form-feed list in both printer classes uses this
                    // same suffix string; the delimiter lists carry none.
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    // for LF
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0A", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0A", repeat));
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    // for CR+LF
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    // The element here is the pair "\\0D\\0A", so repeat 3 gives that pair three
                    // times in a row.
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0D\\0A", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0D\\0A", repeat));
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                return results;
            }

            /// <summary>
            /// Concatenates element repeat times, so repeat 0 or less returns the empty string.
            /// SaveXML passes 1 to 15, so each result holds at least one element.
            /// </summary>
            private string makeLineFeedsCmd(string element, int repeat)
            {
                string result = "";

                for (int i = 0; i < repeat; i++)
                {
                    result += element;
                }

                return result;
            }

            /// <summary>
            /// Returns nine lists, all with Key Type "Cut", sharing the "\\1Bd" prefix. Four end in
            /// the characters 0 to 3, four end in \\00 to \\03, and one ends in t.
            /// </summary>
            public List<ArrayList> makeTextOfCutFeedCmd()
            {
                // ESC d command.
                List<ArrayList> results = new List<ArrayList>();

                // This keyTypeValue and the suffixValue below are built once and added to all nine
                // lists.
                xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Cut");

                xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                // Feed
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd0"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd0");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd1"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd1");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd2"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd2");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd3"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd3");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                // Cut
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd\\00"); // full cut
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd\\01"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd\\01");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd\\02"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd\\02");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bd\\03"); // int 1-255
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bd\\03");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bdt"); // 0-255t
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bdt");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                return results;
            }

            /// <summary>
            /// Unlike the other builders, this returns one list rather than a list of lists, so
            /// SaveXML writes it as exactly one key with Key Type "Form Feed".
            /// </summary>
            public ArrayList makeTextOfFFCmd()
            {
                // FF command.
                xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Form Feed");

                xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\0C");
                xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\0C");
                xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                ArrayList settingList = new ArrayList();
                settingList.Add(keyTypeValue);
                settingList.Add(searchValue);
                settingList.Add(subsValue);
                settingList.Add(suffixValue);

                return settingList;
            }

            /// <summary>
            /// Returns four lists with Key Type "Delimiter" and no suffix entry. Delimiter is the
            /// Key Type that ends LoadXML's scan.
            /// </summary>
            public List<ArrayList> makeDelimiterCmds()
            {
                // To make messy area disappear, executes three commands after result print. 
                List<ArrayList> arrayListResult = new List<ArrayList>();

                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    // The four search strings share the "\\1B\\1Fp" prefix and differ only in
                    // their ending: \\02, 2, \\03 and 3. Each one's Substitute is the same text.
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp\\02");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp\\02");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp2");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp2");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp\\03");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp\\03");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp3");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp3");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }

                return arrayListResult;
            }
        }

        /// <summary>
        /// For ESC/POS device.
        /// </summary>
        public class EscposPrinter : IPrinter
        {
            /// <summary>
            /// Produces the same lists as StarPrinter's version, so the line-feed keys do not
            /// depend on the emulation.
            /// </summary>
            public List<ArrayList> makeTextOfConsecutiveLineFeedsCmds(int repeat)
            {
                // CR, LF, CR+LF command.
                List<ArrayList> results = new List<ArrayList>();

                {
                    // for CR
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0D", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0D", repeat));
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    // for LF
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0A", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0A", repeat));
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    // for CR+LF
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Line Feeds");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", makeLineFeedsCmd("\\0D\\0A", repeat));
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", makeLineFeedsCmd("\\0D\\0A", repeat));
                    xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                return results;
            }

            /// <summary>
            /// Same concatenation as StarPrinter.makeLineFeedsCmd; each class keeps its own private
            /// copy, so a change must be made in both.
            /// </summary>
            private string makeLineFeedsCmd(string element, int repeat)
            {
                string result = "";

                for (int i = 0; i < repeat; i++)
                {
                    result += element;
                }

                return result;
            }

            /// <summary>
            /// Returns three lists with Key Type "Cut": one searching for "\\1DV", then one each
            /// for "\\1Bi" and "\\1Bm".
            /// </summary>
            public List<ArrayList> makeTextOfCutFeedCmd()
            {
                // GS V command.
                List<ArrayList> results = new List<ArrayList>();

                xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Cut");

                xmlInformation.DefaultConfigList1 suffixValue = new xmlInformation.DefaultConfigList1("Substitute Suffix", "string", "\\1B\\1Fp\\03\\1B\\1Fp\\00");
                // These two bool entries go only into the first list below: one right after Key
                // Type, the other between Substitute and the suffix. The other two lists omit
                // them.
                xmlInformation.DefaultConfigList1 matchHeaderValue = new xmlInformation.DefaultConfigList1("Match Header Only", "bool", "true"); // at the header of text.
                xmlInformation.DefaultConfigList1 subsHeaderValue = new xmlInformation.DefaultConfigList1("Substitute Header Only", "bool", "true");

                // Feed
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1DV");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1DV");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(matchHeaderValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(subsHeaderValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                // Cut
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bi");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bi");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1Bm");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1Bm");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    settingList.Add(suffixValue);
                    results.Add(settingList);
                }

                return results;
            }

            /// <summary>
            /// Returns an empty list, not null. construct hides chkboxFF whenever this printer is
            /// in use.
            /// </summary>
            public ArrayList makeTextOfFFCmd()
            {
                // Although some earlier Epson printers have 0x0C command, these models never recognize the 0x0C command.
                return new ArrayList();
            }

            /// <summary>
            /// Same four Delimiter lists as StarPrinter.makeDelimiterCmds, in the same order and
            /// with the same strings.
            /// </summary>
            public List<ArrayList> makeDelimiterCmds()
            {
                // To make messy area disappear, executes three commands after result print. 
                List<ArrayList> arrayListResult = new List<ArrayList>();

                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp\\02");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp\\02");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp2");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp2");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp\\03");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp\\03");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }
                {
                    xmlInformation.DefaultConfigList1 keyTypeValue = new xmlInformation.DefaultConfigList1("Key Type", "string", "Delimiter");

                    xmlInformation.DefaultConfigList1 searchValue = new xmlInformation.DefaultConfigList1("Search", "string", "\\1B\\1Fp3");
                    xmlInformation.DefaultConfigList1 subsValue = new xmlInformation.DefaultConfigList1("Substitute", "string", "\\1B\\1Fp3");

                    ArrayList settingList = new ArrayList();
                    settingList.Add(keyTypeValue);
                    settingList.Add(searchValue);
                    settingList.Add(subsValue);
                    arrayListResult.Add(settingList);
                }

                return arrayListResult;
            }
        }

        /// <summary>
        /// This is the contract SaveXML relies on. Each list returned by the three List methods
        /// becomes one Key, while makeTextOfFFCmd supplies the list for a single key. Declared
        /// without a modifier, the interface is private to DelimiterApp.
        /// </summary>
        interface IPrinter
        {
            /// <summary>
            /// repeat is the count SaveXML passes from the text box, already limited to 1 through
            /// 15.
            /// </summary>
            List<ArrayList> makeTextOfConsecutiveLineFeedsCmds(int repeat);
            List<ArrayList> makeTextOfCutFeedCmd();
            ArrayList makeTextOfFFCmd();
            List<ArrayList> makeDelimiterCmds();
        }
    }
}
