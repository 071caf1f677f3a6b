/*
 * Builds one combo box and label per memory switch function on TabCtrl, reads each function's
 * current value from the printer, tracks the user's edits and writes the selections back. The port
 * and emulation come from the shared StarPort.Instance selection on every call. CreateCmbBox must
 * run before the other methods, because they find controls by the Cmb_ and Lbl_ names it assigns.
 * LoadMSWFromPrinter queries each function's bank, masks the reply with BitMask and stores it as
 * CurrentSetting. SaveMSWToPrinter sends a '-' frame and a '+' frame for each function, then a
 * closing W frame. State gates combo events and records whether selections differ from the
 * printer.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using Config_ValueAdd_UserInterface;
using Config_ValueAdd_UserInterface.UIPanels;
using Config_ValueAdd_UserInterface.Properties;

namespace MemorySW
{
	/// <summary>
	/// Operate MSWs
	/// </summary>
	public class AllMemorySW
	{
		#region constant

		#region prefix id
		/// <summary>
		/// Control names are a prefix plus MSWFunction.Name, for example Cmb_Code Page and Lbl_Code
		/// Page. Every name lookup in this class rebuilds the same string, so it must match what
		/// CreateCmbBox assigns.
		/// </summary>
		private const string CMB_PREFIX = "Cmb_";
		private const string LBL_PREFIX = "Lbl_";
		#endregion //prefix id

		#endregion

		#region enum
		/// <summary>
		/// 状態管理enum
		/// </summary>
		public enum States
		{
			ST_PREINIT = 0,		// 未初期化
			ST_INIT,			// 初期化済み
			ST_UNCHANGED,		// 何も変更が加えられていない状態
			ST_LOADING,			// MSWのの読み込み中
			ST_CHANGED,			// MSW変更後の状態
			ST_USB_UNCHANGED,	// Load failed operation
			ST_USB_CHANGED,	    // Load failed operation
		}
		#endregion //enum
		#region public members
		/// <summary>
		/// CreateCmbBox moves PREINIT to INIT, or INIT, UNCHANGED and CHANGED to LOADING. A
		/// successful read or write sets UNCHANGED, and a differing selection or shown defaults set
		/// CHANGED. Combo events are ignored while it is LOADING or INIT.
		/// </summary>
		public States State;
		/// <summary>
		/// Changed here only by the constructor and SetEmuChangedFlag.
		/// </summary>
		public bool blStarportChanged;
		/// <summary>
		/// get array of MSW Function
		/// </summary>
		public ArrayList MSWFunctions
		{
			get { return myMSWFunctions; }
		}
		public bool blDoubleByte;
		/// <summary>
		/// Set when the user accepts defaults after a failed read. While it is true, selection
		/// changes mark the state CHANGED without comparing against printer values.
		/// </summary>
		private bool isLoadFailed;
		/// <summary>
		/// TabControl
		/// </summary>
		public TabControl TabCtrl;
		private string myLanguage;
		public bool blGBK;
		/// <summary>
		/// set language
		/// </summary>
		public string Language
		{
			get
			{
				return myLanguage;
			}
			set
			{
				myLanguage = value;
				// Only functions already in the list receive the new language. CreateCmbBox and
				// ShowDefaultSetting compare the stored value with exactly "Japanese".
				foreach(MSWFunction tmpMSWFns in myMSWFunctions)
				{
					tmpMSWFns.Language = myLanguage;
				}
			}
		}
		#endregion //public members
		#region members
		/// <summary>
		/// Print class
		/// </summary>
		Print pPrint = new Print();
		/// <summary>
		/// arrayList of MSW function
		/// </summary>
		ArrayList myMSWFunctions = new ArrayList();
		/// <summary>
		/// array of comboBox for MSW
		/// </summary>
		ArrayList MSWCombBoxs = new ArrayList();
		/// <summary>
		/// array of label for MSW
		/// </summary>
		ArrayList MSWLabels = new ArrayList();

		/// <summary>
		/// XML class
		/// </summary>
		xmlInformation xmlInfo = new xmlInformation();

		/// <summary>
		/// comboBox size
		/// </summary>
		public Size CombBoxSize = new Size(245,50);
		/// <summary>
		/// location of comboBox
		/// </summary>
		public Point CombBoxOffset = new Point(195,20);
		/// <summary>
		/// label size
		/// </summary>
		public Size LabelSize = new Size(170, 20);
		/// <summary>
		/// location of Labl
		/// </summary>
		public Point LabelOffset = new Point(15,20);
		/// <summary>
		/// dropdown box width
		/// </summary>
		public int DropDownWidth = 400;
		/// <summary>
		/// vertical spacing
		/// </summary>
		public int YSpacing = 25;

		#endregion //members

		#region constructor

		/// <summary>
		/// Class Constructor
		/// </summary>
		public AllMemorySW()
		{
			State = States.ST_PREINIT;
			blStarportChanged = false;
			CombBoxSize = new Size(245,50);
			CombBoxOffset = new Point(195,20);
			LabelSize = new Size(170, 20);
			LabelOffset = new Point(15,20);
			DropDownWidth = 400;
			YSpacing = 25;
			
			// Any value other than "Japanese" takes the non-Japanese branches: Shift JIS is
			// hidden, MICR Mode is shown and Chinese uses its own default.
			myLanguage = "English";
		}
		#endregion

		#region memberFunctions

		#region statusInitialize(when SelectTab changed,do this)
		/// <summary>
		/// Status Initialize
		/// </summary>
		public void StatusInit()
		{
			// for tabControl 
			State = States.ST_INIT;
		}
		#endregion

		#region read from Memory Switch
		/// <summary>
		/// read from MSW
		/// </summary>
		public bool LoadMSWFromPrinter()
		{
			try
			{
				// Each load starts clean, so an earlier failed read does not force CHANGED on
				// later edits.
				isLoadFailed = false;
				StarPort starport = StarPort.Instance;
				// If nothing is selected, SelectedItem is null and the catch below shows the load
				// error.
				string portName = starport.ixneDor1.SelectedItem.ToString();

				string emu = starport.comboEmulation.SelectedItem.ToString();

				//read MSW
				foreach (MSWFunction tmpMSWFns in myMSWFunctions)
				{
					// USB printer ports are not queried. Every function gets its default and the
					// state becomes CHANGED, so the defaults count as unsaved. ShowDefaultSetting
					// fills all combo boxes, so it repeats once per function.
					if(portName.StartsWith("usbprn"))
					{
						//show default setting
						ShowDefaultSetting();
						State = States.ST_CHANGED;
					}
					else
					{
						string strCommand;
						byte[] readData;
						strCommand = "";
						string printerMode = @"MSW";
						// The query frame is ESC, '#', the function's bank, "?0000", a newline and
						// a terminating NUL, converted to bytes by ConvertStrToBytes.
						strCommand = "\u001B#" + tmpMSWFns.Bank + "?0000" + "\n" + '\0';
						byte[] writedata = pPrint.ConvertStrToBytes(strCommand);

						if (pPrint.SetPrintTest(printerMode))
						{		// read from printer
							// In Star Line Mode the status must be readable before the query is
							// written. In other emulations only TCP ports need that check.
							if (emu == "Star Line Mode")
							{
								if(pPrint.GetStatus())
								{
									if (!pPrint.WritePrintTest(writedata))
									{
										// Starter Interface Close
										pPrint.ReleasePortTest();
										return ShowLoadErrMsg();
									}
								}
								else 
								{
									// Starter Interface Close
									pPrint.ReleasePortTest();
									return ShowLoadErrMsg();
								}
							}
							else
							{
								//for TCP port, if get status failed, show error message
								if(starport.ixneDor1.SelectedItem.ToString().ToLower().StartsWith("tcp"))
								{
									if (!pPrint.GetStatus())
									{
										// Starter Interface Close
										pPrint.ReleasePortTest();
										return ShowLoadErrMsg();
									}
								}
								if (!pPrint.WritePrintTest(writedata))
								{
									// Starter Interface Close
									pPrint.ReleasePortTest();
									return ShowLoadErrMsg();
								}
							}
							
							// COM replies are read into 10 bytes and other ports into 256. Any
							// index the scan or copy below reaches past the end throws into the
							// final catch, which shows the load error.
							if (portName.StartsWith("COM"))
							{
								readData = new byte[10];
							}
							else
							{
								readData = new byte[256];
							}

							int readCnt = pPrint.ReadPrintTest(readData);
							// Starter Interface Close
							pPrint.ReleasePortTest();

							// search [ESC] + #
							int i = 0;
							// Skips leading bytes until ESC, '#' and the first byte of the bank
							// appear in a row. If no match starts before index 245, the load is
							// reported as failed.
							while (readData[i] != 27 || readData[i + 1] != '#' || readData[i + 2] != pPrint.ConvertStrToBytes(tmpMSWFns.Bank)[0])
							{
								if (i == 245)
								{
									return ShowLoadErrMsg();
								}
								i++;
							}
							// The ten bytes from the match form the reply frame, and characters 4
							// to 7 of it are read as four hex digits.
							byte[] dat = new byte[10];
							for (int j = 0; j < 10; j++)
							{
								dat[j] = readData[i + j];
							}

							// switch hex code 4 bytes
							string StrHex = pPrint.ConvertBytesToStr(dat).Substring(4, 4);
							// convert string to charCode
							byte[] strData = pPrint.ConvertStrToBytes(StrHex);
							// BitMask is also four hex characters. Both are turned into digit
							// values 0 to 15 so they can be ANDed one nibble at a time.
							byte[] MaskData = pPrint.ConvertStrToBytes(tmpMSWFns.BitMask);
							// convert charCode to byte
							strData = ConvertCharCodeToByte(strData);
							MaskData = ConvertCharCodeToByte(MaskData);
							byte[] newData = new byte[4];
							// AND operation
							for (int j = 0; j < strData.Length; j++)
							{
								// For example, reply "8A3F" with mask "00FF" gives digits
								// 8,10,3,15 AND 0,0,15,15 = 0,0,3,15, which is rendered back as
								// "003F".
								newData[j] = (byte)(strData[j] & MaskData[j]);
							}
							// convert charCode to Byte
							newData = ConvertByteToCharCode(newData);
							// The masked string must equal some MSWSetting.SettingValue for a name
							// to be found. With several matches the last one wins, and with none
							// CurrentSettingName is left unchanged.
							tmpMSWFns.CurrentSetting = pPrint.ConvertBytesToStr(newData);
							foreach (MSWSetting tmpMSWSetting in tmpMSWFns.MSWSettings)
							{
								if (tmpMSWSetting.SettingValue == tmpMSWFns.CurrentSetting)
								{
									tmpMSWFns.CurrentSettingName = tmpMSWSetting.Name;
								}
							}
							// Starter Interface Close
							pPrint.ReleasePortTest();
						}
						else 
						{
							return ShowLoadErrMsg();
						}

						// Fills every combo box from CurrentSetting, so functions not yet read in
						// this pass show their earlier value.
						ShowCurrentSetting();
						
						// A later failure in the loop returns through ShowLoadErrMsg, which
						// overwrites this state.
						State = States.ST_UNCHANGED;
						
					}
				}

				return true;
			}
			catch
			{
				// Any exception from port access or parsing ends in the same OK/Cancel prompt as a
				// protocol failure.
				return ShowLoadErrMsg();
			}
		}
		/// <summary>
		/// show err msg for load
		/// </summary>
        private bool ShowLoadErrMsg()
        {
                // OK means continue with defaults: the caller gets true and the controls show
                // DefaultSetting marked CHANGED. Cancel returns false, sets the state back to INIT
                // and releases the port.
                if (MessageBox.Show(ResCommonStrings.MSW_CantLoad,
                        ResCommonStrings.Err,
                        MessageBoxButtons.OKCancel, 
                        MessageBoxIcon.Error
                        )
                            == DialogResult.OK)
                {
                    isLoadFailed = true;
                    ShowDefaultSetting();
                    State = States.ST_CHANGED;
                    return true;
                }
                else
                {
                    State = States.ST_INIT;

                    // Starter Interface Close
                    pPrint.ReleasePortTest();

                    return false;
                }
        }
		#endregion

		#region charCode and byteData convert
		/// <summary>
		/// convert charCode to Byte
		/// </summary>
		/// <param name="bData"></param>
		/// <returns>Byte Data</returns>
		private byte[] ConvertCharCodeToByte(byte[] bData)
		{
			// convData is the same array as bData, so the input is converted in place and
			// returned. '0' to '9' become 0 to 9 and 'A' to 'F' become 10 to 15 (for 'C', 67 - 55
			// = 12). Any other byte, including lowercase hex, becomes the marker 100.
			byte[] convData = new byte[bData.Length];
			convData = bData;
			for (int i = 0; i < bData.Length; i++)
			{
				// charCode(0,1,2,~,8,9) -> Byte
				if(convData[i] >= 48 && convData[i] < 58)//charCode
				{
					convData[i] -= 48;	// 48=0x30(charCode 0)
				}
					// charCode(A,B,C,~,E,F) -> Byte
				else if(convData[i] >= 65 && convData[i] < 71)//A~F
				{
					convData[i] -= 55;
				}
				else
				{
					convData[i] = 100;
				}
			}
			return convData;
		}

		/// <summary>
		/// convert Byte to charCode
		/// </summary>
		/// <param name="bData"></param>
		/// <returns>charCode</returns>
		private byte[] ConvertByteToCharCode(byte[] bData)
		{
			// The inverse, also in place: 0 to 9 become '0' to '9' and 10 to 15 become 'A' to 'F'
			// (12 + 55 = 67). Anything larger becomes 100.
			byte[] convData = new byte[bData.Length];
			convData = bData;
			for (int i = 0; i < bData.Length; i++)
			{
				if(convData[i] < 10 && convData[i] >= 0)
				{
					convData[i] += 48;
				}
				else if(convData[i] < 16 && convData[i] >= 10)
				{
					convData[i] += 55;
				}
				else
				{
					convData[i] = 100;
				}
			}
			return convData;
		}
		#endregion

		#region Write MSW
		/// <summary>
		/// write MSW
		/// </summary>
		public bool SaveMSWToPrinter()
		{
			// Every frame opens and releases the port on its own through SendDataToPrinter, in the
			// order given: each function's '-' frame with bank and BitMask, then its '+' frame
			// with bank and SelectedSetting, then the W frame.
			string strWrite;
			StarPort starport = StarPort.Instance;
			string emu = starport.comboEmulation.SelectedItem.ToString();
			//write MSW
			foreach (MSWFunction tmpMSWFns in myMSWFunctions)
			{
				// configuration
				strWrite = "\u001B\u001D#-" + tmpMSWFns.Bank + tmpMSWFns.BitMask + "\n" + '\0';
				// A failed send stops at once. Frames already sent stay sent, CurrentSetting and
				// State are left unchanged, and no message is shown here.
				if(!SendDataToPrinter(strWrite))
					return false;
				// modification
				strWrite = "\u001B\u001D#+" + tmpMSWFns.Bank + tmpMSWFns.SelectedSetting + "\n" + '\0';
				if(!SendDataToPrinter(strWrite))
					return false;
			}
			// write completed
			strWrite = "\u001B\u001D#W00000" + "\n" + '\0';
			if(!SendDataToPrinter(strWrite))
				return false;
			// After a complete write, the values held here for the printer are set to match the
			// selections.
			foreach (MSWFunction tmpMSWFns in MSWFunctions)
			{
				tmpMSWFns.CurrentSetting = tmpMSWFns.SelectedSetting;
			}
			State = States.ST_UNCHANGED;
			//complete
			System.Windows.Forms.MessageBox.Show(Config_ValueAdd_UserInterface.Properties.ResCommonStrings.MSW_WriteComplete, Config_ValueAdd_UserInterface.Properties.ResCommonStrings.Complete2);

			return true;
		}
		#endregion

		#region change setting by selected others
		/// <summary>
		/// change comboBox enable by selectedIndex changed
		/// </summary>
		public void combo_modifyFunctionEnable()
		{
			// enable
			combo_enableSetting("DBCS Character Spacing",true);
			// A true flag disables the named setting while Chinese is 0000 and enables it
			// otherwise. A false flag does the reverse.
			combo_enableSetting("2 Color Command in DBCS",true);
			combo_enableSetting("Shift JIS",true);

			// disable
			combo_enableSetting("International Character Set",false);
			// International Character Set and Code Page are enabled only while Chinese is 0000.
			combo_enableSetting("Code Page",false);
            combo_enableSetting("2 Color Command in DBCS", true);
            combo_enableSetting("Number of Columns (DBCS)", true);
		}
		/// <summary>
		/// enable setting
		/// </summary>
		/// <param name="funcName">funcName</param>
		/// <param name="isSBCSDisableFunc">isSBCSDisableFunc</param>
		private void combo_enableSetting(string funcName, bool isSBCSDisableFunc)
		{
			// The control ends up enabled exactly when isSBCSDisableFunc differs from
			// isSBCSSelected. For example, Code Page with false and Chinese at 0000 is enabled.
			// Only the first matching combo box and label change, and a name without controls
			// changes nothing.
			ComboBox DestCMB = new ComboBox();
			Label DestLBL = new Label();
			// get SBCS Selected Flag
			bool isSBCSSelected = false;
			foreach (ComboBox tmpCMB in MSWCombBoxs)
			{
				// SBCS counts as selected only when a box named Cmb_Chinese has the value 0000.
				if (tmpCMB.Name == CMB_PREFIX + "Chinese" && tmpCMB.SelectedValue.ToString() == "0000")
				{
					isSBCSSelected = true;
					break;
				}
			}

			foreach (ComboBox tmpCMB in MSWCombBoxs)
			{
				if (tmpCMB.Name == CMB_PREFIX + funcName)
				{
					if (isSBCSDisableFunc && isSBCSSelected)
					{
						DestCMB = tmpCMB;
						DestCMB.Enabled = false;
						break;
					}
					else if (!isSBCSDisableFunc && !isSBCSSelected)
					{
						DestCMB = tmpCMB;
						DestCMB.Enabled = false;
						break;
					}
					else
					{
						DestCMB = tmpCMB;
						DestCMB.Enabled = true;
						break;
					}
				}
			}
			foreach (Label tmpLBL in MSWLabels)
			{
				if (tmpLBL.Name == LBL_PREFIX + funcName)
				{
					if (isSBCSDisableFunc && isSBCSSelected)
					{
						DestLBL = tmpLBL;
						DestLBL.Enabled = false;
						break;
					}
					else if (!isSBCSDisableFunc && !isSBCSSelected)
					{
						DestLBL = tmpLBL;
						DestLBL.Enabled = false;
						break;
					}
					else
					{
						DestLBL = tmpLBL;
						DestLBL.Enabled = true;
						break;
					}
				}
			}
		}
		#endregion

		#region write by ESC/POS
		/// <summary>
		/// convert string to byte and wirite
		/// </summary>
		private bool SendDataToPrinter(string printjob)
		{
			// The emulation is reread on every call, so each frame uses the current StarPort
			// selection.
			StarPort starport = StarPort.Instance;
			string emu = starport.comboEmulation.SelectedItem.ToString();
			byte[] writedata = new byte[10];
			writedata = pPrint.ConvertStrToBytes(printjob);

			bool writeBool = false;
			// The write counts as successful only if the port opens, the status is readable in
			// Star Line Mode, and the write reports success. The port is released on every path.
			if (pPrint.SetPrintTest()) // write to printer
			{
				if (emu == "Star Line Mode")
				{
					if(pPrint.GetStatus())
					{
						if (pPrint.WritePrintTest(writedata)) // in StarLineMode
						{
							writeBool = true;
						}
					}
				}
				else
				{
					if (pPrint.WritePrintTest(writedata))  // not StarLine Mode
					{
						writeBool = true;
					}
				}
			}

			// Starter Interface Close
			pPrint.ReleasePortTest();

			return writeBool;
		}
		#endregion

		#region compare
		/// <summary>
		/// compare the data from printer with new selected data
		/// </summary>
		/// <returns>
		/// Compare result
		/// </returns>
		public bool Compare()
		{	

			// Stops at the first function whose own Compare fails. An empty list counts as
			// unchanged.
			foreach (MSWFunction tmpMSWFns in myMSWFunctions)
			{
				if (!tmpMSWFns.Compare())
				{
					return false;
				}
			}
		return true;
		}
		#endregion

		#region create comboBox and label on tabControl page
		/// <summary>
		/// create comboBox
		/// </summary>
		public void CreateCmbBox()
		{
			StarPort starport = StarPort.Instance;
			string portName = starport.ixneDor1.SelectedItem.ToString();
			// LOADING makes combo_SelectedIndexChanged ignore the events raised while DataSource
			// is bound. PREINIT is left alone until the end of this method.
			if (State == States.ST_INIT
				|| State == States.ST_UNCHANGED
				|| State == States.ST_CHANGED
				)
			{
				State = States.ST_LOADING;

			}
			// Tabs and controls are all rebuilt from myMSWFunctions. The lists are cleared with
			// them so that name lookups only find the new controls.
			TabCtrl.TabPages.Clear();
			MSWCombBoxs.Clear();
			MSWLabels.Clear();

			foreach (MSWFunction tmpMSWFns in myMSWFunctions)
			{
				bool isExistTabPage = false;
				string tmpString = tmpMSWFns.CategoryUIName;
				foreach (TabPage tmpTabPage in TabCtrl.TabPages)
				{
					if (tmpMSWFns.CategoryUIName == tmpTabPage.Text)
					{
						isExistTabPage = true;
					}
				}
				// One tab is created per distinct CategoryUIName, in the order first seen. A
				// function whose category already has a tab joins that tab.
				if (!isExistTabPage)
				{
					TabCtrl.TabPages.Add(tmpMSWFns.CategoryUIName);
				}
				foreach (TabPage tmpTabPage in TabCtrl.TabPages)
				{
					tmpTabPage.UseVisualStyleBackColor = true;
				}
			
				foreach (TabPage tmpTabPage in TabCtrl.TabPages)
				{
					if (tmpMSWFns.CategoryUIName == tmpTabPage.Text)
					{
						ComboBox tmpCMB = new ComboBox();
						int FuncOrder = tmpMSWFns.FunctionOrder;
						tmpCMB = new ComboBox();
						Point tmpCMBPoint;
						tmpCMBPoint = new Point();
						tmpCMBPoint.X = CombBoxOffset.X;
						// FunctionOrder sets the row. With order 3 the combo box sits at (195, 20
						// + 3 × 25 = 95) and its label at (15, 95). Two functions with the same
						// order in one tab would overlap.
						tmpCMBPoint.Y = CombBoxOffset.Y + (FuncOrder * YSpacing);

						//comboBox
						tmpCMB.Parent = tmpTabPage;
						tmpCMB.Location = tmpCMBPoint;
						tmpCMB.Size = CombBoxSize;
						tmpCMB.DropDownStyle = ComboBoxStyle.DropDownList;
						tmpCMB.DropDownWidth = DropDownWidth;
						tmpCMB.Visible = true;
						tmpCMB.TabIndex = FuncOrder;
						tmpCMB.Name = CMB_PREFIX + tmpMSWFns.Name;
						// SettingValue becomes SelectedValue. ShowDefaultSetting,
						// ShowCurrentSetting and the 0000 check in combo_enableSetting all work
						// through it.
						tmpCMB.DataSource = tmpMSWFns.MSWSettings;
						tmpCMB.DisplayMember = "UIString";
						tmpCMB.ValueMember = "SettingValue";
						tmpCMB.SelectedIndexChanged += new EventHandler(this.combo_SelectedIndexChanged);
						MSWCombBoxs.Add(tmpCMB);
					
						//label
						Label displayName = new Label();
						Point lblPoint;
						lblPoint = new Point();
						lblPoint.X = LabelOffset.X;
						lblPoint.Y = LabelOffset.Y + (FuncOrder * YSpacing);

						displayName.Parent = tmpTabPage;
						displayName.Location = lblPoint;
						displayName.Size = LabelSize;//parts name
						displayName.Text = tmpMSWFns.UIString;
						displayName.Name = LBL_PREFIX + tmpMSWFns.Name;
						displayName.AutoSize = false;
						displayName.Visible = true;
						displayName.TextAlign = ContentAlignment.MiddleRight;
						// save label
						MSWLabels.Add(displayName);

						// set label&cb invisible
						if (myLanguage != "Japanese"
							&& tmpMSWFns.Name == "Shift JIS")
						{
							// Shift JIS shows only in Japanese and MICR Mode only in other
							// languages. Hidden controls are still created, and their functions
							// are still read and written.
							tmpCMB.Visible = false;
							displayName.Visible = false;
						}
						// set cb invisible for Japanese
						if (myLanguage == "Japanese"
							&& tmpMSWFns.Name == "MICR Mode")
						{
							tmpCMB.Visible = false;
							displayName.Visible = false;
						}
					}
				} //foreach
			}

			//default
			if (State == States.ST_PREINIT)
			{
				// Only the first build moves PREINIT to INIT. Later builds leave the state at
				// LOADING.
				State = States.ST_INIT;
			}
		}
		#endregion

		#region show setting(comboBox index value)
		/// <summary>
		/// Sets each combo box and its function's SelectedSetting to DefaultSetting, except that in
		/// Japanese Chinese is forced to 0010. Setting SelectedValue can raise
		/// SelectedIndexChanged, which also updates SelectedSetting unless the state is LOADING or
		/// INIT.
		/// </summary>
		public void ShowDefaultSetting()
		{
			StarPort starport = StarPort.Instance;
			string portName = starport.ixneDor1.SelectedItem.ToString();
			foreach (ComboBox tmpCMB in MSWCombBoxs)
			{
				foreach (MSWFunction tmpMSWFns in myMSWFunctions)
				{
					if (tmpCMB.Name == CMB_PREFIX + tmpMSWFns.Name)
					{
						if (myLanguage == "Japanese")
						{
							if(tmpMSWFns.Name == "Chinese")
							{
								tmpCMB.SelectedValue = "0010";
								tmpMSWFns.SelectedSetting = "0010";
								break;
							}
						}
						tmpCMB.SelectedValue = tmpMSWFns.DefaultSetting;
						tmpMSWFns.SelectedSetting = tmpMSWFns.DefaultSetting;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Copies each function's CurrentSetting into its combo box and SelectedSetting, so the
		/// screen matches the last value read or written.
		/// </summary>
		public void ShowCurrentSetting()
		{
			foreach (ComboBox tmpCMB in MSWCombBoxs)
			{
				foreach (MSWFunction tmpMSWFns in myMSWFunctions)
				{
					if (tmpCMB.Name == CMB_PREFIX + tmpMSWFns.Name)
					{
						tmpCMB.SelectedValue = tmpMSWFns.CurrentSetting;
						tmpMSWFns.SelectedSetting = tmpMSWFns.CurrentSetting;
						break;
					}
				}
			}
		}
		#endregion

		#region Change ModuleType Event
		/// <summary>
		/// Command or Printer Model Type of printer changed
		/// make cmbxbox and loadMSW
		/// </summary>
		public void SetEmuChangedFlag(bool flag)
		{
			// Only stores the flag.
			blStarportChanged = flag;
		}
		#endregion

		#region combo_SelectedIndexChanged
		
		public void combo_SelectedIndexChanged(object sender, EventArgs e) 
		{
			// The function name is the control name without Cmb_, which relies on the naming done
			// in CreateCmbBox.
			string SelectedCombBoxName = ((ComboBox)sender).Name.Remove(0,CMB_PREFIX.Length);
			string SelectedValue = Convert.ToString(((ComboBox)sender).SelectedValue);
			int SelectedIndex = ((ComboBox)sender).SelectedIndex;
			StarPort starport = StarPort.Instance;
			string portName = starport.ixneDor1.SelectedItem.ToString();
				
			string emu = starport.comboEmulation.SelectedItem.ToString();
				
			//loading no change
			if (State == States.ST_LOADING
				|| State == States.ST_INIT
				)
				return;
				
			foreach (MSWFunction tmpMSWFns in myMSWFunctions)
			{
				if (SelectedCombBoxName == tmpMSWFns.Name)
				{
					foreach (MSWSetting tmpMSWSetting in tmpMSWFns.MSWSettings)
					{
						// SelectedIndex is matched to DisplayOrder, so DisplayOrder must equal
						// each setting's position in MSWSettings. If nothing matches,
						// SelectedSetting is kept.
						if (tmpMSWSetting.DisplayOrder == SelectedIndex)
						{
							tmpMSWFns.SelectedSetting = tmpMSWSetting.SettingValue;
							break;
						}
					}
				}
			}


			// Changing Chinese re-evaluates which DBCS and code page settings are enabled.
			if (SelectedCombBoxName == "Chinese")
			{
				combo_modifyFunctionEnable();
			}
				
			// A USB port, or defaults shown after a failed read, leaves no printer values to
			// compare, so any change counts as CHANGED. Otherwise Compare decides between CHANGED
			// and UNCHANGED.
			if (!portName.ToLower().StartsWith("usbprn")
				&& !isLoadFailed)
			{
				if (!Compare())
				{
					State = States.ST_CHANGED;
				}
				else
				{
					State = States.ST_UNCHANGED;
				}
			}
			else
			{
				State = States.ST_CHANGED;
			}
		}//

		#region addLabelexplanation
		/// <summary>
		/// dummy
		/// </summary>
		/// <param name="tabP"></param>
		/// <param name="myCmb"></param>
		public void addExplation(TabPage tabP, ComboBox myCmb)
		{
			Label lbl = new Label();
			Label lblErrMSG = new Label();
			Point pPot;
			pPot = new Point();

			// Computes the corner of a 130 by 50 area placed 10 pixels in from the bottom right of
			// TabCtrl. For a 500 by 300 control the corner is (360, 240).
			int Wid = 130;
			int Hei = 50;
			// where we put error icon and error string
			pPot.X = TabCtrl.Size.Width - 10 - Wid; 
			pPot.Y = TabCtrl.Size.Height - 10 - Hei; 
		}		
		#endregion

		#endregion

		#endregion
	} 
}
