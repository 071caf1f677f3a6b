/*
 * Builds and runs a Windows Forms panel that shows, loads and writes memory-switch options for two
 * emulations, Star Line Mode and ESC/POS, each held in its own AllMemorySW set. myInit reads the
 * text selected in StarPort's comboEmulation and lblLanguage.Text, refills one set through a
 * GenHSP7000MemSW… builder, then has that set create its combo boxes on tabControl1 and show
 * defaults. The Load button rebuilds and then calls LoadMSWFromPrinter, and the Write button saves
 * through whichever set the MemorySw property returns. A timer started in the Load event polls the
 * StarPort selections and the sets' State, and re-applies an enable/disable table to the buttons
 * and tabs whenever State changes. The panel is a lazily created instance that Dispose releases,
 * so the next Instance call builds a new one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MemorySW;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// The Instance property hands out one shared panel, but the constructor is public as well, so
    /// a panel can also be built directly; every panel has its own two AllMemorySW sets while all
    /// of them share the StarPort singleton.
    /// </summary>
    public class MemSwSettingsApp1 : BasePanelApp
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLanguage;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.Button btnLoad;
        public System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Polling timer that keeps the buttons and tabs in step with the StarPort selections and
        /// the sets' State; InitializeComponent sets no Interval, so once the Load event starts it,
        /// it ticks at the Windows Forms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer timerCmbBoxChanged;
        private xmlInformation xmlInfo = new xmlInformation();
        /// <summary>
        /// Emulation text last read from comboEmulation; several methods refresh it before
        /// branching, and the exact text "Star Line Mode" is the only value that selects the Star
        /// Line set.
        /// </summary>
        private string strEmulation = "";
        /// <summary>
        /// Text of ixneDor1's selected item as of the last timer tick; it is empty until that first
        /// tick, so when myInit runs from the constructor the builders take their non-"COM"
        /// Printing Triger defaults.
        /// </summary>
        private string strPortName = "";
        /// <summary>
        /// Refreshed from comboModel only while the active set reports blStarportChanged; it starts
        /// empty and is the argument myInit passes to every builder.
        /// </summary>
        private string strModelName = "";
        /// <summary>
        /// Model text read in the constructor and kept equal to strModelName by the timer.
        /// </summary>
        private string strexModelName = "";

        /// <summary>
        /// Shared StarPort singleton; every emulation, model and ixneDor1 read goes through its
        /// combo boxes, and each of those reads needs a selected item, since a null SelectedItem
        /// makes the ToString call throw NullReferenceException.
        /// </summary>
        private StarPort starPrt = StarPort.Instance;

        /// <summary>
        /// Star Line Mode option set, cleared and refilled by GenHSP7000MemSWForStarLM each time
        /// myInit takes the Star Line branch.
        /// </summary>
        MemorySW.AllMemorySW StlmMSW_0 = new MemorySW.AllMemorySW();
        /// <summary>
        /// ESC/POS option set, cleared and refilled by GenHSP7000MemSWForESCPOS each time myInit
        /// takes the ESC/POS branch.
        /// </summary>
        MemorySW.AllMemorySW EscPosMSW_0 = new MemorySW.AllMemorySW();

        private Print pPrint = new Print();

        /// <summary>
        /// Layout values copied into a set before its functions are built. If the offsets are
        /// positions from one origin, the label spans x 15 to 185 (15 + 170) and the combo starts
        /// at x 195, leaving a 10 px gap; the 320 px drop-down list is 75 px wider than the 245 px
        /// combo, and rows step down by 25.
        /// </summary>
        private Size CMB_SIZE = new Size(245, 50);
        private Point CMB_OFFSET = new Point(195, 20);
        private Size LBL_SIZE = new Size(170, 20);
        private Point LBL_OFFSET = new Point(15, 20);
        private int DROPDOWN_WIDTH = 320;
        private int Y_SPACING = 25;
        /// <summary>
        /// Tells which set the timer and setEmuChangedFlag treat as active.
        /// </summary>
        private enum EmuName
        {
            STAR_LINE_MODE = 0,
            ESCPOS_MODE
        };
        /// <summary>
        /// Set only in the constructor and in LoadMSWStart, whereas MemorySw follows the combo text
        /// on every call, so the two can name different sets after comboEmulation changes and
        /// before Load is pressed.
        /// </summary>
        private EmuName activeEmulation;
        /// <summary>
        /// Emulation text captured when the panel's Load event fired.
        /// </summary>
        private string strLastEmulation;
        /// <summary>
        /// Last State, as an int, seen by compareAllMemorySWState; it starts at 0, so the first
        /// comparison reports a change unless the current State also converts to 0.
        /// </summary>
        private int intLastState;
        /// <summary>
        /// Backing field for Instance; Dispose resets it so that Instance builds a new panel on its
        /// next call.
        /// </summary>
        private static MemSwSettingsApp1 theInstance = null;

        /// <summary>
        /// Building a panel needs items selected in comboModel and comboEmulation, because both are
        /// read with SelectedItem.ToString() during construction.
        /// </summary>
        public MemSwSettingsApp1()
        {
            // Must run first: myInit reads lblLanguage.Text, which ApplyResources fills here, and
            // the Gen…_JP/_EN methods attach combo boxes to tabControl1, which is created here.
            InitializeComponent();

            strexModelName = starPrt.comboModel.SelectedItem.ToString();
            // Builds and shows the option table for the current emulation and language;
            // strModelName is still empty at this point.
            myInit();
            // Derived from the strEmulation value that myInit just stored, so any text other than
            // "Star Line Mode", for example "ESC/POS Mode", makes ESC/POS the active set.
            if (strEmulation == "Star Line Mode")
                activeEmulation = EmuName.STAR_LINE_MODE;
            else
                activeEmulation = EmuName.ESCPOS_MODE;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            // Cleared after base disposal, on the disposing and finalizer paths alike, so the next
            // Instance call creates a new panel instead of returning a disposed one.
            theInstance = null;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Texts, positions and sizes come from the resource file through ApplyResources; the two
        /// button handlers, the tab-change handler, the timer tick and the Load event are all
        /// hooked here, so a renamed handler needs its line here changed to match.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemSwSettingsApp1));
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.label1 = new System.Windows.Forms.Label();
            this.timerCmbBoxChanged = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // timerCmbBoxChanged
            // 
            this.timerCmbBoxChanged.Tick += new System.EventHandler(this.timerCmbBoxChanged_Tick);
            // 
            // MemSwSettingsApp1
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.tabControl1);
            this.Name = "MemSwSettingsApp1";
            this.Load += new System.EventHandler(this.MemSwSettingsApp1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Chooses the set by reading comboEmulation on every call, not by activeEmulation: "Star
        /// Line Mode" returns StlmMSW_0 and any other text returns EscPosMSW_0. The getter also
        /// overwrites strEmulation as a side effect, and the value assigned when ReturnMemorySw is
        /// declared is replaced in both branches.
        /// </summary>
        public MemorySW.AllMemorySW MemorySw
        {
            get
            {
                MemorySW.AllMemorySW ReturnMemorySw = StlmMSW_0;
                strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
                if (strEmulation == "Star Line Mode")
                {
                    ReturnMemorySw = StlmMSW_0;
                }
                else
                {
                    ReturnMemorySw = EscPosMSW_0;
                }
                return ReturnMemorySw;
            }
        }

        /// <summary>
        /// Fills EscPosMSW_0 with the ESC/POS option table. Layout is copied first, the function
        /// list is cleared, 11 functions are built with their settings, added in display order, and
        /// finally each function receives its default values.
        /// </summary>
        void GenHSP7000MemSWForESCPOS(string strmyModelName)
        {
            EscPosMSW_0.CombBoxOffset = CMB_OFFSET;
            EscPosMSW_0.CombBoxSize = CMB_SIZE;
            EscPosMSW_0.DropDownWidth = DROPDOWN_WIDTH;
            EscPosMSW_0.LabelOffset = LBL_OFFSET;
            EscPosMSW_0.LabelSize = LBL_SIZE;
            EscPosMSW_0.YSpacing = Y_SPACING;

            Console.WriteLine("GenHSP7000MemSWForESCPOS()");
            // Clearing here is what lets myInit run again on every Load click; without it, each
            // rebuild would append another full copy of the table to the set.
            EscPosMSW_0.MSWFunctions.Clear();

            //************************************
            // General
            //************************************
            MSWFunction mSWFunction0 = new MSWFunction(
                            "General",
                            "General",
                            "共通",
                            0,
                            "Chinese",
                            "English",
                            "Chinese",
                            "仕向地仕様",
                            0,
                            "0",
                            "0010",
                            false);

            // Each MSWSetting gets display texts, a 0-based index equal to its Add position, the
            // IsDefault flag read by the default pass at the end, and a hex value string; here the
            // default is the first entry even though its text has no asterisk.
            mSWFunction0.MSWSettings.Add(new MSWSetting("Invalid", "Invalid", "SBCS(1byte圏)", 0, true, "0000"));
            mSWFunction0.MSWSettings.Add(new MSWSetting("Valid", "Valid", "DBCS(2byte圏)", 1, false, "0010"));

            // Across this file the first three MSWFunction arguments repeat the tab group title
            // and the fourth is the group number (0 General, 1 Receipt Station 1, 2 Receipt
            // Station 2, 3 Slip/Validation); the integer after the Japanese name counts from 0
            // within each group, so this second General function is 1.
            MSWFunction mSWFunction2 = new MSWFunction(
                            "General",
                            "General",
                            "共通",
                            0,
                            "MICR Mode",
                            "English",
                            "MICR Mode",
                            "MICRモード",
                            1,
                            "5",
                            "0003",
                            false);

            // Three-way choice whose default is index 0, "Bottom *"; the asterisk in the text
            // marks the default in most entries of this file, but the default pass reads only the
            // bool argument.
            mSWFunction2.MSWSettings.Add(new MSWSetting("Bottom *", "Bottom *", "裏面 *", 0, true, "0000"));
            mSWFunction2.MSWSettings.Add(new MSWSetting("Invalid", "Invalid", "無効", 1, false, "0001"));
            mSWFunction2.MSWSettings.Add(new MSWSetting("Top", "Top", "表面", 2, false, "0002"));

            //************************************
            // Receipt Station 1
            //************************************
            MSWFunction mSWFunction3 = new MSWFunction(
                            "Receipt Station 1",
                            "Receipt Station 1",
                            "レシートステーション 1",
                            1,
                            "Large Font (Both FontA,B)",
                            "English",
                            "Large Font (Both FontA,B)",
                            "フォントタイプ(Font-A, B)",
                            0,
                            "1",
                            "0080",
                            false);

            mSWFunction3.MSWSettings.Add(new MSWSetting("Standard *", "Standard *", "標準フォント *", 0, true, "0000"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Large", "Large", "ラージフォント", 1, false, "0080"));

            MSWFunction mSWFunction4 = new MSWFunction(
                            "Receipt Station 1",
                            "Receipt Station 1",
                            "レシートステーション 1",
                            1,
                            "Print Column Count",
                            "English",
                            "Print Column Count",
                            "印字桁数",
                            1,
                            "4",
                            "0010",
                            false);

            mSWFunction4.MSWSettings.Add(new MSWSetting("ESC/POS Compatible *", "ESC/POS Compatible *", "ESC/POS互換 *", 0, true, "0000"));
            mSWFunction4.MSWSettings.Add(new MSWSetting("Maximum Column", "Maximum Column", "最大桁数", 1, false, "0010"));

            MSWFunction mSWFunction5 = new MSWFunction(
                            "Receipt Station 1",
                            "Receipt Station 1",
                            "レシートステーション 1",
                            1,
                            "Paper Width",
                            "English",
                            "Paper Width",
                            "用紙幅",
                            2,
                            "4",
                            "0007",
                            false);

            // The default here is the middle entry, index 1 (80mm), not the first, so a default
            // can't be assumed to sit at index 0; the default pass locates it by IsDefault.
            mSWFunction5.MSWSettings.Add(new MSWSetting("58mm (51mm Print Area)", "58mm (51mm Print Area)", "58mm (印字幅 51mm)", 0, false, "0001"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("80mm (72mm Print Area) *", "80mm (72mm Print Area) *", "80mm (印字幅 72mm) *", 1, true, "0000"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("75.5mm (68mm Print Area)", "75.5mm (68mm Print Area)", "75.5mm (印字幅 68mm)", 2, false, "0002"));

            MSWFunction mSWFunction6 = new MSWFunction(
                            "Receipt Station 1",
                            "Receipt Station 1",
                            "レシートステーション 1",
                            1,
                            "Cut by Consecutive <LF>",
                            "English",
                            "Cut by Consecutive <LF>",
                            "連続<LF>カット置き換え機能",
                            3,
                            "F",
                            "F000",
                            false);

            // Sixteen entries, indexes 0 to 15: index 0 is the default, and indexes 1 to 15 stand
            // for consecutive <LF> counts equal to index + 1; for example, index 4 is "5 <LF> ->
            // cut" with value "4000".
            mSWFunction6.MSWSettings.Add(new MSWSetting("Default *", "Default *", "連続<LF>カット置き換え機能 無効 *", 0, true, "0000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("2 <LF> -> cut", "2 <LF> -> cut", "連続<LF>2回 → カット置き換え", 1, false, "1000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("3 <LF> -> cut", "3 <LF> -> cut", "連続<LF>3回 → カット置き換え", 2, false, "2000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("4 <LF> -> cut", "4 <LF> -> cut", "連続<LF>4回 → カット置き換え", 3, false, "3000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("5 <LF> -> cut", "5 <LF> -> cut", "連続<LF>5回 → カット置き換え", 4, false, "4000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("6 <LF> -> cut", "6 <LF> -> cut", "連続<LF>6回 → カット置き換え", 5, false, "5000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("7 <LF> -> cut", "7 <LF> -> cut", "連続<LF>7回 → カット置き換え", 6, false, "6000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("8 <LF> -> cut", "8 <LF> -> cut", "連続<LF>8回 → カット置き換え", 7, false, "7000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("9 <LF> -> cut", "9 <LF> -> cut", "連続<LF>9回 → カット置き換え", 8, false, "8000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("10 <LF> -> cut", "10 <LF> -> cut", "連続<LF>10回 → カット置き換え", 9, false, "9000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("11 <LF> -> cut", "11 <LF> -> cut", "連続<LF>11回 → カット置き換え", 10, false, "A000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("12 <LF> -> cut", "12 <LF> -> cut", "連続<LF>12回 → カット置き換え", 11, false, "B000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("13 <LF> -> cut", "13 <LF> -> cut", "連続<LF>13回 → カット置き換え", 12, false, "C000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("14 <LF> -> cut", "14 <LF> -> cut", "連続<LF>14回 → カット置き換え", 13, false, "D000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("15 <LF> -> cut", "15 <LF> -> cut", "連続<LF>15回 → カット置き換え", 14, false, "E000"));
            mSWFunction6.MSWSettings.Add(new MSWSetting("16 <LF> -> cut", "16 <LF> -> cut", "連続<LF>16回 → カット置き換え", 15, false, "F000"));

            MSWFunction mSWFunction7 = new MSWFunction(
                            "Receipt Station 1",
                            "Receipt Station 1",
                            "レシートステーション 1",
                            1,
                            "Vertical Mount Mode",
                            "English",
                            "Vertical Mount Mode",
                            "180度反転印字",
                            4,
                            "2",
                            "1000",
                            false);


            mSWFunction7.MSWSettings.Add(new MSWSetting("Disable *", "Disable *", "無効 *", 0, true, "0000"));
            mSWFunction7.MSWSettings.Add(new MSWSetting("Enable", "Enable", "有効", 1, false, "1000"));

            //************************************
            // Receipt Station 2
            //************************************
            MSWFunction mSWFunction8 = new MSWFunction(
                            "Receipt Station 2",
                            "Receipt Station 2",
                            "レシートステーション 2",
                            2,
                            "Print Speed",
                            "English",
                            "Print Speed",
                            "印字速度",
                            0,
                            "2",
                            "0030",
                            false);

            mSWFunction8.MSWSettings.Add(new MSWSetting("250mm/second *", "250mm/second *", "高速(MAX 250mm/sec) *", 0, true, "0000"));
            mSWFunction8.MSWSettings.Add(new MSWSetting("180mm/second", "180mm/second", "中速(MAX 180mm/sec)", 1, false, "0010"));
            mSWFunction8.MSWSettings.Add(new MSWSetting("100mm/second", "100mm/second", "低速(MAX 100mm/sec)", 2, false, "0020"));

            MSWFunction mSWFunction9 = new MSWFunction(
                            "Receipt Station 2",
                            "Receipt Station 2",
                            "レシートステーション 2",
                            2,
                            "Default Print Density",
                            "English",
                            "Default Print Density",
                            "印字濃度",
                            1,
                            "2",
                            "0007",
                            false);
            // Listed from 70% to 130%, with Normal at index 3 as the default; the value strings
            // don't rise with the index (70% is "0007", Normal is "0000", 110% is "0001"), so
            // neither one can be worked out from the other.
            mSWFunction9.MSWSettings.Add(new MSWSetting("70%", "70%", "70%", 0, false, "0007"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("80%", "80%", "80%", 1, false, "0006"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("90%", "90%", "90%", 2, false, "0005"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("Normal *", "Normal *", "標準 *", 3, true, "0000"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("110%", "110%", "110%", 4, false, "0001"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("120%", "120%", "120%", 5, false, "0002"));
            mSWFunction9.MSWSettings.Add(new MSWSetting("130%(Darkest)", "130%(Darkest)", "130%", 6, false, "0003"));

            MSWFunction mSWFunction10 = new MSWFunction(
                            "Receipt Station 2",
                            "Receipt Station 2",
                            "レシートステーション 2",
                            2,
                            "Print Mode",
                            "English",
                            "Print Mode",
                            "印字モード",
                            2,
                            "4",
                            "0300",
                            false);


            mSWFunction10.MSWSettings.Add(new MSWSetting("Standard *", "Standard *", "単色モード *", 0, true, "0000"));
            mSWFunction10.MSWSettings.Add(new MSWSetting("2 Color Mode", "2 Color Mode", "2色モード", 1, false, "0100"));
            mSWFunction10.MSWSettings.Add(new MSWSetting("Double Resolution Mode", "Double Resolution Mode", "Double Resolutionモード", 2, false, "0200"));

            MSWFunction mSWFunction11 = new MSWFunction(
                            "Receipt Station 2",
                            "Receipt Station 2",
                            "レシートステーション 2",
                            2,
                            "Printing Triger",
                            "English",
                            "Printing Triger",
                            "印字起動制御",
                            3,
                            "2",
                            "0100",
                            false);

            // The default depends on strPortName: text beginning with "COM" makes Line the
            // default, and any other text, including the empty string before the first timer tick,
            // makes Page the default. Both branches give index 0 the value "0000" and index 1 the
            // value "0100", so only the label attached to each value changes.
            if (strPortName.StartsWith("COM"))
            {
                mSWFunction11.MSWSettings.Add(new MSWSetting("Line *", "Line *", "行単位 *", 0, true, "0000"));
                mSWFunction11.MSWSettings.Add(new MSWSetting("Page", "Page", "ページ単位", 1, false, "0100"));
            }
            else
            {
                mSWFunction11.MSWSettings.Add(new MSWSetting("Page *", "Page *", "ページ単位 *", 0, true, "0000"));
                mSWFunction11.MSWSettings.Add(new MSWSetting("Line", "Line", "行単位", 1, false, "0100"));
            }

            // The order of these Add calls is the order in which the set holds its 11 functions; a
            // function built above but not added here never reaches the set.
            EscPosMSW_0.MSWFunctions.Add(mSWFunction0);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction2);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction3);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction4);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction5);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction6);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction7);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction8);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction9);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction10);
            EscPosMSW_0.MSWFunctions.Add(mSWFunction11);

            // Default pass: for every function, each setting flagged IsDefault copies its
            // SettingValue into DefaultSetting and CurrentSetting and its CommandEmulatorParameter
            // into CE_CurrentSetting. Each function above has exactly one flagged setting; if
            // several were flagged, the last one would win, and with none, this loop would leave
            // the function's fields as they were.
            foreach (MSWFunction mSWFunction in EscPosMSW_0.MSWFunctions)
            {
                foreach (MSWSetting mSWSetting in mSWFunction.MSWSettings)
                {
                    if (mSWSetting.IsDefault == true)
                    {
                        mSWFunction.DefaultSetting = mSWSetting.SettingValue;
                        mSWFunction.CurrentSetting = mSWSetting.SettingValue;
                        mSWFunction.CE_CurrentSetting = mSWSetting.CommandEmulatorParameter;
                    }
                }
            }
        }
        /// <summary>
        /// Star Line counterpart of the ESC/POS builder, using the same layout copy,
        /// clear-then-fill steps and closing default pass, but with 25 functions across four
        /// groups, including the Slip/Validation group 3 that only this table has.
        /// </summary>
        void GenHSP7000MemSWForStarLM(string strmyModelName)
        {
            Console.WriteLine("GenHSP7000MemSWForStarLM()");
            StlmMSW_0.CombBoxOffset = CMB_OFFSET;
            StlmMSW_0.CombBoxSize = CMB_SIZE;
            StlmMSW_0.DropDownWidth = DROPDOWN_WIDTH;
            StlmMSW_0.LabelOffset = LBL_OFFSET;
            StlmMSW_0.LabelSize = LBL_SIZE;
            StlmMSW_0.YSpacing = Y_SPACING;
            StlmMSW_0.MSWFunctions.Clear();

            //************************************
            // General
            //************************************
            MSWFunction
                mSWFunction0 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "Shift JIS",
                                            "English",
                                            "Shift JIS",
                                            "SHIFT-JIS漢字モード",
                                            0,
                                            "0",
                                            "0020",
                                            false);

            // This function's settings use the seven-argument MSWSetting overload with an extra
            // empty string, whereas every other setting in this file uses six arguments.
            mSWFunction0.MSWSettings.Add(new MSWSetting("Enable *", "Enable *", "有効 *", 0, true, "0000", ""));
            mSWFunction0.MSWSettings.Add(new MSWSetting("Disable", "Disable", "無効", 1, false, "0020", ""));

            // The General group of this table holds seven functions at positions 0 to 6, against
            // two in the ESC/POS table.
            MSWFunction
                mSWFunction1 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "Chinese",
                                            "English",
                                            "Chinese",
                                            "仕向地仕様",
                                            1,
                                            "0",
                                            "0010",
                                            false);

            mSWFunction1.MSWSettings.Add(new MSWSetting("Invalid", "Invalid", "SBCS(1byte圏)", 0, true, "0000"));
            mSWFunction1.MSWSettings.Add(new MSWSetting("Valid", "Valid", "DBCS(2byte圏)", 1, false, "0010"));

            MSWFunction
                mSWFunction2 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "Zero Style",
                                            "English",
                                            "Zero Style",
                                            "ゼロスタイル",
                                            2,
                                            "1",
                                            "0010",
                                            false);

            mSWFunction2.MSWSettings.Add(new MSWSetting("Not Slashed *", "Not Slashed *", "ノーマルゼロ *", 0, true, "0000"));
            mSWFunction2.MSWSettings.Add(new MSWSetting("Slashed", "Slashed", "スラッシュゼロ", 1, false, "0010"));

            MSWFunction
                mSWFunction3 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "International Character Set",
                                            "English",
                                            "International Character Set",
                                            "国際文字",
                                            3,
                                            "1",
                                            "000F",
                                            true);

            // Sixteen entries, indexes 0 to 15, whose value strings "0000" to "000F" equal the
            // index in hex (index 10 is "000A"); this is also the only function in the file whose
            // last constructor argument is true.
            mSWFunction3.MSWSettings.Add(new MSWSetting("USA *", "USA *", "アメリカ *", 0, true, "0000"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("France", "France", "フランス", 1, false, "0001"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Germany", "Germany", "ドイツ", 2, false, "0002"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("UK", "UK", "イギリス", 3, false, "0003"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Denmark 1", "Denmark 1", "デンマーク #1", 4, false, "0004"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Sweden", "Sweden", "スウェーデン", 5, false, "0005"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Italy", "Italy", "イタリア", 6, false, "0006"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Spain 1", "Spain 1", "スペイン #1", 7, false, "0007"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Japan", "Japan", "日本", 8, false, "0008"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Norway", "Norway", "ノルウェー", 9, false, "0009"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Denmark 2", "Denmark 2", "デンマーク #2", 10, false, "000A"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Spain 2", "Spain 2", "スペイン #2", 11, false, "000B"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Latin America", "Latin America", "ラテンアメリカ", 12, false, "000C"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Korea", "Korea", "韓国", 13, false, "000D"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Ireland", "Ireland", "アイルランド", 14, false, "000E"));
            mSWFunction3.MSWSettings.Add(new MSWSetting("Legal", "Legal", "リーガル", 15, false, "000F"));

            MSWFunction
                mSWFunction5 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "Code Page",
                                            "English",
                                            "Code Page",
                                            "コードページ",
                                            4,
                                            "3",
                                            "FF00",
                                            false);

            // Forty-one entries, indexes 0 to 40. The value strings mostly climb in steps of
            // "0100" but jump in places: index 2 is "0200" and index 3 is "0400", index 20 is
            // "1500" and index 21 is "2000", index 23 is "2200" and index 24 is "4000", and index
            // 40 is "FF00", so a value can't be computed from its index.
            mSWFunction5.MSWSettings.Add(new MSWSetting("Normal *", "Normal *", "Normal *", 0, true, "0000"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("437(USA,Std,Europe)", "437(USA,Std,Europe)", "437(USA,Std,Europe)", 1, false,"0100"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("Katakana", "Katakana", "Katakana", 2, false, "0200"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("858 (Multilingual)", "858 (Multilingual)", "858 (Multilingual)", 3, false, "0400"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("852 (Latin-2)", "852 (Latin-2)", "852 (Latin-2)", 4, false, "0500"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("860 (Portuguese)", "860 (Portuguese)", "860 (Portuguese)", 5, false, "0600"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("861 (Icelandic)", "861 (Icelandic)", "861 (Icelandic)", 6, false, "0700"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("863 (Canadian French)", "863 (Canadian French)", "863 (Canadian French)", 7, false, "0800"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("865 (Nordic)", "865 (Nordic)", "865 (Nordic)", 8, false, "0900"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("866 (Cyrillic Russian)", "866 (Cyrillic Russian)", "866 (Cyrillic Russian)", 9, false, "0A00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("855 (Cyrillic Bulgarian)", "855 (Cyrillic Bulgarian)", "855 (Cyrillic Bulgarian)", 10, false, "0B00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("857 (Turkey)", "857 (Turkey)", "857 (Turkey)", 11, false, "0C00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("862 (Israel  (Hebrew) )", "862 (Israel  (Hebrew) )", "862 (Israel  (Hebrew) )", 12, false, "0D00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("864 (Arabic)", "864 (Arabic)", "864 (Arabic)", 13, false, "0E00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("737 (Greek)", "737 (Greek)", "737 (Greek)", 14, false, "0F00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("851 (Greek)", "851 (Greek)", "851 (Greek)", 15, false, "1000"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("869 (Greek)", "869 (Greek)", "869 (Greek)", 16, false, "1100"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("928 (Greek)", "928 (Greek)", "928 (Greek)", 17, false, "1200"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("772 (Lithuanian)", "772 (Lithuanian)", "772 (Lithuanian)", 18, false, "1300"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("774 (Lithuanian)", "774 (Lithuanian)", "774 (Lithuanian)", 19, false, "1400"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("874 (Thai)", "874 (Thai)", "874 (Thai)", 20, false, "1500"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("1252 (Windows Latin-1)", "1252 (Windows Latin-1)", "1252 (Windows Latin-1)", 21, false, "2000"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("1250 (Windows Latin-2)", "1250 (Windows Latin-2)", "1250 (Windows Latin-2)", 22, false, "2100"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("1251 (Windows Cyrillic)", "1251 (Windows Cyrillic)", "1251 (Windows Cyrillic)", 23, false, "2200"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3840 (IBM-Russian)", "3840 (IBM-Russian)", "3840 (IBM-Russian)", 24, false, "4000"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3841 (Gost)", "3841 (Gost)", "3841 (Gost)", 25, false, "4100"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3843 (Polish)", "3843 (Polish)", "3843 (Polish)", 26, false, "4200"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3844 (CS2)", "3844 (CS2)", "3844 (CS2)", 27, false, "4300"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3845 (Hungarian)", "3845 (Hungarian)", "3845 (Hungarian)", 28, false, "4400"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3846 (Turkish)", "3846 (Turkish)", "3846 (Turkish)", 29, false, "4500"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3847 (Brazil-ABNT)", "3847 (Brazil-ABNT)", "3847 (Brazil-ABNT)", 30, false, "4600"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3848 (Brazil-ABICOMP)", "3848 (Brazil-ABICOMP)", "3848 (Brazil-ABICOMP)", 31, false, "4700"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("1001 (Arabic)", "1001 (Arabic)", "1001 (Arabic)", 32, false, "4800"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("2001 (Lithuanian-KBL)", "2001 (Lithuanian-KBL)", "2001 (Lithuanian-KBL)", 33, false, "4900"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3001 (Estonian-1)", "3001 (Estonian-1)", "3001 (Estonian-1)", 34, false, "4A00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3002 (Estonian-2)", "3002 (Estonian-2)", "3002 (Estonian-2)", 35, false, "4B00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3011 (Latvian-1)", "3011 (Latvian-1)", "3011 (Latvian-1)", 36, false, "4C00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3012 (Latvian-2)", "3012 (Latvian-2)", "3012 (Latvian-2)", 37, false, "4D00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3021 (Bulgarian)", "3021 (Bulgarian)", "3021 (Bulgarian)", 38, false, "4E00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("3041 (Maltese)", "3041 (Maltese)", "3041 (Maltese)", 39, false, "4F00"));
            mSWFunction5.MSWSettings.Add(new MSWSetting("User Setting", "User Setting", "User Setting  (空白ｺｰﾄﾞﾍﾟｰｼﾞ)", 40, false, "FF00"));

            MSWFunction
                mSWFunction7 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "<CR> Code",
                                            "English",
                                            "<CR> Code",
                                            "<CR>コード",
                                            5,
                                            "3",
                                            "0002",
                                            false);

            mSWFunction7.MSWSettings.Add(new MSWSetting("Disabled *", "Disabled *", "無視 *", 0, true, "0000"));
            mSWFunction7.MSWSettings.Add(new MSWSetting("Perform Line Feed", "Perform Line Feed", "<LF>コードとして扱う", 1, false, "0002"));

            MSWFunction
                mSWFunction10 = new MSWFunction(
                                            "General",
                                            "General",
                                            "共通",
                                            0,
                                            "MICR Mode",
                                            "English",
                                            "MICR Mode",
                                            "MICRモード",
                                            6,
                                            "5",
                                            "0003",
                                            false);

            mSWFunction10.MSWSettings.Add(new MSWSetting("Bottom *", "Bottom *", "裏面 *", 0, true, "0000"));
            mSWFunction10.MSWSettings.Add(new MSWSetting("Invalid", "Invalid", "無効", 1, false, "0001"));
            mSWFunction10.MSWSettings.Add(new MSWSetting("Top", "Top", "表面", 2, false, "0002"));

            //************************************
            // Receipt Station 1
            //************************************
            MSWFunction
                mSWFunction11 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "Large Font (Both FontA,B)",
                                            "English",
                                            "Large Font (Both FontA,B)",
                                            "フォントタイプ(Font-A, B)",
                                            0,
                                            "1",
                                            "0040",
                                            false);

            // Same labels as the ESC/POS table's Large Font function, but this function and its
            // Large setting use "0040" where the ESC/POS table uses "0080".
            mSWFunction11.MSWSettings.Add(new MSWSetting("Standard *", "Standard *", "標準フォント *", 0, true, "0000"));
            mSWFunction11.MSWSettings.Add(new MSWSetting("Large", "Large", "ラージフォント", 1, false, "0040"));

            // Receipt Station 1 here holds six functions at positions 0 to 5; the ESC/POS table
            // has five, with Print Column Count in place of the two Character Spacing functions.
            MSWFunction
                mSWFunction12 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "SBCS Character Spacing",
                                            "English",
                                            "SBCS Character Spacing",
                                            "ANK文字サイズ",
                                            1,
                                            "3",
                                            "0010",
                                            false);

            mSWFunction12.MSWSettings.Add(new MSWSetting("12dot *", "12dot *", "12 dot *", 0, true, "0000"));
            mSWFunction12.MSWSettings.Add(new MSWSetting("15dot", "15dot", "15 dot", 1, false, "0010"));

            MSWFunction
                mSWFunction13 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "DBCS Character Spacing",
                                            "English",
                                            "DBCS Character Spacing",
                                            "漢字文字サイズ(レシート)",
                                            2,
                                            "3",
                                            "0020",
                                            false);

            mSWFunction13.MSWSettings.Add(new MSWSetting("26dot *", "26dot *", "26 dot *", 0, true, "0000"));
            mSWFunction13.MSWSettings.Add(new MSWSetting("30dot", "30dot", "30 dot", 1, false, "0020"));

            MSWFunction
                mSWFunction14 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "Paper Width",
                                            "English",
                                            "Paper Width",
                                            "用紙幅",
                                            3,
                                            "4",
                                            "0007",
                                            false);

            mSWFunction14.MSWSettings.Add(new MSWSetting("58mm (51mm Print Area)", "58mm (51mm Print Area)", "58mm (印字幅 51mm)", 0, false, "0001"));
            mSWFunction14.MSWSettings.Add(new MSWSetting("80mm (72mm Print Area) *", "80mm (72mm Print Area) *", "80mm (印字幅 72mm) *", 1, true, "0000"));
            mSWFunction14.MSWSettings.Add(new MSWSetting("75.5mm (68mm Print Area)", "75.5mm (68mm Print Area)", "75.5mm (印字幅 68mm)", 2, false, "0002"));

            MSWFunction
            mSWFunction15 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "Cut by Consecutive <LF>",
                                            "English",
                                            "Cut by Consecutive <LF>",
                                            "連続<LF>カット置き換え機能",
                                            4,
                                            "F",
                                            "F000",
                                            false);

            mSWFunction15.MSWSettings.Add(new MSWSetting("Default *", "Default *", "連続<LF>カット置き換え機能 無効 *", 0, true, "0000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("2 <LF> -> cut", "2 <LF> -> cut", "連続<LF>2回 → カット置き換え", 1, false, "1000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("3 <LF> -> cut", "3 <LF> -> cut", "連続<LF>3回 → カット置き換え", 2, false, "2000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("4 <LF> -> cut", "4 <LF> -> cut", "連続<LF>4回 → カット置き換え", 3, false, "3000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("5 <LF> -> cut", "5 <LF> -> cut", "連続<LF>5回 → カット置き換え", 4, false, "4000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("6 <LF> -> cut", "6 <LF> -> cut", "連続<LF>6回 → カット置き換え", 5, false, "5000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("7 <LF> -> cut", "7 <LF> -> cut", "連続<LF>7回 → カット置き換え", 6, false, "6000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("8 <LF> -> cut", "8 <LF> -> cut", "連続<LF>8回 → カット置き換え", 7, false, "7000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("9 <LF> -> cut", "9 <LF> -> cut", "連続<LF>9回 → カット置き換え", 8, false, "8000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("10 <LF> -> cut", "10 <LF> -> cut", "連続<LF>10回 → カット置き換え", 9, false, "9000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("11 <LF> -> cut", "11 <LF> -> cut", "連続<LF>11回 → カット置き換え", 10, false, "A000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("12 <LF> -> cut", "12 <LF> -> cut", "連続<LF>12回 → カット置き換え", 11, false, "B000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("13 <LF> -> cut", "13 <LF> -> cut", "連続<LF>13回 → カット置き換え", 12, false, "C000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("14 <LF> -> cut", "14 <LF> -> cut", "連続<LF>14回 → カット置き換え", 13, false, "D000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("15 <LF> -> cut", "15 <LF> -> cut", "連続<LF>15回 → カット置き換え", 14, false, "E000"));
            mSWFunction15.MSWSettings.Add(new MSWSetting("16 <LF> -> cut", "16 <LF> -> cut", "連続<LF>16回 → カット置き換え", 15, false, "F000"));

            MSWFunction
                mSWFunction16 = new MSWFunction(
                                            "Receipt Station 1",
                                            "Receipt Station 1",
                                            "レシートステーション 1",
                                            1,
                                            "Vertical Mount Mode",
                                            "English",
                                            "Vertical Mount Mode",
                                            "180度反転印字",
                                            5,
                                            "2",
                                            "1000",
                                            false);


            mSWFunction16.MSWSettings.Add(new MSWSetting("Disable *", "Disable *", "無効 *", 0, true, "0000"));
            mSWFunction16.MSWSettings.Add(new MSWSetting("Enable", "Enable", "有効", 1, false, "1000"));


            //************************************
            // Receipt Station 2
            //************************************
            MSWFunction
                mSWFunction17 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Print Speed",
                                            "English",
                                            "Print Speed",
                                            "印字速度",
                                            0,
                                            "2",
                                            "0030",
                                            false);

            mSWFunction17.MSWSettings.Add(new MSWSetting("250mm/second *", "250mm/second *", "高速(MAX 250mm/sec) *", 0, true, "0000"));
            mSWFunction17.MSWSettings.Add(new MSWSetting("180mm/second", "180mm/second", "中速(MAX 180mm/sec)", 1, false, "0010"));
            mSWFunction17.MSWSettings.Add(new MSWSetting("100mm/second", "100mm/second", "低速(MAX 100mm/sec)", 2, false, "0020"));


            MSWFunction
                mSWFunction18 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Default Print Density",
                                            "English",
                                            "Default Print Density",
                                            "印字濃度",
                                            1,
                                            "2",
                                            "0007",
                                            false);

            mSWFunction18.MSWSettings.Add(new MSWSetting("70%", "70%", "70%", 0, false, "0007"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("80%", "80%", "80%", 1, false, "0006"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("90%", "90%", "90%", 2, false, "0005"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("Normal *", "Normal *", "標準 *", 3, true, "0000"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("110%", "110%", "110%", 4, false, "0001"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("120%", "120%", "120%", 5, false, "0002"));
            mSWFunction18.MSWSettings.Add(new MSWSetting("130%(Darkest)", "130%(Darkest)", "130%", 6, false, "0003"));


            // Line Spacing appears only in this table; it moves Print Mode and Printing Triger to
            // positions 3 and 4, one above their ESC/POS positions of 2 and 3.
            MSWFunction
                mSWFunction19 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Line Spacing",
                                            "English",
                                            "Line Spacing",
                                            "改行量",
                                            2,
                                            "3",
                                            "0004",
                                            false);

            mSWFunction19.MSWSettings.Add(new MSWSetting("4mm *", "4mm *", "4mm *", 0, true, "0000"));
            mSWFunction19.MSWSettings.Add(new MSWSetting("3mm", "3mm", "3mm", 1, false, "0004"));


            MSWFunction
                mSWFunction20 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Print Mode",
                                            "English",
                                            "Print Mode",
                                            "印字モード",
                                            3,
                                            "4",
                                            "0300",
                                            false);

            mSWFunction20.MSWSettings.Add(new MSWSetting("Standard *", "Standard *", "単色モード *", 0, true, "0000"));
            mSWFunction20.MSWSettings.Add(new MSWSetting("2 Color Mode", "2 Color Mode", "2色モード", 1, false, "0100"));
            mSWFunction20.MSWSettings.Add(new MSWSetting("Double Resolution Mode", "Double Resolution Mode", "Double Resolutionモード", 2, false, "0200"));


            MSWFunction
                           mSWFunction21 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Printing Triger",
                                            "English",
                                            "Printing Triger",
                                            "印字起動制御",
                                            4,
                                            "2",
                                            "0100",
                                            false);

            // Same port-dependent default as the ESC/POS Printing Triger: a strPortName beginning
            // with "COM" makes Line the default, and any other text makes Page the default.
            if (strPortName.StartsWith("COM"))
            {
                mSWFunction21.MSWSettings.Add(new MSWSetting("Line *", "Line *", "行単位 *", 0, true, "0000"));
                mSWFunction21.MSWSettings.Add(new MSWSetting("Page", "Page", "ページ単位", 1, false, "0100"));
            }
            else
            {
                mSWFunction21.MSWSettings.Add(new MSWSetting("Page *", "Page *", "ページ単位 *", 0, true, "0000"));
                mSWFunction21.MSWSettings.Add(new MSWSetting("Line", "Line", "行単位", 1, false, "0100"));
            }

            // Black Mark Detection, at position 5, closes Receipt Station 2, which in this table
            // runs from position 0 to 5.
            MSWFunction
                mSWFunction22 = new MSWFunction(
                                            "Receipt Station 2",
                                            "Receipt Station 2",
                                            "レシートステーション 2",
                                            2,
                                            "Black Mark Detection",
                                            "English",
                                            "Black Mark Detection",
                                            "ブラックマーク検出機能",
                                            5,
                                            "1",
                                            "0100",
                                            false);

            mSWFunction22.MSWSettings.Add(new MSWSetting("Off *", "Off *", "無効 *", 0, true, "0000"));
            mSWFunction22.MSWSettings.Add(new MSWSetting("On", "On", "有効", 1, false, "0100"));

            // First of the six Slip/Validation functions (group 3, positions 0 to 5); the ESC/POS
            // table has no group 3.
            MSWFunction
                mSWFunction23 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "2 Color Command in DBCS",
                                            "English",
                                            "2 Color Command in DBCS",
                                            "漢字-白黒反転コマンド動作",
                                            0,
                                            "7",
                                            "0700",
                                            false);

            // Index 1 is "0200" and index 2 is "0300", and no entry uses "0100", so in this
            // function too the value and the index differ.
            mSWFunction23.MSWSettings.Add(new MSWSetting("No Effect *", "No Effect *", "装飾無し *", 0, true, "0000"));
            mSWFunction23.MSWSettings.Add(new MSWSetting("Upper Line + Under Line + Emphasized Print", "Upper Line + Under Line + Emphasized Print", "オプション2 アッパー/アンダーライン + 強調(4Pass)", 1, false, "0200"));
            mSWFunction23.MSWSettings.Add(new MSWSetting("Upper Line + Under Line + Double Height + Emphasized Print", "Upper Line + Under Line + Double Height + Emphasized Print", "オプション3 アッパー/アンダーライン + 縦倍 + 強調(4Pass)", 2, false, "0300"));
            mSWFunction23.MSWSettings.Add(new MSWSetting("Highlight + Double Height", "Highlight + Double Height", "オプション4 白黒反転 + 縦倍(2Pass)", 3, false, "0400"));
            mSWFunction23.MSWSettings.Add(new MSWSetting("Highlight + Double Height, Double Width", "Highlight + Double Height, Double Width", "オプション5 白黒反転 + 4倍角(2Pass)", 4, false, "0500"));

            MSWFunction
                mSWFunction24 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "2 Color SBCS Space",
                                            "English",
                                            "2 Color SBCS Space",
                                            "ANKスペース文字の赤黒装飾",
                                            1,
                                            "7",
                                            "0008",
                                            false);

            mSWFunction24.MSWSettings.Add(new MSWSetting("Highlighted *", "Highlighted *", "装飾する *", 0, true, "0000"));
            mSWFunction24.MSWSettings.Add(new MSWSetting("No Effect", "No Effect", "装飾しない", 1, false, "0008"));

            MSWFunction
                mSWFunction25 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "2 Color Command in SBCS",
                                            "English",
                                            "2 Color Command in SBCS",
                                            "ANK 白黒反転コマンドの扱い",
                                            2,
                                            "7",
                                            "0003",
                                            false);

            mSWFunction25.MSWSettings.Add(new MSWSetting("Highlight Print *", "Highlight Print *", "白黒反転印字(1Pass) *", 0, true, "0000"));
            mSWFunction25.MSWSettings.Add(new MSWSetting("Highlight (5x9 Font) + Emphasized Print", "Highlight (5x9 Font) + Emphasized Print", "オプション1 白黒反転 + 強調(2Pass)", 1, false, "0001"));
            mSWFunction25.MSWSettings.Add(new MSWSetting("Upper Line + Under Line + Emphasized Print", "Upper Line + Under Line + Emphasized Print", "オプション2 アッパー/アンダーライン + 強調(2Pass)", 2, false, "0002"));
            mSWFunction25.MSWSettings.Add(new MSWSetting("Upper Line + Under Line + Double Height + Emphasized Print", "Upper Line + Under Line + Double Height + Emphasized Print", "オプション3 アッパー/アンダーライン + 縦倍 + 強調(2Pass)", 3, false, "0003"));


            MSWFunction
                mSWFunction26 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "Number of Columns (5x9)",
                                            "English",
                                            "Number of Columns (5x9)",
                                            "ANK 7x9以外文字サイズ",
                                            3,
                                            "8",
                                            "0040",
                                            false);

            mSWFunction26.MSWSettings.Add(new MSWSetting("12dots/char, 45columns/540dots *", "12dots/char, 45columns/540dots *", "12dots/文字, 45桁/540dots *", 0, true, "0000"));
            mSWFunction26.MSWSettings.Add(new MSWSetting("11dots/char, 49columns/540dots", "11dots/char, 49columns/540dots", "11dots/文字, 49桁/540dots", 1, false, "0040"));


            MSWFunction
                mSWFunction27 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "Number of Columns (7x9)",
                                            "English",
                                            "Number of Columns (7x9)",
                                            "ANK 7x9文字サイズ",
                                            4,
                                            "8",
                                            "0020",
                                            false);

            mSWFunction27.MSWSettings.Add(new MSWSetting("9dots/char, 60columns/540dots *", "9dots/char, 60colums/540dots *", "9dots/文字, 60桁/540dots *", 0, true, "0000"));
            mSWFunction27.MSWSettings.Add(new MSWSetting("10dots/char, 54columns/540dots", "10dots/char, 54colums/540dots", "10dots/文字, 54桁/540dots", 1, false, "0020"));

            MSWFunction
                mSWFunction28 = new MSWFunction(
                                            "Slip/Validation",
                                            "Slip/Validation",
                                            "スリップ/バリデーション",
                                            3,
                                            "Number of Columns (DBCS)",
                                            "English",
                                            "Number of Columns (DBCS)",
                                            "漢字文字サイズ(スリップ)",
                                            5,
                                            "8",
                                            "0080",
                                            false);

            mSWFunction28.MSWSettings.Add(new MSWSetting("Chinese Kanji : Full size 20dots *", "Chinese Kanji : Full size 20dots *", "全角18dots, 半角9dots *", 0, true, "0000"));
            mSWFunction28.MSWSettings.Add(new MSWSetting("Chinese Kanji : Full size 18dots", "Chinese Kanji : Full size 18dots", "全角20dots, 半角10dots", 1, false, "0080"));

            // The 25 functions go into StlmMSW_0 in this order, which becomes the order the set
            // holds them in.
            StlmMSW_0.MSWFunctions.Add(mSWFunction0);
            StlmMSW_0.MSWFunctions.Add(mSWFunction1);
            StlmMSW_0.MSWFunctions.Add(mSWFunction2);
            StlmMSW_0.MSWFunctions.Add(mSWFunction3);
            StlmMSW_0.MSWFunctions.Add(mSWFunction5);
            StlmMSW_0.MSWFunctions.Add(mSWFunction7);
            StlmMSW_0.MSWFunctions.Add(mSWFunction10);
            StlmMSW_0.MSWFunctions.Add(mSWFunction11);
            StlmMSW_0.MSWFunctions.Add(mSWFunction12);
            StlmMSW_0.MSWFunctions.Add(mSWFunction13);
            StlmMSW_0.MSWFunctions.Add(mSWFunction14);
            StlmMSW_0.MSWFunctions.Add(mSWFunction15);
            StlmMSW_0.MSWFunctions.Add(mSWFunction16);
            StlmMSW_0.MSWFunctions.Add(mSWFunction17);
            StlmMSW_0.MSWFunctions.Add(mSWFunction18);
            StlmMSW_0.MSWFunctions.Add(mSWFunction19);
            StlmMSW_0.MSWFunctions.Add(mSWFunction20);
            StlmMSW_0.MSWFunctions.Add(mSWFunction21);
            StlmMSW_0.MSWFunctions.Add(mSWFunction22);
            StlmMSW_0.MSWFunctions.Add(mSWFunction23);
            StlmMSW_0.MSWFunctions.Add(mSWFunction24);
            StlmMSW_0.MSWFunctions.Add(mSWFunction25);
            StlmMSW_0.MSWFunctions.Add(mSWFunction26);
            StlmMSW_0.MSWFunctions.Add(mSWFunction27);
            StlmMSW_0.MSWFunctions.Add(mSWFunction28);

            // Same default pass as the ESC/POS builder; each of the 25 functions has exactly one
            // IsDefault setting, so every one of them gets DefaultSetting, CurrentSetting and
            // CE_CurrentSetting assigned.
            foreach (MSWFunction mSWFunction in StlmMSW_0.MSWFunctions)
            {
                foreach (MSWSetting mSWSetting in mSWFunction.MSWSettings)
                {
                    if (mSWSetting.IsDefault == true)
                    {
                        mSWFunction.DefaultSetting = mSWSetting.SettingValue;
                        mSWFunction.CurrentSetting = mSWSetting.SettingValue;
                        mSWFunction.CE_CurrentSetting = mSWSetting.CommandEmulatorParameter;
                    }
                }
            }
        }
        /// <summary>
        /// The four Gen…_JP/_EN methods differ only in which set they fill and in the Language
        /// string, and all of them follow the same order: build the table, bind TabCtrl to
        /// tabControl1, set Language, call CreateCmbBox, then ShowDefaultSetting.
        /// </summary>
        void GenStarLmMSW_JP(string strmyModelName)
        {
            GenHSP7000MemSWForStarLM(strmyModelName);

            StlmMSW_0.TabCtrl = this.tabControl1;
            StlmMSW_0.Language = "Japanese";

            StlmMSW_0.CreateCmbBox();
            StlmMSW_0.ShowDefaultSetting();
        }

        /// <summary>
        /// English variant of the Star Line setup; it differs from the Japanese one only in
        /// Language = "English".
        /// </summary>
        void GenStarLmMSW_EN(string strmyModelName)
        {
            GenHSP7000MemSWForStarLM(strmyModelName);
            StlmMSW_0.TabCtrl = this.tabControl1;
            StlmMSW_0.Language = "English";
            StlmMSW_0.CreateCmbBox();
            StlmMSW_0.ShowDefaultSetting();
        }

        /// <summary>
        /// ESC/POS setup with Japanese texts, using the same step order as the Star Line variants.
        /// </summary>
        void GenEscPosMSW_JP(string strmyModelName)
        {
            GenHSP7000MemSWForESCPOS(strmyModelName);
            EscPosMSW_0.TabCtrl = this.tabControl1;
            EscPosMSW_0.Language = "Japanese";
            EscPosMSW_0.CreateCmbBox();
            EscPosMSW_0.ShowDefaultSetting();
        }

        /// <summary>
        /// ESC/POS setup with English texts.
        /// </summary>
        void GenEscPosMSW_EN(string strmyModelName)
        {
            GenHSP7000MemSWForESCPOS(strmyModelName);
            EscPosMSW_0.TabCtrl = this.tabControl1;
            EscPosMSW_0.Language = "English";
            EscPosMSW_0.CreateCmbBox();
            EscPosMSW_0.ShowDefaultSetting();
        }

        /// <summary>
        /// Picks one of four setups from two tests: comboEmulation text equal to "Star Line Mode"
        /// selects the Star Line set and any other text selects ESC/POS, while lblLanguage.Text
        /// equal to "JP" selects Japanese and any other text selects English. For example, "ESC/POS
        /// Mode" with "JP" runs GenEscPosMSW_JP. Only the chosen set is rebuilt, and the other
        /// keeps what it already holds.
        /// </summary>
        private void myInit()
        {
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            if (strEmulation == "Star Line Mode")
            {
                if (lblLanguage.Text == "JP")
                {
                    GenStarLmMSW_JP(strModelName);
                }
                else
                {
                    GenStarLmMSW_EN(strModelName);
                }
            }
            else  // emulation is ESC/POS
            {
                if (lblLanguage.Text == "JP")
                {
                    GenEscPosMSW_JP(strModelName);
                }
                else
                {
                    GenEscPosMSW_EN(strModelName);
                }
            }
        }

        /// <summary>
        /// Created on first access and returned unchanged on later calls until Dispose clears
        /// theInstance.
        /// </summary>
        public static MemSwSettingsApp1 Instance
        {
            get
            {
                if (theInstance == null)
                {
                    theInstance = new MemSwSettingsApp1();
                }
                return theInstance;
            }
        }

        /// <summary>
        /// Rebuilds before loading, so the load goes into a freshly built set that matches the
        /// current comboEmulation and language, and activeEmulation is then updated to match.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            myInit();
            LoadMSWStart();
        }

        /// <summary>
        /// Reads comboEmulation again and, for the chosen set, calls LoadMSWFromPrinter, then
        /// SetEmuChangedFlag(false), then combo_modifyFunctionEnable, and only then records that
        /// set in activeEmulation, which the timer and setEmuChangedFlag follow from that point on.
        /// </summary>
        private void LoadMSWStart()
        {
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            if (strEmulation == "Star Line Mode")
            {
                StlmMSW_0.LoadMSWFromPrinter();
                // Passes false, whereas setEmuChangedFlag passes true, so a load resets whatever
                // that method set on this set.
                StlmMSW_0.SetEmuChangedFlag(false);
                StlmMSW_0.combo_modifyFunctionEnable();
                activeEmulation = EmuName.STAR_LINE_MODE;
            }
            else  // emulation is ESC/POS
            {
                EscPosMSW_0.LoadMSWFromPrinter();
                EscPosMSW_0.SetEmuChangedFlag(false);
                EscPosMSW_0.combo_modifyFunctionEnable();
                activeEmulation = EmuName.ESCPOS_MODE;
            }
        }
        /// <summary>
        /// Saves through MemorySw, so the target set follows the current comboEmulation text. The
        /// clicked button is disabled only when SaveMSWToPrinter returns true; on false it stays
        /// enabled for another try, and a later State change seen by the timer can enable it again.
        /// </summary>
        void btnWrite_Click(Object sender, EventArgs e)
        {
            if (MemorySw.SaveMSWToPrinter() == true)
            {
                ((Button)sender).Enabled = false;
            }
        }
        /// <summary>
        /// Saves through the set selected by comboEmulation, like btnWrite_Click, but discards the
        /// bool that SaveMSWToPrinter returns and changes no control.
        /// </summary>
        private void SaveMSWStart()
        {
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            if (strEmulation == "Star Line Mode")
            {
                StlmMSW_0.SaveMSWToPrinter();
            }
            else  // emulation is ESC/POS
            {
                EscPosMSW_0.SaveMSWToPrinter();
            }
        }

        /// <summary>
        /// Records the emulation text at load time and starts the polling timer, so no polling
        /// happens before the panel's Load event.
        /// </summary>
        private void MemSwSettingsApp1_Load(object sender, EventArgs e)
        {
            strLastEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            timerCmbBoxChanged.Start();
        }
        /// <summary>
        /// Public entry point for marking a set's emulation as changed. The branch goes by
        /// activeEmulation, not by the comboEmulation text it reads into strEmulation, so it marks
        /// the set last chosen by the constructor or by Load.
        /// </summary>
        public void setEmuChangedFlag()
        {
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();

            if (activeEmulation == EmuName.STAR_LINE_MODE)
                StlmMSW_0.SetEmuChangedFlag(true);
            else
                EscPosMSW_0.SetEmuChangedFlag(true);
        }
        /// <summary>
        /// If port name or emulation or printer model changes, reset the M/SW controls
        /// </summary>
        private void timerCmbBoxChanged_Tick(object sender, EventArgs e)
        {
            // Every tick refreshes strEmulation and strPortName from StarPort; strPortName decides
            // the Printing Triger default the next time myInit runs.
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            strPortName = starPrt.ixneDor1.SelectedItem.ToString();
            MemorySW.AllMemorySW ReturnMemorySw;
            // The set checked for blStarportChanged is the one activeEmulation names, which may
            // differ from the set MemorySw returns later in the same tick.
            if (activeEmulation == EmuName.STAR_LINE_MODE)
                ReturnMemorySw = StlmMSW_0;
            else
                ReturnMemorySw = EscPosMSW_0;

            // While the active set's blStarportChanged is true, each tick refreshes the model
            // names, copies the other set's State into the active one, disables its tabs and the
            // Write button, and sets Load from the emulation/port pair; this branch doesn't reset
            // the flag itself.
            if (ReturnMemorySw.blStarportChanged == true)
            {
                strModelName = starPrt.comboModel.SelectedItem.ToString();
                strexModelName = strModelName;
                switch (activeEmulation)
                {
                    case EmuName.STAR_LINE_MODE:
                        // The active set takes the other set's State; for example, with Star Line
                        // active, StlmMSW_0.State becomes EscPosMSW_0.State.
                        StlmMSW_0.State = EscPosMSW_0.State;
                        StlmMSW_0.TabCtrl.Enabled = false;
                        break;
                    case EmuName.ESCPOS_MODE:
                        EscPosMSW_0.State = StlmMSW_0.State;
                        EscPosMSW_0.TabCtrl.Enabled = false;
                        break;
                    default:
                        break;
                }

                this.btnWrite.Enabled = false;

                // Load is turned off only for "ESC/POS Mode" together with ixneDor1 text beginning
                // with "usbprn"; "Star Line Mode" with the same ixneDor1 text leaves Load enabled.
                if (strEmulation == "ESC/POS Mode" && strPortName.StartsWith("usbprn") == true)
                {
                    this.btnLoad.Enabled = false;
                }
                else
                {
                    this.btnLoad.Enabled = true;
                }
            }
            // Controls are re-applied only on a tick where State differs from the previous tick,
            // so an Enabled change made elsewhere lasts until the next State change.
            if (compareAllMemorySWState() == true)
            {
                  changeControlsEnabled();
            }
        }
        /// <summary>
        /// Compare current MSW state to last state. Return true if state changed, else false.
        /// </summary>
        private bool compareAllMemorySWState()
        {
            // State is read through MemorySw, that is, from the set comboEmulation names now.
            // intLastState is stored in both branches, so each change is reported once: a move
            // from ST_LOADING to ST_CHANGED returns true on the first tick that sees it and false
            // on the ticks after.
            strEmulation = starPrt.comboEmulation.SelectedItem.ToString();
            if (intLastState != (int)MemorySw.State)
            {
                intLastState = (int)MemorySw.State;
                return true;
            }
            else
            {
                intLastState = (int)MemorySw.State;
                return false;
            }
        }

        /// <summary>
        /// Applies a fixed table for each State through MemorySw. ST_INIT enables Load only, with
        /// the tabs off; ST_UNCHANGED enables Load and the tabs; ST_LOADING turns everything off;
        /// ST_CHANGED turns everything on; ST_USB_UNCHANGED and ST_USB_CHANGED keep Load off and
        /// the tabs on, with Write on only for ST_USB_CHANGED. A State outside these six leaves the
        /// controls as they are.
        /// </summary>
        private void changeControlsEnabled()
        {
            StarPort sp = StarPort.Instance;
            String strport = sp.ixneDor1.Text;

            switch (MemorySw.State)
            {
                case AllMemorySW.States.ST_INIT:
                    btnLoad.Enabled = true;
                    btnWrite.Enabled = false;
                    MemorySw.TabCtrl.Enabled = false;
                    // Runs after Load has been enabled and may turn it off again for "ESC/POS
                    // Mode" with an ixneDor1 text beginning with "usbprn", so these two steps must
                    // stay in this order.
                    LoadButtonDisable();
                    break;
                case AllMemorySW.States.ST_UNCHANGED:
                    btnLoad.Enabled = true;
                    btnWrite.Enabled = false;
                    MemorySw.TabCtrl.Enabled = true;
                    break;
                case AllMemorySW.States.ST_LOADING:
                    btnLoad.Enabled = false;
                    btnWrite.Enabled = false;
                    MemorySw.TabCtrl.Enabled = false;
                    break;
                case AllMemorySW.States.ST_CHANGED:
                    btnLoad.Enabled = true;
                    btnWrite.Enabled = true;
                    MemorySw.TabCtrl.Enabled = true;
                    break;
                case AllMemorySW.States.ST_USB_UNCHANGED:
                    btnLoad.Enabled = false;
                    btnWrite.Enabled = false;
                    MemorySw.TabCtrl.Enabled = true;
                    break;
                case AllMemorySW.States.ST_USB_CHANGED:
                    btnLoad.Enabled = false;
                    btnWrite.Enabled = true;
                    MemorySw.TabCtrl.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Hooked up in InitializeComponent; selecting a tab does nothing here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disables Load for the same emulation/port pair that the timer tests; it never enables
        /// the button, which leaves that to the caller.
        /// </summary>
        void LoadButtonDisable()
        {
            StarPort sp = StarPort.Instance;
            String strem = sp.comboEmulation.SelectedItem.ToString();
            String strport = sp.ixneDor1.SelectedItem.ToString();

            if (strem == "ESC/POS Mode" && strport.StartsWith("usbprn")==true)
            {
                btnLoad.Enabled = false;
            }
        }
    }
}
