/*
 * Keeps three in-memory device lists, for POS printers, cash drawers and MICR readers, and pairs
 * each with a ListView whose rows stay in the same order as the list, so one row index also
 * indexes the list. The Add and Config handlers run a dialog, build a new list entry and row, mark
 * the panel dirty through flgSaveRequired and StarPortJ.changebtnSaveXmlFile, and pass the chosen
 * port on to xmlInfo and the StarPort singleton. LoadXmlFile replaces all three lists from an XML
 * file, and SaveXmlFile writes them back. The health-check handlers first make sure a saved,
 * current file exists, then start a hidden java process for that file and the selected device
 * name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Text.RegularExpressions;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// One panel is shared through the static Instance property; Dispose clears that reference, so
	/// the next Instance call builds a fresh panel with empty lists.
	/// </summary>
	public class JavaPOSApp : Config_ValueAdd_UserInterface.UIPanels.BasePanelApp
	{
		/// <summary>
		/// String constants used when building settings entries, classpaths and display port names.
		/// </summary>
		private class MyConstants
		{
			/// <summary>
			/// Stored as the description of every printer entry built by the Add and Config
			/// handlers, whatever the dialog returned.
			/// </summary>
			public const String strPosPrinterDescription = "Star hybrid printer";
			/// <summary>
			/// Description written into every CashDrawerSettings built by the Add and Config
			/// handlers for cash drawers.
			/// </summary>
			public const String strCashDrawerDescription = "Printer controlled cash drawer";
			/// <summary>
			/// Description written into every MICRSettings built by the MICR Add and Config
			/// handlers.
			/// </summary>
			public const String strMICRDescription = "Star MICR";
			/// <summary>
			/// Appended after the colon in the display name that ioPortNameTodlgPortName returns
			/// for a "USBVEN:" port.
			/// </summary>
			public const String strVenderClassName = "DALTEREL USB Device";
			/// <summary>
			/// Relative folder that CreateClasspath puts between the Program Files path and the
			/// device name, with both separators already in place.
			/// </summary>
			public const String strJavaPOSfilesPath = @"\MivaDex\";
			public const String strJavaPOSfileName = "starjavapos.jar";
			public const String strStarIOfileName = "stario.jar";
		}
		/// <summary>
		/// Shared helper used by the Add and Config handlers to read the current port and to write
		/// port settings; LoadXmlFile and the health checks declare their own local xmlInformation,
		/// which hides this one inside those blocks.
		/// </summary>
		xmlInformation xmlInfo = new xmlInformation();
		/// <summary>
		/// Set to true by every add, modify and delete, and cleared after a successful save or
		/// load; the health checks read it to offer a rewrite before launching.
		/// </summary>
		public bool flgSaveRequired;
		/// <summary>
		/// Holds POSPrinterSettings objects in the same order as the rows of lstPosPrinerView;
		/// Config and Delete use a row index straight into this list, so every change must touch
		/// both together.
		/// </summary>
		ArrayList PrinterList = new ArrayList();
		/// <summary>
		/// Holds CashDrawerSettings objects, indexed in step with the rows of lstCashDrawerView.
		/// </summary>
		ArrayList CashDrawerList = new ArrayList();
		/// <summary>
		/// Holds MICRSettings objects, indexed in step with the rows of lstMICRView.
		/// </summary>
		ArrayList MICRList = new ArrayList();
		/// <summary>
		/// Shared singleton that carries the current XML path and the save-button flag across
		/// panels; each change here is mirrored into changebtnSaveXmlFile.
		/// </summary>
		StarPortJava StarPortJ = StarPortJava.Instance;
		/// <summary>
		/// Button-state codes passed to the m_ManageBtnFor... methods; only the ST_ values drive a
		/// switch in this panel.
		/// </summary>
		private class SoListState
		{
			/// <summary>
			/// Every button of the list is disabled.
			/// </summary>
			public const int ST_INIT			= 0;
			/// <summary>
			/// Only Add is enabled; the Load handler starts all three lists here.
			/// </summary>
			public const int ST_NO_SO			= 1;
			/// <summary>
			/// The list has rows but none is selected, so Add stays enabled and the row-specific
			/// buttons are off.
			/// </summary>
			public const int ST_EXIST_SO		= 2;
			/// <summary>
			/// Exactly one row is selected, so Delete, Config and health check are enabled as well.
			/// </summary>
			public const int ST_EXIST_SO_SELECTED	= 3;

			public const int EV_INIT		= 0;
			public const int EV_LD_XML		= 0;
			public const int EV_SLCT_LST_ITEM	= 0;
			public const int EV_ADD_SO		= 0;
			public const int EV_DEL_SO		= 0;
			public const int EV_MOD_SO		= 0;
			public const int EV_CK_HLTH		= 0;
		}
		public int iStatePrSoList = SoListState.ST_INIT;
		public int iStateCdSoList = SoListState.ST_INIT;
		public int iStateMiSoList = SoListState.ST_INIT;

		/// <summary>
		/// Backing field for Instance; reset to null in Dispose.
		/// </summary>
		static JavaPOSApp theInstance = null;
		/// <summary>
		/// Created in the Load handler, so any handler that reads LocRM needs the panel to have
		/// loaded first.
		/// </summary>
		public ResourceManager LocRM;
        /// <summary>
        /// Created lazily on first access; the getter has no lock, so it assumes callers on the
        /// single UI thread.
        /// </summary>
        public static JavaPOSApp Instance
		{
			get
			{
				if ( theInstance == null ) {
					theInstance = new JavaPOSApp();
				}
				return theInstance;
			}
		}

		/// <summary>
		/// Only builds the designer controls; columns, resources and button states are set up later
		/// in JavaPOSApp_Load.
		/// </summary>
		public JavaPOSApp ()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs once when the panel loads: clears the shared save flag, loads the localized
		/// strings, builds the list columns and leaves only the Add buttons enabled.
		/// </summary>
		private void JavaPOSApp_Load(object sender, System.EventArgs e)
		{
			// Starts the panel with no pending save, so the save button driven by the shared flag
			// starts off.
			StarPortJ.changebtnSaveXmlFile = false;			//20060901

			// Add column headers
			Assembly thisExe;
			// The resource base name given next matches this type's own resources, so the .Text
			// entries of the designer labels serve as the message strings.
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			LocRM = new ResourceManager("Config_ValueAdd_UserInterface.UIPanels.JavaPOSApp", thisExe);

			// Printer and MICR views show three columns (name, model, port), while the cash drawer
			// view shows two, matching the sub-items added by the Add and Load code.
			lstPosPrinerView.Columns.Add(LocRM.GetString("DeviceName.Text"), 150, HorizontalAlignment.Left);
			lstPosPrinerView.Columns.Add(LocRM.GetString("Model.Text"), 60, HorizontalAlignment.Left);
			lstPosPrinerView.Columns.Add(LocRM.GetString("Port.Text"), 213, HorizontalAlignment.Left);
			// Single selection keeps SelectedItems[0] as the one row that Config, Delete and
			// health check act on.
			lstPosPrinerView.MultiSelect = false;

			lstCashDrawerView.Columns.Add(LocRM.GetString("DeviceName.Text"), 210, HorizontalAlignment.Left);
			lstCashDrawerView.Columns.Add(LocRM.GetString("Port.Text"), 213, HorizontalAlignment.Left);
			lstCashDrawerView.MultiSelect = false;

			lstMICRView.Columns.Add(LocRM.GetString("DeviceName.Text"), 150, HorizontalAlignment.Left);
			lstMICRView.Columns.Add(LocRM.GetString("Model.Text"), 60, HorizontalAlignment.Left);
			lstMICRView.Columns.Add(LocRM.GetString("Port.Text"), 213, HorizontalAlignment.Left);
			lstMICRView.MultiSelect = false;

			// No list has entries yet, so only Add is enabled in each group.
			m_ManageBtnForPrSoList(SoListState.ST_NO_SO);
			m_ManageBtnForCdSoList(SoListState.ST_NO_SO);
			m_ManageBtnForMiSoList(SoListState.ST_NO_SO);
		}

		/// <summary>
		/// Sets the four printer buttons for a state code and returns true; for any code outside
		/// the four ST_ values it changes nothing and returns false.
		/// </summary>
		public bool m_ManageBtnForPrSoList( int iSt )
		{
			bool blStat = false;

			// ST_NO_SO and ST_EXIST_SO give the same button set; they differ only in the state
			// they name.
			switch (iSt) {
			case SoListState.ST_INIT :
				btnPrinterAddNew.Enabled	= false;
				btnPrinterDelete.Enabled	= false;
				btnPrinterConfig.Enabled	= false;
				btnPrinterChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_NO_SO :
				btnPrinterAddNew.Enabled	= true;
				btnPrinterDelete.Enabled	= false;
				btnPrinterConfig.Enabled	= false;
				btnPrinterChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO :
				btnPrinterAddNew.Enabled	= true;
				btnPrinterDelete.Enabled	= false;
				btnPrinterConfig.Enabled	= false;
				btnPrinterChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO_SELECTED :
				btnPrinterAddNew.Enabled	= true;
				btnPrinterDelete.Enabled	= true;
				btnPrinterConfig.Enabled	= true;
				btnPrinterChkHealth.Enabled	= true;
				blStat = true;
				break;
			}
			return blStat;
		}

		/// <summary>
		/// Same mapping as m_ManageBtnForPrSoList, applied to the four cash drawer buttons.
		/// </summary>
		public bool m_ManageBtnForCdSoList( int iSt )
		{
			bool blStat = false;

			switch (iSt) {
			case SoListState.ST_INIT :
				btnCashDraweAddNew.Enabled	= false;
				btnCashDrawerDelete.Enabled	= false;
				btnCashDrawerConfig.Enabled	= false;
				btnCashDrawerChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_NO_SO :
				btnCashDraweAddNew.Enabled	= true;
				btnCashDrawerDelete.Enabled	= false;
				btnCashDrawerConfig.Enabled	= false;
				btnCashDrawerChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO :
				btnCashDraweAddNew.Enabled	= true;
				btnCashDrawerDelete.Enabled	= false;
				btnCashDrawerConfig.Enabled	= false;
				btnCashDrawerChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO_SELECTED :
				btnCashDraweAddNew.Enabled	= true;
				btnCashDrawerDelete.Enabled	= true;
				btnCashDrawerConfig.Enabled	= true;
				btnCashDrawerChkHealth.Enabled	= true;
				blStat = true;
				break;
			}
			return blStat;
		}

		/// <summary>
		/// Same mapping as m_ManageBtnForPrSoList, applied to the four MICR buttons.
		/// </summary>
		public bool m_ManageBtnForMiSoList( int iSt )
		{
			bool blStat = false;

			switch (iSt) {
			case SoListState.ST_INIT :
				btnMICRAddNew.Enabled	= false;
				btnMICRDelete.Enabled	= false;
				btnMICRConfig.Enabled	= false;
				btnMICRChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_NO_SO :
				btnMICRAddNew.Enabled	= true;
				btnMICRDelete.Enabled	= false;
				btnMICRConfig.Enabled	= false;
				btnMICRChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO :
				btnMICRAddNew.Enabled	= true;
				btnMICRDelete.Enabled	= false;
				btnMICRConfig.Enabled	= false;
				btnMICRChkHealth.Enabled	= false;
				blStat = true;
				break;
			case SoListState.ST_EXIST_SO_SELECTED :
				btnMICRAddNew.Enabled	= true;
				btnMICRDelete.Enabled	= true;
				btnMICRConfig.Enabled	= true;
				btnMICRChkHealth.Enabled	= true;
				blStat = true;
				break;
			}
			return blStat;
		}

		/// <summary>
		/// Asks for a target file and writes all three lists to it; on OK the chosen path becomes
		/// the current XML path and the dirty flags are cleared, while Cancel leaves everything
		/// unchanged.
		/// </summary>
		public void SaveXmlFile()
		{

			//**************** 保存ダイアログ ****************
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// Returns null when the registry key is missing, in which case the dialog falls back
			// to its default folder.
			string strDirectory = getJavaPOSCurretDirectryParhFormRegistry();
			if ( strDirectory != null ) {
				saveFileDialog.InitialDirectory = strDirectory;
			}
			saveFileDialog.FileName = "jpos.xml";
			saveFileDialog.Filter = "JavaPOS Registry File|*.xml|All Files|*.*";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.CreatePrompt = false;
			// No overwrite confirmation is shown when the chosen file already exists.
			saveFileDialog.OverwritePrompt = false;

			if( saveFileDialog.ShowDialog() == DialogResult.OK ) {
				xmlInformation sixml = new xmlInformation();
				// A new xmlInformation is used here rather than the shared xmlInfo field.
				sixml.saveJavaDevInfo( saveFileDialog.FileName, PrinterList, CashDrawerList, MICRList );
				// Other code reads this path later; the health checks compare it with the
				// localized default label to see whether a file has been chosen.
				StarPortJ.xmlFileFullPath = saveFileDialog.FileName;
				// Xmlファイル保存ボタンを非表示へ。
				
				flgSaveRequired = false;
				StarPortJ.changebtnSaveXmlFile = false;			//20070308
			}

			// The dialog is disposed on both the OK and Cancel paths.
			saveFileDialog.Dispose();
		}

		/// <summary>
		/// Reads all three device lists from a chosen XML file, checks them for the error marker,
		/// then swaps them in for the current lists and rebuilds all three views.
		/// </summary>
		public void LoadXmlFile()
		{
			//******* 開くためのダイアログを表示

			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Same registry-based starting folder as the save dialog, or the default folder when
			// the key is absent.
			string strDirectory = getJavaPOSCurretDirectryParhFormRegistry();
			if ( strDirectory != null ) {
				openFileDialog.InitialDirectory = strDirectory;
			}
			openFileDialog.FileName = "jpos.xml";
			openFileDialog.Filter = "JavaPOS Registry File|*.xml|All Files|*.*";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Multiselect = true;
			openFileDialog.ShowReadOnly = true;

			if (openFileDialog.ShowDialog() == DialogResult.OK) {

				ArrayList	LPrinterList = new ArrayList();
				ArrayList	LCashDrawerList = new ArrayList();
				ArrayList	LMICRList = new ArrayList();

				xmlInformation xmlInfo = new xmlInformation();
				// Each reader is called with the same file name, so the three lists come from one
				// file.
				LPrinterList = xmlInfo.getJavaDevInfo(openFileDialog.FileName);
				LCashDrawerList = xmlInfo.getJavaCashInfo(openFileDialog.FileName);
				LMICRList = xmlInfo.getJavaMICRInfo(openFileDialog.FileName);

				//エラーをチェック
				foreach( POSPrinterSettings ps in LPrinterList ) {
					// A logical name of "Err" marks a failed read; on the first one the method
					// shows a message and returns before the current lists or views are touched,
					// so the loaded data is kept intact.
					if ( ps.strLogicalName == "Err" ) {
						MessageBox.Show(LocRM.GetString("ErrorLoadXML.Text"),
										LocRM.GetString("ErrorLoadXMLtitle.Text"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						openFileDialog.Dispose();
						return;
					}
				}

				//エラーをチェック
				foreach( CashDrawerSettings cs in LCashDrawerList ) {
					if ( cs.strLogicalName == "Err" ) {
						MessageBox.Show(LocRM.GetString("ErrorLoadXML.Text"),
										LocRM.GetString("ErrorLoadXMLtitle.Text"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						openFileDialog.Dispose();
						return;
					}
				}

				//エラーをチェック
				foreach( MICRSettings ms in LMICRList ) {
					if ( ms.strLogicalName == "Err" ) {
						MessageBox.Show(LocRM.GetString("ErrorLoadXML.Text"),
										LocRM.GetString("ErrorLoadXMLtitle.Text"),
										MessageBoxButtons.OK,
										MessageBoxIcon.Exclamation);
						openFileDialog.Dispose();
						return;
					}
				}

				//clear all device
				PrinterList.Clear();
				CashDrawerList.Clear();
				MICRList.Clear();

				lstPosPrinerView.Items.Clear();
				lstCashDrawerView.Items.Clear();
				lstMICRView.Items.Clear();
			
				// The fields now point at the freshly read lists; the cleared lists are dropped.
				PrinterList = LPrinterList;
				CashDrawerList = LCashDrawerList;
				MICRList = LMICRList;

				foreach ( POSPrinterSettings ps in LPrinterList ) {
					ListViewItem li = new ListViewItem();
					li.Text = ps.strLogicalName;
					li.SubItems.Add(ps.strModel);
					// Port names are stored in port-name form, so each one is converted to the
					// display form shown in the Port column; an unknown prefix gives an empty
					// column.
					li.SubItems.Add(ioPortNameTodlgPortName(ps.strStarIOPortName));
					lstPosPrinerView.Items.Add(li);
				}

				foreach ( CashDrawerSettings cs in LCashDrawerList ) {
					ListViewItem li = new ListViewItem();
					li.Text = cs.strLogicalName;
					li.SubItems.Add(ioPortNameTodlgPortName(cs.strStarIOPortName));
					lstCashDrawerView.Items.Add(li);
				}

				foreach ( MICRSettings ms in LMICRList ) {
					ListViewItem li = new ListViewItem();
					li.Text = ms.strLogicalName;
					li.SubItems.Add(ms.strModel);
					li.SubItems.Add(ioPortNameTodlgPortName(ms.strStarIOPortName));
					lstMICRView.Items.Add(li);
				}

				// From here on the loaded file counts as saved, so the health checks will not ask
				// to save first.
				StarPortJ.xmlFileFullPath = openFileDialog.FileName;
				flgSaveRequired = false;
				StarPortJ.changebtnSaveXmlFile = false;			//20070308

				// All three groups go to ST_EXIST_SO even when a list is empty; the row selections
				// below raise SelectedIndexChanged, which moves a group to ST_EXIST_SO_SELECTED.
				m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
				m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO);
				m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO);

				//Highlight ListView Item
				if ( lstMICRView.Items.Count > 0 ) {
					lstMICRView.Items[0].Selected = true;
					lstMICRView.Focus();
				}
				if ( lstCashDrawerView.Items.Count > 0 ) {
					lstCashDrawerView.Items[0].Selected = true;
					lstCashDrawerView.Focus();
				}
				if ( lstPosPrinerView.Items.Count > 0 ) {
					lstPosPrinerView.Items[0].Selected = true;
					lstPosPrinerView.Focus();
				}
			}
			openFileDialog.Dispose();
		}

		//Printer Device AddNew----------------------Printer Device AddNew--------------------Printer Device Add
		private void btnPrinterAddNew_Click(object sender, System.EventArgs e)
		{
			// Add mode; the dialog receives the names already in use and a starting model and port
			// taken from the StarPort panel and the current-port data.
			JposPrinterAddNew dlg = new JposPrinterAddNew();
			dlg.blAddNewFlag = true;

			foreach(POSPrinterSettings ps in PrinterList) {
				dlg.DeviceNameList.Add( ps.strLogicalName);
			}

			{
				// Shared StarPort panel whose model, emulation and ixneDor1 selections are read
				// and written below; SelectedItem must be non-null for these ToString calls.
				StarPort parentDlg = StarPort.Instance;

				dlg.strDlgModel = parentDlg.comboModel.SelectedItem.ToString();

				{
					ArrayList arryCurrent = new ArrayList();
					arryCurrent = xmlInfo.getCurrentInfo();
					// Scans every current-port entry; when more than one matches
					// StarPortEmpV.strDevName, the last match sets the dialog's starting port.
					foreach( xmlInformation.StarCurrentList sd in arryCurrent ) {
						if ( sd.strPrntDevName == StarPortEmpV.strDevName ) {
							dlg.strDlgPortName = sd.strCurrentPort;					//20070503
						}
					}
					{
					dlg.ShowDialog(this);

						{
						if (dlg.DialogResult == DialogResult.OK)
						{
							ListViewItem li = new ListViewItem();
							li.Text = dlg.strDlgDeviceName;
							li.SubItems.Add(dlg.strDlgModel);
							li.SubItems.Add(dlg.strDlgPortName);
							// The row shows the dialog's display port name, while the stored entry
							// gets strStarIOPortName; the two are different fields of the dialog.
							lstPosPrinerView.Items.Add(li);
							PrinterList.Add( new POSPrinterSettings(dlg.strDlgDeviceName,
																	MyConstants.strPosPrinterDescription,
																	dlg.strDlgModel,
																	dlg.strStarIOPortName,
																	dlg.strStarIOPortSetting,
																	dlg.strDlgTimeout,
																	dlg.blDlgdoCheckedBlockPrinting));
							flgSaveRequired = true;
							StarPortJ.changebtnSaveXmlFile = true;
							// The list is known to be non-empty now; selecting the new row next
							// raises SelectedIndexChanged, which moves the group to
							// ST_EXIST_SO_SELECTED.
							m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO);
							// New rows are appended, so the last index is the new entry; for
							// example, with two rows before the add, iTmp is 2.
							int iTmp = lstPosPrinerView.Items.Count - 1;
							if ( iTmp >= 0 ) {
							lstPosPrinerView.Items[iTmp].Selected = true;
							}

							//..............20070308  Star Port 引継ぎ
							xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,
														dlg.cmbPortName.SelectedItem.ToString(),
														parentDlg.comboEmulation.SelectedItem.ToString(),
														parentDlg.comboModel.SelectedItem.ToString() );
							//..............20070308  Star Port 引継ぎ
							if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
								ArrayList arryStList = new ArrayList();
								// Fallback timeout in milliseconds, used when
								// getSelectPortSettings returns no entries; otherwise the last
								// entry's intTimeOut wins.
								string		strTmOut = "15000";
								arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
								foreach( xmlInformation.StarSendToStario sa in arryStList ) {
									strTmOut = sa.intTimeOut.ToString();
								}
								// UInt32.Parse works here because strTmOut is either the literal
								// fallback or the string form of an integer field.
								xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
															dlg.comSettingsDialog1.strComConfigs,
															UInt32.Parse(strTmOut) );
							}

							{
								// Makes the StarPort panel show the same port that was just chosen
								// here.
								parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
							}
						}
						else if (dlg.DialogResult == DialogResult.Cancel)
						{
						}
						// Disposed on both the OK and Cancel paths.
						dlg.Dispose();
						}
					}
				}
			}
		}

		//Printer Device Delete----------------------Printer Device Delete--------------------Printer Device Delete
		private void btnPrinterDelete_Click(object sender, System.EventArgs e)
		{
			// Nothing to delete in an empty view; without a selection the user gets a message
			// instead.
			if ( lstPosPrinerView.Items.Count == 0 ) {
				return;
			}
			if ( lstPosPrinerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS POSPrinter",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ListViewItem li = new ListViewItem();
			li = lstPosPrinerView.SelectedItems[0];
			// Kept so the selection can be restored after the row is removed.
			int iTmp = lstPosPrinerView.SelectedItems[0].Index;
			// The prompt is built from three localized pieces around the quoted device name.
			string strMessage = LocRM.GetString("DeleteDevice1.Text")+"'"+li.Text+"'"+LocRM.GetString("DeleteDevice2.Text")+"\n"+LocRM.GetString("DeleteDevice3.Text");
			DialogResult result = MessageBox.Show(	strMessage,LocRM.GetString("DeleteDeviceTitle.Text")	,
													MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				// The list entry is removed first, while SelectedItems[0] still points at the row;
				// removing the row first would change what SelectedItems[0] returns on the next
				// line.
				PrinterList.RemoveAt( lstPosPrinerView.SelectedItems[0].Index );
				lstPosPrinerView.Items.RemoveAt( lstPosPrinerView.SelectedItems[0].Index );
				flgSaveRequired = true;
				StarPortJ.changebtnSaveXmlFile = true;

				m_ManageBtnForPrSoList(SoListState.ST_EXIST_SO );

				// Worked example: with three rows and the last (index 2) deleted, two rows remain,
				// so iTmp drops to 1; deleting the only row gives -1 and nothing is selected.
				if ( iTmp >= lstPosPrinerView.Items.Count ) {
					iTmp--;
				}
				if ( iTmp >= 0 ) {
					lstPosPrinerView.Items[ iTmp ].Selected = true;
				}
			}
		}

		//Printer Device Config----------------------Printer Device Config------------------Printer Device Config
		private void btnPrinterConfig_Click(object sender, System.EventArgs e)
		{
			if ( lstPosPrinerView.Items.Count == 0 ) {
				return;
			}
			if ( lstPosPrinerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS POSPrinter",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// The row index also indexes PrinterList, which relies on the two staying in the same
			// order.
			int LstPosPrt_idx = lstPosPrinerView.SelectedItems[0].Index;
			JposPrinterAddNew dlg = new JposPrinterAddNew();
			dlg.blAddNewFlag = false;
			dlg.Text = LocRM.GetString("ModifyPOSPrinterDevice.Text");

			ListViewItem li = new ListViewItem();
			li = lstPosPrinerView.SelectedItems[0];
			
			// Every name except the selected one goes to the dialog; the matching entry fills the
			// fields, and if names repeat, the last match wins.
			foreach(POSPrinterSettings ps in PrinterList) {
				if ( ps.strLogicalName != li.Text ) {
					dlg.DeviceNameList.Add( ps.strLogicalName );
				}
				if ( ps.strLogicalName == li.Text ) {
					dlg.strDlgDeviceName  = ps.strLogicalName;
					dlg.strDlgModel = ps.strModel;
					// The dialog's display port starts from the stored port-name form here, unlike
					// LoadXmlFile, which converts it for the view.
					dlg.strDlgPortName = ps.strStarIOPortName;			//20070502
					dlg.strStarIOPortName = ps.strStarIOPortName;
					dlg.strStarIOPortSetting = ps.strStarIOPortSettings;
					dlg.strDlgTimeout = ps.strIoTimeoutMillis;
					dlg.blDlgdoCheckedBlockPrinting = ps.blDoCheckedBlockPrinting;
				}
			}

			dlg.ShowDialog(this);
			{
				if (dlg.DialogResult == DialogResult.OK)
				{
					{
						// A new settings object replaces the old one, so fields the dialog does
						// not return are not carried over.
						PrinterList[LstPosPrt_idx] = new POSPrinterSettings(	dlg.strDlgDeviceName,
																				MyConstants.strPosPrinterDescription,
																				dlg.strDlgModel,
																				dlg.strStarIOPortName,
																				dlg.strStarIOPortSetting,
																				dlg.strDlgTimeout,
																				dlg.blDlgdoCheckedBlockPrinting );
					}

					ListViewItem li2 = new ListViewItem();
					li2.Text = dlg.strDlgDeviceName;
					li2.SubItems.Add(dlg.strDlgModel);
					li2.SubItems.Add(dlg.strDlgPortName);
					// Remove and Insert at the same index keep the row order aligned with
					// PrinterList.
					lstPosPrinerView.Items.RemoveAt(LstPosPrt_idx);
					lstPosPrinerView.Items.Insert(LstPosPrt_idx,li2);
					flgSaveRequired = true;
					StarPortJ.changebtnSaveXmlFile = true;
				
					// Any exception from reselecting the row is ignored.
					try {
						lstPosPrinerView.Items[LstPosPrt_idx].Selected = true;
					} catch {}
					
					StarPort parentDlg = StarPort.Instance;
					//..............20070308  Star Port 引継ぎ
					xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,
												dlg.cmbPortName.SelectedItem.ToString(),
												parentDlg.comboEmulation.SelectedItem.ToString(),
												parentDlg.comboModel.SelectedItem.ToString() );
					//..............20070308  Star Port 引継ぎ
					if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
						ArrayList arryStList = new ArrayList();
						// Same fallback and last-entry rule as in the printer Add handler.
						string		strTmOut = "15000";
						arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
						foreach( xmlInformation.StarSendToStario sa in arryStList ) {
							strTmOut = sa.intTimeOut.ToString();
						}
						xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
													dlg.comSettingsDialog1.strComConfigs,
													UInt32.Parse(strTmOut) );
					}

					{
						parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
					}
				}
				else if (dlg.DialogResult == DialogResult.Cancel)
				{
				}
				dlg.Dispose();
			}
		}

		//CashDrawer AddNew--------------CashDrawer AddNew---------------------CashDrawer AddNew-------------------
		private void btnCashDraweAddNew_Click(object sender, System.EventArgs e)
		{
			JposCashDrawerAddNew dlg = new JposCashDrawerAddNew();
			dlg.blAddNewFlag = true;

			foreach(CashDrawerSettings ps in CashDrawerList) {
				dlg.DeviceNameList.Add( ps.strLogicalName);
			}

			{
				StarPort parentDlg = StarPort.Instance;

				// Starts the dialog's device name with the model text selected on the StarPort
				// panel.
				dlg.strDlgDeviceName = parentDlg.comboModel.SelectedItem.ToString();

				{
					ArrayList arryCurrent = new ArrayList();
					arryCurrent = xmlInfo.getCurrentInfo();
					// When several current-port entries match StarPortEmpV.strDevName, the last
					// match sets the starting port.
					foreach( xmlInformation.StarCurrentList sd in arryCurrent ) {
						if ( sd.strPrntDevName == StarPortEmpV.strDevName ) {
							dlg.strDlgPortName = sd.strCurrentPort;				//20070503
						}
					}
					{
					dlg.ShowDialog(this);

						{
						if (dlg.DialogResult == DialogResult.OK)
						{
							ListViewItem li = new ListViewItem();
							li.Text = dlg.strDlgDeviceName;
							li.SubItems.Add(dlg.strDlgPortName);
							lstCashDrawerView.Items.Add(li);
							// Index of the row just appended; the clamp to 0 only matters for an
							// empty view, which cannot happen right after an Add.
							int iTmp = lstCashDrawerView.Items.Count - 1;
							if ( iTmp < 0 ) { iTmp = 0; }
							// The new entry is appended at the same position as the row, keeping
							// CashDrawerList aligned with the view.
							CashDrawerList.Add( new CashDrawerSettings(	dlg.strDlgDeviceName,
																		MyConstants.strCashDrawerDescription,
																		dlg.strStarIOPortName,
																		dlg.strStarIOPortSetting,
																		dlg.strDlgTimeout,
																		dlg.blDlgStatus,
																		dlg.blDlgActive,
																		dlg.blDlgDraweNumber,
																		dlg.strDlgActivationPulseWidth,
																		dlg.strDlgPostActivationPause  ) );
							flgSaveRequired = true;
							StarPortJ.changebtnSaveXmlFile = true;
							// Selecting the new row raises SelectedIndexChanged, which enables the
							// row-specific cash drawer buttons.
							lstCashDrawerView.Items[iTmp].Selected = true;

							//..............20070308  Star Port 引継ぎ
							xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,
														dlg.cmbPortName.SelectedItem.ToString(),
														parentDlg.comboEmulation.SelectedItem.ToString(),
														parentDlg.comboModel.SelectedItem.ToString() );
							//..............20070308  Star Port 引継ぎ
							if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
								ArrayList arryStList = new ArrayList();
								string		strTmOut = "15000";
								arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
								foreach( xmlInformation.StarSendToStario sa in arryStList ) {
									strTmOut = sa.intTimeOut.ToString();
								}
								xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
															dlg.comSettingsDialog1.strComConfigs,
															UInt32.Parse(strTmOut) );
							}

							{
								parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
							}
						}
						else if (dlg.DialogResult == DialogResult.Cancel)
						{
						}
						dlg.Dispose();
						}
					}
				}
			}
		}

		//CashDrawer Config-------------CashDrawer Config-----------------CashDrawer Config-----------
		private void btnCashDrawerConfig_Click(object sender, System.EventArgs e)
		{
			if ( lstCashDrawerView.Items.Count == 0 ) {
				return;
			}
			if ( lstCashDrawerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS CashDrawer",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			int LstDrw_idx = lstCashDrawerView.SelectedItems[0].Index;
			JposCashDrawerAddNew dlg = new JposCashDrawerAddNew();
			dlg.blAddNewFlag = false;
			dlg.Text = LocRM.GetString("ModifyPOSPrinterDevice.Text");

			ListViewItem li = new ListViewItem();
			li = lstCashDrawerView.SelectedItems[0];
			
			// Other names go to the dialog, and the entry whose name matches the row fills the
			// dialog fields.
			foreach(CashDrawerSettings cs in CashDrawerList) {
				if ( cs.strLogicalName != li.Text ) {
					dlg.DeviceNameList.Add( cs.strLogicalName );
				}
				if ( cs.strLogicalName == li.Text ) {
					dlg.strDlgDeviceName  = cs.strLogicalName;
					dlg.strDlgPortName = cs.strStarIOPortName;
					dlg.strDlgTimeout = cs.strIoTimeoutMillis;
					dlg.blDlgStatus = cs.blStatus;
					dlg.blDlgActive = cs.blActive;
					dlg.blDlgDraweNumber = cs.blDraweNumber;
					dlg.strDlgActivationPulseWidth = cs.strActivationPulseWidth;
					dlg.strDlgPostActivationPause = cs.strPostActivationPause;
					dlg.strStarIOPortName = cs.strStarIOPortName;
					dlg.strStarIOPortSetting = cs.strStarIOPortSettings;
				}
			}

			dlg.ShowDialog(this);
			{
				if (dlg.DialogResult == DialogResult.OK)
				{
					{
						// Replaced in place at the row index, which relies on CashDrawerList and
						// the view sharing one order.
						CashDrawerList[LstDrw_idx] = new CashDrawerSettings( dlg.strDlgDeviceName,
																			MyConstants.strCashDrawerDescription,
																			dlg.strStarIOPortName,
																			dlg.strStarIOPortSetting,
																			dlg.strDlgTimeout,
																			dlg.blDlgStatus,
																			dlg.blDlgActive,
																			dlg.blDlgDraweNumber,
																			dlg.strDlgActivationPulseWidth,
																			dlg.strDlgPostActivationPause  );
					}

					ListViewItem li2 = new ListViewItem();
					li2.Text = dlg.strDlgDeviceName;
					li2.SubItems.Add(dlg.strDlgPortName);
					lstCashDrawerView.Items.RemoveAt(LstDrw_idx);
					lstCashDrawerView.Items.Insert(LstDrw_idx,li2);
					flgSaveRequired = true;
					StarPortJ.changebtnSaveXmlFile = true;		
				
					// Any exception from reselecting the row is ignored.
					try {
						lstCashDrawerView.Items[LstDrw_idx].Selected = true;
					} catch {}

					StarPort parentDlg = StarPort.Instance;
					//..............20070308  Star Port 引継ぎ
					xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,
												dlg.cmbPortName.SelectedItem.ToString(),
												parentDlg.comboEmulation.SelectedItem.ToString(),
												parentDlg.comboModel.SelectedItem.ToString() );
					//..............20070308  Star Port 引継ぎ
					if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
						ArrayList arryStList = new ArrayList();
						// The fallback timeout here is 10000 ms, not the 15000 used by the Add
						// handlers; it applies only when no port settings come back.
						string		strTmOut = "10000";
						arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
						foreach( xmlInformation.StarSendToStario sa in arryStList ) {
							strTmOut = sa.intTimeOut.ToString();
						}
						xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
													dlg.comSettingsDialog1.strComConfigs,
													UInt32.Parse(strTmOut) );
					}

					{
						parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
					}
				}
				else if (dlg.DialogResult == DialogResult.Cancel)
				{
				}
				dlg.Dispose();
			}
		}

		//CashDrawer Delete-------------CashDrawer Delete--------------CashDrawer Delete--------------
		private void btnCashDrawerDelete_Click(object sender, System.EventArgs e)
		{
			if ( lstCashDrawerView.Items.Count == 0 ) {
				return;
			}
			if ( lstCashDrawerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS CashDrawer",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ListViewItem li = new ListViewItem();
			li = lstCashDrawerView.SelectedItems[0];
			int iTmp = lstCashDrawerView.SelectedItems[0].Index;
			string strMessage = LocRM.GetString("DeleteDevice1.Text")+"'"+li.Text+"'"+LocRM.GetString("DeleteDevice2.Text")+"\n"+LocRM.GetString("DeleteDevice3.Text");
			DialogResult result = MessageBox.Show(	strMessage,LocRM.GetString("DeleteDeviceTitle.Text")	,
													MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				// The entry is removed before the row, so both removals use the same selected
				// index.
				CashDrawerList.RemoveAt( lstCashDrawerView.SelectedItems[0].Index );
				lstCashDrawerView.Items.RemoveAt( lstCashDrawerView.SelectedItems[0].Index );
				flgSaveRequired = true;
				StarPortJ.changebtnSaveXmlFile = true;

				m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO );

				// For example, deleting row 0 of one leaves zero rows, so iTmp becomes -1 and no
				// row is selected.
				if ( iTmp >= lstCashDrawerView.Items.Count ) {
					iTmp--;
				}
				if ( iTmp >= 0 ) {
					lstCashDrawerView.Items[ iTmp ].Selected = true;
				}
			}
		}

		//MICR AddNew-----------MICR AddNew------------MICR AddNew------------------
		private void btnMICRAddNew_Click(object sender, System.EventArgs e)
		{
			JposMICRAddNew dlg = new JposMICRAddNew();
			dlg.blAddNewFlag = true;

			foreach(MICRSettings ps in MICRList) {
				dlg.DeviceNameList.Add( ps.strLogicalName);
			}

			{
				StarPort parentDlg = StarPort.Instance;

				dlg.strDlgModel = parentDlg.comboModel.SelectedItem.ToString();

				{
					ArrayList arryCurrent = new ArrayList();
					arryCurrent = xmlInfo.getCurrentInfo();
					// When more than one current-port entry matches, the last match sets the
					// starting port.
					foreach( xmlInformation.StarCurrentList sd in arryCurrent ) {
						if ( sd.strPrntDevName == StarPortEmpV.strDevName ) {
							dlg.strDlgPortName = sd.strCurrentPort;					//20070503
						}
					}

					dlg.ShowDialog(this);

						{
						if (dlg.DialogResult == DialogResult.OK)
						{
							ListViewItem li = new ListViewItem();
							li.Text = dlg.strDlgDeviceName;
							li.SubItems.Add(dlg.strDlgModel);
							li.SubItems.Add(dlg.strDlgPortName);
							lstMICRView.Items.Add(li);
							// Appended in step with the new row, so the row index still indexes
							// MICRList.
							MICRList.Add( new MICRSettings(dlg.strDlgDeviceName,
															MyConstants.strMICRDescription,
															dlg.strDlgModel,
															dlg.strStarIOPortName,
															dlg.strStarIOPortSetting,
															dlg.strDlgTimeout,
															dlg.strDlgFormat));
							flgSaveRequired = true;
							StarPortJ.changebtnSaveXmlFile = true;

							// Setting ST_EXIST_SO before selecting lets the SelectedIndexChanged
							// raised next move the group on to ST_EXIST_SO_SELECTED.
							m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO );

							int iTmp = lstMICRView.Items.Count - 1;
							if ( iTmp >= 0 ) {
								lstMICRView.Items[iTmp].Selected = true;
							}
							//..............20070308  Star Port 引継ぎ
							xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,								
														dlg.cmbPortName.SelectedItem.ToString(),			
														parentDlg.comboEmulation.SelectedItem.ToString(),
														parentDlg.comboModel.SelectedItem.ToString() );
							//..............20070308  Star Port 引継ぎ
							if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
								ArrayList arryStList = new ArrayList();
								// Fallback timeout in milliseconds, used only when
								// getSelectPortSettings returns nothing.
								string		strTmOut = "15000";
								arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
								foreach( xmlInformation.StarSendToStario sa in arryStList ) {
									strTmOut = sa.intTimeOut.ToString();
								}
								xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
															dlg.comSettingsDialog1.strComConfigs,
															UInt32.Parse(strTmOut) );
							}

							{
								parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
							}
						}
						else if (dlg.DialogResult == DialogResult.Cancel)
						{
						}
						dlg.Dispose();
						}
					}
				}
		}

		//MICR Delete-------------MICR Delete--------------MICR Delete---------------------------------
		private void btnMICRDelete_Click(object sender, System.EventArgs e)
		{
			if ( lstMICRView.Items.Count == 0 ) {
				return;
			}
			if ( lstMICRView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS MICR",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			ListViewItem li = new ListViewItem();
			li = lstMICRView.SelectedItems[0];
			int iTmp = lstMICRView.SelectedItems[0].Index;

			string strMessage = LocRM.GetString("DeleteDevice1.Text")+"'"+li.Text+"'"+LocRM.GetString("DeleteDevice2.Text")+"\n"+LocRM.GetString("DeleteDevice3.Text");
			DialogResult result = MessageBox.Show(	strMessage,LocRM.GetString("DeleteDeviceTitle.Text")	,
													MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (result == DialogResult.Yes)
			{
				// The entry goes first so that SelectedItems[0] still points at the same row for
				// the view removal.
				MICRList.RemoveAt( lstMICRView.SelectedItems[0].Index );
				lstMICRView.Items.RemoveAt( lstMICRView.SelectedItems[0].Index );
				flgSaveRequired = true;
				StarPortJ.changebtnSaveXmlFile = true;

				m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO );

				if ( iTmp >= lstMICRView.Items.Count ) {
					iTmp--;
				}
				if ( iTmp >= 0 ) {
					lstMICRView.Items[ iTmp ].Selected = true;
				}
			}
		}

		/// <summary>
		/// Edits the selected MICR reader and, on OK, replaces the list entry and the row at the
		/// same index.
		/// </summary>
		private void btnMICRConfig_Click(object sender, System.EventArgs e)
		{
			if ( lstMICRView.Items.Count == 0 ) {
				return;
			}
			if ( lstMICRView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS MICR",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			int LstMICR_idx = lstMICRView.SelectedItems[0].Index;
			JposMICRAddNew dlg = new JposMICRAddNew();
			dlg.blAddNewFlag = false;
			dlg.Text = LocRM.GetString("ModifyPOSPrinterDevice.Text");

			ListViewItem li = new ListViewItem();
			li = lstMICRView.SelectedItems[0];
			
			// Other names go to the dialog; the entry with the row's name fills the fields,
			// including the format value.
			foreach(MICRSettings ms in MICRList) {
				if ( ms.strLogicalName != li.Text ) {
					dlg.DeviceNameList.Add( ms.strLogicalName );
				}
				if ( ms.strLogicalName == li.Text ) {
					dlg.strDlgDeviceName  = ms.strLogicalName;
					dlg.strDlgModel = ms.strModel;
					dlg.strDlgPortName = ms.strStarIOPortName;			//20070502
					dlg.strStarIOPortName = ms.strStarIOPortName;
					dlg.strStarIOPortSetting = ms.strStarIOPortSettings;
					dlg.strDlgTimeout = ms.strIoTimeoutMillis;
					dlg.strDlgFormat = ms.strFormat;
				}
			}

			dlg.ShowDialog(this);
			{
				if (dlg.DialogResult == DialogResult.OK)
				{
					{
						// A new MICRSettings replaces the old one at the shared index.
						MICRList[LstMICR_idx] = new MICRSettings(dlg.strDlgDeviceName,
																MyConstants.strMICRDescription,
																dlg.strDlgModel,
																dlg.strStarIOPortName,
																dlg.strStarIOPortSetting,
																dlg.strDlgTimeout,
																dlg.strDlgFormat);
					}

					ListViewItem li2 = new ListViewItem();
					li2.Text = dlg.strDlgDeviceName;
					li2.SubItems.Add(dlg.strDlgModel);
					li2.SubItems.Add(dlg.strDlgPortName);
					lstMICRView.Items.RemoveAt(LstMICR_idx);
					lstMICRView.Items.Insert(LstMICR_idx,li2);
					flgSaveRequired = true;
					StarPortJ.changebtnSaveXmlFile = true;
				
					// Any exception from reselecting the row is ignored.
					try {
						lstMICRView.Items[LstMICR_idx].Selected = true;
					} catch {}
					
					StarPort parentDlg = StarPort.Instance;
					//..............20070308  Star Port 引継ぎ
					xmlInfo.setCurrentToXml(	StarPortEmpV.strDevName,
												dlg.cmbPortName.SelectedItem.ToString(),
												parentDlg.comboEmulation.SelectedItem.ToString(),
												parentDlg.comboModel.SelectedItem.ToString() );
					//..............20070308  Star Port 引継ぎ
					if ( dlg.cmbPortName.SelectedItem.ToString().ToLower().StartsWith("com") ) {
						ArrayList arryStList = new ArrayList();
						// Same 10000 ms fallback as the cash drawer Config handler.
						string		strTmOut = "10000";
						arryStList = xmlInfo.getSelectPortSettings( dlg.cmbPortName.SelectedItem.ToString() );
						foreach( xmlInformation.StarSendToStario sa in arryStList ) {
							strTmOut = sa.intTimeOut.ToString();
						}
						xmlInfo.setPortSettings(	dlg.cmbPortName.SelectedItem.ToString(),
													dlg.comSettingsDialog1.strComConfigs,
													UInt32.Parse(strTmOut) );
					}

					{
						parentDlg.ixneDor1.SelectedItem = dlg.cmbPortName.SelectedItem.ToString();
					}
				}
				else if (dlg.DialogResult == DialogResult.Cancel)
				{
				}
				dlg.Dispose();
			}
		}


		/// <summary>
		/// Starts the external health check for the selected printer; it first makes sure the lists
		/// are on disk, since the Java side reads the saved XML file and not this panel's memory.
		/// </summary>
		private void btnPrinterChkHealth_Click(object sender, System.EventArgs e)
		{
			// The path still equal to the localized default label means no file has been chosen
			// yet, so the user must save one; declining or cancelling the dialog aborts the check.
			if ( StarPortJ.xmlFileFullPath == LocRM.GetString("lblXmlFileFullPath.Text") ) {
				if ( MessageBox.Show(LocRM.GetString("SaveConfigXML.Text"),
										"JavaPOS POSPrinter",
										MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
										== DialogResult.Yes ) {
					SaveFileDialog filedlg = new SaveFileDialog();
					string strDirectory = getJavaPOSCurretDirectryParhFormRegistry();
					if ( strDirectory != null ) {
						filedlg.InitialDirectory = strDirectory;
					}
					filedlg.FileName = "jpos.xml";
					filedlg.Filter = "JavaPOS Registry File|*.xml|All Files|*.*";
					filedlg.FilterIndex = 1;
					filedlg.RestoreDirectory = true;
					// Unlike SaveXmlFile, this dialog asks before creating a file that does not
					// exist.
					filedlg.CreatePrompt = true;
					filedlg.OverwritePrompt = false;

					if (filedlg.ShowDialog() == DialogResult.OK)
					{
						xmlInformation xmlInfo = new xmlInformation();
						xmlInfo.saveJavaDevInfo(filedlg.FileName, PrinterList, CashDrawerList, MICRList);
						StarPortJ.xmlFileFullPath = filedlg.FileName;
						// Xmlファイル保存ボタンを非表示へ。
						
						flgSaveRequired = false;
						StarPortJ.changebtnSaveXmlFile = false;			//20070308
					}
					else
					{
						// Cancelling the save returns before filedlg.Dispose runs.
						return;
					}
					filedlg.Dispose();
				}
				else { return; }
			}
			if ( lstPosPrinerView.Items.Count == 0 ) {
				return;
			}
			if ( lstPosPrinerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS POSPrinter",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// A file exists but holds older data; the user may rewrite it in place, and answering
			// No still runs the check against the file as it is.
			if ( flgSaveRequired == true ) {
				if ( MessageBox.Show(LocRM.GetString("RewriteConfigXML.Text")	, "JavaPOS POSPrinter",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==  DialogResult.Yes ) {
					xmlInformation xmlInfo = new xmlInformation();
					xmlInfo.saveJavaDevInfo( StarPortJ.xmlFileFullPath , PrinterList, CashDrawerList, MICRList);
					flgSaveRequired = false;
					StarPortJ.changebtnSaveXmlFile = false;			//20070308
				}
			}

			ListViewItem li = new ListViewItem();
			li = lstPosPrinerView.SelectedItems[0];

			// The process is started and not awaited; any result comes from the Java program
			// itself.
			Process process_call = new Process();
			process_call.StartInfo.FileName = "java";
			// Builds: -classpath ".;<jars>" <checker class> "<xml path>" POSPrinter "<device
			// name>"; both quoted values go through EscapeArgument so a quote or trailing
			// backslash cannot end the argument early.
			process_call.StartInfo.Arguments =	"-classpath \".;" +
											CreateClasspath() +
											"\" com.mivadex.starjavapos.CheckHealthExecuter \"" +
											EscapeArgument( StarPortJ.xmlFileFullPath ) +
											"\" POSPrinter \"" +
											EscapeArgument( li.Text ) +
											"\"";
			// Hidden window, so no console appears for the java process.
			process_call.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process_call.Start();
		}

		/// <summary>
		/// Same save, rewrite and launch sequence as the printer check, with CashDrawer as the
		/// device category.
		/// </summary>
		private void btnCashDrawerChkHealth_Click(object sender, System.EventArgs e)
		{
			if ( StarPortJ.xmlFileFullPath == LocRM.GetString("lblXmlFileFullPath.Text") ) {
				if ( MessageBox.Show(LocRM.GetString("SaveConfigXML.Text"),
										"JavaPOS CashDrawer",
										MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
										== DialogResult.Yes ) {
					SaveFileDialog filedlg = new SaveFileDialog();
					string strDirectory = getJavaPOSCurretDirectryParhFormRegistry();
					if ( strDirectory != null ) {
						filedlg.InitialDirectory = strDirectory;
					}
					filedlg.FileName = "jpos.xml";
					filedlg.Filter = "JavaPOS Registry File|*.xml|All Files|*.*";
					filedlg.FilterIndex = 1;
					filedlg.RestoreDirectory = true;
					filedlg.CreatePrompt = true;
					filedlg.OverwritePrompt = false;

					if (filedlg.ShowDialog() == DialogResult.OK)
					{
						xmlInformation xmlInfo = new xmlInformation();
						xmlInfo.saveJavaDevInfo(filedlg.FileName, PrinterList, CashDrawerList, MICRList);
						StarPortJ.xmlFileFullPath = filedlg.FileName;
						// Xmlファイル保存ボタンを非表示へ。
						
						flgSaveRequired = false;
						StarPortJ.changebtnSaveXmlFile = false;			//20070308
						// Sets the cash drawer buttons to ST_EXIST_SO after the save, which turns
						// Delete, Config and health check off until a row is selected again.
						m_ManageBtnForCdSoList(SoListState.ST_EXIST_SO );
					}
					else
					{
						return;
					}
					filedlg.Dispose();
				}
				else { return; }
			}
			if ( lstCashDrawerView.Items.Count == 0 ) {
				return;
			}
			if ( lstCashDrawerView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS CashDrawer",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if ( flgSaveRequired == true ) {
				if ( MessageBox.Show(LocRM.GetString("RewriteConfigXML.Text")	, "JavaPOS CashDrawer",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==  DialogResult.Yes ) {
					xmlInformation xmlInfo = new xmlInformation();
					xmlInfo.saveJavaDevInfo( StarPortJ.xmlFileFullPath, PrinterList, CashDrawerList, MICRList);
					flgSaveRequired = false;
					StarPortJ.changebtnSaveXmlFile = false;			//20070308
				}
			}

			ListViewItem li = new ListViewItem();
			li = lstCashDrawerView.SelectedItems[0];

			Process process_call = new Process();
			process_call.StartInfo.FileName = "java";
			// The arguments differ from the printer check only in the category word and the
			// selected row.
			process_call.StartInfo.Arguments =	"-classpath \".;" +
											CreateClasspath() +
											"\" com.mivadex.starjavapos.CheckHealthExecuter \"" +
											EscapeArgument( StarPortJ.xmlFileFullPath ) +
											"\" CashDrawer \"" +
											EscapeArgument( li.Text ) +
											"\"";
			process_call.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process_call.Start();
		}

		/// <summary>
		/// Same save, rewrite and launch sequence as the printer check, with MICR as the device
		/// category.
		/// </summary>
		private void btnMICRChkHealth_Click(object sender, System.EventArgs e)
		{
			if ( StarPortJ.xmlFileFullPath == LocRM.GetString("lblXmlFileFullPath.Text") ) {
				if ( MessageBox.Show(LocRM.GetString("SaveConfigXML.Text"),
										"JavaPOS MICR",
										MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
										== DialogResult.Yes ) {
					SaveFileDialog filedlg = new SaveFileDialog();
					string strDirectory = getJavaPOSCurretDirectryParhFormRegistry();
					if ( strDirectory != null ) {
						filedlg.InitialDirectory = strDirectory;
					}
					filedlg.FileName = "jpos.xml";
					filedlg.Filter = "JavaPOS Registry File|*.xml|All Files|*.*";
					filedlg.FilterIndex = 1;
					filedlg.RestoreDirectory = true;
					filedlg.CreatePrompt = true;
					filedlg.OverwritePrompt = false;

					if (filedlg.ShowDialog() == DialogResult.OK)
					{
						xmlInformation xmlInfo = new xmlInformation();
						xmlInfo.saveJavaDevInfo(filedlg.FileName, PrinterList, CashDrawerList, MICRList);
						StarPortJ.xmlFileFullPath = filedlg.FileName;
						// Xmlファイル保存ボタンを非表示へ。
						
						flgSaveRequired = false;
						StarPortJ.changebtnSaveXmlFile = false;			//20070308
						// As in the cash drawer check, the save drops the MICR buttons back to
						// ST_EXIST_SO.
						m_ManageBtnForMiSoList(SoListState.ST_EXIST_SO );
					}
					else
					{
						return;
					}
					filedlg.Dispose();
				}
				else { return; }
			}
			if ( lstMICRView.Items.Count == 0 ) {
				return;
			}
			if ( lstMICRView.SelectedItems.Count == 0 ) {
				MessageBox.Show(LocRM.GetString("SelectDevice.Text")	, "JavaPOS MICR",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if ( flgSaveRequired == true ) {
				if ( MessageBox.Show(LocRM.GetString("RewriteConfigXML.Text")	, "JavaPOS MICR",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==  DialogResult.Yes ) {
					xmlInformation xmlInfo = new xmlInformation();
					xmlInfo.saveJavaDevInfo( StarPortJ.xmlFileFullPath, PrinterList, CashDrawerList, MICRList);
					flgSaveRequired = false;
					StarPortJ.changebtnSaveXmlFile = false;			//20070308
				}
			}

			ListViewItem li = new ListViewItem();
			li = lstMICRView.SelectedItems[0];

			Process process_call = new Process();
			process_call.StartInfo.FileName = "java";
			// The arguments differ from the printer check only in the category word and the
			// selected row.
			process_call.StartInfo.Arguments =	"-classpath \".;" +
											CreateClasspath() +
											"\" com.mivadex.starjavapos.CheckHealthExecuter \"" +
											EscapeArgument( StarPortJ.xmlFileFullPath ) +
											"\" MICR \"" +
											EscapeArgument( li.Text ) +
											"\"";
			process_call.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process_call.Start();
		}

		/// <summary>
		/// Escapes a value for use inside double quotes on a Windows command line; null passes
		/// through unchanged.
		/// </summary>
		private string EscapeArgument( string strArg )
		{
			if ( strArg == null ) {
				return strArg;
			}
			// Each quote becomes backslash-quote, and any backslashes just before it are doubled;
			// for example a\"b becomes a\\\"b, so the backslashes and the quote survive the parse.
			string str = Regex.Replace( strArg, "(\\\\*)\"", "$1$1\\\"" );
			// Trailing backslashes are doubled so they do not escape the closing quote the caller
			// adds; for example C:\dir\ becomes C:\dir\\.
			return Regex.Replace( str, "(\\\\+)$", "$1$1" );
		}

		/// <summary>
		/// Turns a stored port name into the form shown in the Port column; LPT and COM names pass
		/// through, the other prefixes are rewritten, and an unknown prefix gives an empty string.
		/// </summary>
		private string ioPortNameTodlgPortName( string ioPortName )
		{
			string str = ioPortName;
			// Each prefix is checked only in all-upper or all-lower case, so a mixed-case prefix
			// such as "Com" falls through to the empty result.
			if ( str.IndexOf("LPT") == 0 || str.IndexOf("lpt") == 0 ) {
				return str;
			} else if ( str.IndexOf("COM") == 0 || str.IndexOf("com") == 0 ) {
				return str;
			} else if ( str.IndexOf("USBVEN:") == 0 || str.IndexOf("usbven:") == 0 ) {
				// Only the part after the first colon is kept; for example "USBVEN:X" becomes "X:"
				// followed by the vendor class constant.
				string[] strUSB = str.Split(':');
				return strUSB[1] + ":" + MyConstants.strVenderClassName;
			} else if ( str.IndexOf("TCP:") == 0 || str.IndexOf("tcp:") == 0 ) {
				// For example "TCP:host" becomes "TCP/IP:host"; text after a second colon is
				// dropped.
				string[] strTcpIp = str.Split(':');
				return "TCP/IP:" + strTcpIp[1];
			} else if ( str.IndexOf("USBPRN:") == 0 || str.IndexOf("usbprn:") == 0 ) {
				string[] strUsbprn = str.Split(':');
				StarPort parentDlg = StarPort.Instance;
				// Looks up an installed printer driver whose name contains the text after the
				// colon and whose port name contains USB; the first such driver gives
				// "<port>:<name>".
				if ( parentDlg.GetPrinterDriverInfo() == true ) {
					for( int i=0 ; i<parentDlg.PrinterDriverInfoArray.Length ; i++ ) {
						if ( (parentDlg.PrinterDriverInfoArray[i].pDriverName.IndexOf(strUsbprn[1]) >= 0) && (parentDlg.PrinterDriverInfoArray[i].pPortName.IndexOf("USB") >= 0) ) {
							return parentDlg.PrinterDriverInfoArray[i].pPortName + ":" + strUsbprn[1];
						}
					}
					// No matching driver was found, so the Port column is left empty.
					return "";	//Can not read a printer driver name
				}
				return "";		//Can not read printer driver Info
			} else {
				return "";
			}
		}

		/// <summary>
		/// Builds the list of jar files under Program Files for the current device name. For
		/// example, with Program Files at C:\Program Files and a device name D, every jar is
		/// C:\Program Files\MivaDex\D\Software\JavaPOS\&lt;jar&gt;; with a trailing semicolon
		/// after each one.
		/// </summary>
		private string CreateClasspath()
		{
			string strDevName = StarPortEmpV.strDevName;
			// The result depends on the ProgramFiles environment variable of the running process.
			string strdir = Environment.GetEnvironmentVariable( "ProgramFiles" );
			string strPath = "";

			StarPort parentDlg = StarPort.Instance;
			// The folder depends on StarPortEmpV.strDevName, so it must be set before a health
			// check runs.
			strPath = strdir + MyConstants.strJavaPOSfilesPath + strDevName + @"\Software\JavaPOS\";
			// Six jars in fixed order, each followed by a semicolon; the caller puts ".;" before
			// the list.
			return strPath + "jpos191-controls.jar;" +
							strPath + "jcl.jar;" +
							strPath + "xercesimpl.jar;" +
							strPath + "xml-apis.jar;" +
							strPath + "starjavapos.jar;" +
							strPath + "stario.jar;";
		}

		/// <summary>
		/// Keeps the printer buttons in step with the selection: exactly one selected row enables
		/// the row-specific buttons, and zero rows selected disables them.
		/// </summary>
		private void lstPosPrinerView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iStSo;
			ListView.SelectedListViewItemCollection SelectedItems = this.lstPosPrinerView.SelectedItems;
			// Runs on deselect as well as select, so the state may briefly fall to ST_EXIST_SO
			// while the selection moves from one row to another.
			if ( SelectedItems.Count != 1 ) {
				iStSo = SoListState.ST_EXIST_SO;
			} else {
				iStSo = SoListState.ST_EXIST_SO_SELECTED;
			}
			m_ManageBtnForPrSoList( iStSo );
		}

		/// <summary>
		/// Same rule as the printer handler, applied to the cash drawer buttons.
		/// </summary>
		private void lstCashDrawerView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iStSo;
			ListView.SelectedListViewItemCollection SelectedItems = this.lstCashDrawerView.SelectedItems;
			if ( SelectedItems.Count != 1 ) {
				iStSo = SoListState.ST_EXIST_SO;
			} else {
				iStSo = SoListState.ST_EXIST_SO_SELECTED;
			}
			m_ManageBtnForCdSoList( iStSo );
		}

		/// <summary>
		/// Same rule as the printer handler, applied to the MICR buttons.
		/// </summary>
		private void lstMICRView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iStSo;
			ListView.SelectedListViewItemCollection SelectedItems = this.lstMICRView.SelectedItems;
			if ( SelectedItems.Count != 1 ) {
				iStSo = SoListState.ST_EXIST_SO;
			} else {
				iStSo = SoListState.ST_EXIST_SO_SELECTED;
			}
			m_ManageBtnForMiSoList( iStSo );
		}

		/// <summary>
		/// Reads the configured folder from HKEY_LOCAL_MACHINE; returns null when the key cannot be
		/// opened, and the callers then leave the dialog's initial directory unset.
		/// </summary>
		private string getJavaPOSCurretDirectryParhFormRegistry()
		{
			RegistryKey rkey = Registry.LocalMachine;
			rkey = rkey.OpenSubKey( "SOFTWARE\\\\MivaDex\\\\HSP7000\\\\Configuration");
			if ( rkey == null ) {
				return null;
			}
			// The cast also yields null when the key exists but the value is absent.
			return (string)rkey.GetValue("ConfigLocation_JavaPOS");
		}

		/// <summary>
		/// Besides the usual control cleanup, this clears the singleton so the next Instance call
		/// creates a new panel.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Cleared after base.Dispose, so code reaching Instance during disposal still gets
			// this panel.
			theInstance = null;
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JavaPOSApp));
			this.lstCashDrawerView = new System.Windows.Forms.ListView();
			this.lstPosPrinerView = new System.Windows.Forms.ListView();
			this.btnCashDraweAddNew = new System.Windows.Forms.Button();
			this.btnCashDrawerDelete = new System.Windows.Forms.Button();
			this.btnCashDrawerConfig = new System.Windows.Forms.Button();
			this.btnCashDrawerChkHealth = new System.Windows.Forms.Button();
			this.btnPrinterChkHealth = new System.Windows.Forms.Button();
			this.btnPrinterConfig = new System.Windows.Forms.Button();
			this.btnPrinterDelete = new System.Windows.Forms.Button();
			this.btnPrinterAddNew = new System.Windows.Forms.Button();
			this.lblCashDrawer = new System.Windows.Forms.Label();
			this.lblPosPrinter = new System.Windows.Forms.Label();
			this.DeleteDevice1 = new System.Windows.Forms.Label();
			this.DeleteDevice2 = new System.Windows.Forms.Label();
			this.DeleteDevice3 = new System.Windows.Forms.Label();
			this.DeleteDeviceTitle = new System.Windows.Forms.Label();
			this.ErrorLoadXML = new System.Windows.Forms.Label();
			this.ErrorLoadXMLtitle = new System.Windows.Forms.Label();
			this.SelectDevice = new System.Windows.Forms.Label();
			this.ModifyPOSPrinterDevice = new System.Windows.Forms.Label();
			this.Port = new System.Windows.Forms.Label();
			this.Model = new System.Windows.Forms.Label();
			this.DeviceName = new System.Windows.Forms.Label();
			this.RewriteConfigXML = new System.Windows.Forms.Label();
			this.SaveConfigXML = new System.Windows.Forms.Label();
			this.lstMICRView = new System.Windows.Forms.ListView();
			this.btnMICRAddNew = new System.Windows.Forms.Button();
			this.btnMICRDelete = new System.Windows.Forms.Button();
			this.btnMICRConfig = new System.Windows.Forms.Button();
			this.btnMICRChkHealth = new System.Windows.Forms.Button();
			this.lblMICR = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnLoadXmlFile = new System.Windows.Forms.Button();
			this.btnSaveXmlFile = new System.Windows.Forms.Button();
			this.lblXmlFileName = new System.Windows.Forms.Label();
			this.lblXmlFileFullPath = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstCashDrawerView
			// 
			this.lstCashDrawerView.AccessibleDescription = null;
			this.lstCashDrawerView.AccessibleName = null;
			resources.ApplyResources(this.lstCashDrawerView, "lstCashDrawerView");
			this.lstCashDrawerView.BackgroundImage = null;
			this.lstCashDrawerView.Font = null;
			this.lstCashDrawerView.FullRowSelect = true;
			this.lstCashDrawerView.Name = "lstCashDrawerView";
			this.lstCashDrawerView.UseCompatibleStateImageBehavior = false;
			this.lstCashDrawerView.View = System.Windows.Forms.View.Details;
			this.lstCashDrawerView.SelectedIndexChanged += new System.EventHandler(this.lstCashDrawerView_SelectedIndexChanged);
			// 
			// lstPosPrinerView
			// 
			this.lstPosPrinerView.AccessibleDescription = null;
			this.lstPosPrinerView.AccessibleName = null;
			resources.ApplyResources(this.lstPosPrinerView, "lstPosPrinerView");
			this.lstPosPrinerView.BackgroundImage = null;
			this.lstPosPrinerView.Font = null;
			this.lstPosPrinerView.FullRowSelect = true;
			this.lstPosPrinerView.Name = "lstPosPrinerView";
			this.lstPosPrinerView.UseCompatibleStateImageBehavior = false;
			this.lstPosPrinerView.View = System.Windows.Forms.View.Details;
			this.lstPosPrinerView.SelectedIndexChanged += new System.EventHandler(this.lstPosPrinerView_SelectedIndexChanged);
			// 
			// btnCashDraweAddNew
			// 
			this.btnCashDraweAddNew.AccessibleDescription = null;
			this.btnCashDraweAddNew.AccessibleName = null;
			resources.ApplyResources(this.btnCashDraweAddNew, "btnCashDraweAddNew");
			this.btnCashDraweAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCashDraweAddNew.BackgroundImage = null;
			this.btnCashDraweAddNew.Font = null;
			this.btnCashDraweAddNew.Name = "btnCashDraweAddNew";
			this.btnCashDraweAddNew.UseVisualStyleBackColor = true;
			this.btnCashDraweAddNew.Click += new System.EventHandler(this.btnCashDraweAddNew_Click);
			// 
			// btnCashDrawerDelete
			// 
			this.btnCashDrawerDelete.AccessibleDescription = null;
			this.btnCashDrawerDelete.AccessibleName = null;
			resources.ApplyResources(this.btnCashDrawerDelete, "btnCashDrawerDelete");
			this.btnCashDrawerDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCashDrawerDelete.BackgroundImage = null;
			this.btnCashDrawerDelete.Font = null;
			this.btnCashDrawerDelete.Name = "btnCashDrawerDelete";
			this.btnCashDrawerDelete.UseVisualStyleBackColor = true;
			this.btnCashDrawerDelete.Click += new System.EventHandler(this.btnCashDrawerDelete_Click);
			// 
			// btnCashDrawerConfig
			// 
			this.btnCashDrawerConfig.AccessibleDescription = null;
			this.btnCashDrawerConfig.AccessibleName = null;
			resources.ApplyResources(this.btnCashDrawerConfig, "btnCashDrawerConfig");
			this.btnCashDrawerConfig.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCashDrawerConfig.BackgroundImage = null;
			this.btnCashDrawerConfig.Font = null;
			this.btnCashDrawerConfig.Name = "btnCashDrawerConfig";
			this.btnCashDrawerConfig.UseVisualStyleBackColor = true;
			this.btnCashDrawerConfig.Click += new System.EventHandler(this.btnCashDrawerConfig_Click);
			// 
			// btnCashDrawerChkHealth
			// 
			this.btnCashDrawerChkHealth.AccessibleDescription = null;
			this.btnCashDrawerChkHealth.AccessibleName = null;
			resources.ApplyResources(this.btnCashDrawerChkHealth, "btnCashDrawerChkHealth");
			this.btnCashDrawerChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCashDrawerChkHealth.BackgroundImage = null;
			this.btnCashDrawerChkHealth.Font = null;
			this.btnCashDrawerChkHealth.Name = "btnCashDrawerChkHealth";
			this.btnCashDrawerChkHealth.UseVisualStyleBackColor = true;
			this.btnCashDrawerChkHealth.Click += new System.EventHandler(this.btnCashDrawerChkHealth_Click);
			// 
			// btnPrinterChkHealth
			// 
			this.btnPrinterChkHealth.AccessibleDescription = null;
			this.btnPrinterChkHealth.AccessibleName = null;
			resources.ApplyResources(this.btnPrinterChkHealth, "btnPrinterChkHealth");
			this.btnPrinterChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrinterChkHealth.BackgroundImage = null;
			this.btnPrinterChkHealth.Font = null;
			this.btnPrinterChkHealth.Name = "btnPrinterChkHealth";
			this.btnPrinterChkHealth.UseVisualStyleBackColor = true;
			this.btnPrinterChkHealth.Click += new System.EventHandler(this.btnPrinterChkHealth_Click);
			// 
			// btnPrinterConfig
			// 
			this.btnPrinterConfig.AccessibleDescription = null;
			this.btnPrinterConfig.AccessibleName = null;
			resources.ApplyResources(this.btnPrinterConfig, "btnPrinterConfig");
			this.btnPrinterConfig.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrinterConfig.BackgroundImage = null;
			this.btnPrinterConfig.Font = null;
			this.btnPrinterConfig.Name = "btnPrinterConfig";
			this.btnPrinterConfig.UseVisualStyleBackColor = true;
			this.btnPrinterConfig.Click += new System.EventHandler(this.btnPrinterConfig_Click);
			// 
			// btnPrinterDelete
			// 
			this.btnPrinterDelete.AccessibleDescription = null;
			this.btnPrinterDelete.AccessibleName = null;
			resources.ApplyResources(this.btnPrinterDelete, "btnPrinterDelete");
			this.btnPrinterDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrinterDelete.BackgroundImage = null;
			this.btnPrinterDelete.Font = null;
			this.btnPrinterDelete.Name = "btnPrinterDelete";
			this.btnPrinterDelete.UseVisualStyleBackColor = true;
			this.btnPrinterDelete.Click += new System.EventHandler(this.btnPrinterDelete_Click);
			// 
			// btnPrinterAddNew
			// 
			this.btnPrinterAddNew.AccessibleDescription = null;
			this.btnPrinterAddNew.AccessibleName = null;
			resources.ApplyResources(this.btnPrinterAddNew, "btnPrinterAddNew");
			this.btnPrinterAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrinterAddNew.BackgroundImage = null;
			this.btnPrinterAddNew.Font = null;
			this.btnPrinterAddNew.Name = "btnPrinterAddNew";
			this.btnPrinterAddNew.UseVisualStyleBackColor = true;
			this.btnPrinterAddNew.Click += new System.EventHandler(this.btnPrinterAddNew_Click);
			// 
			// lblCashDrawer
			// 
			this.lblCashDrawer.AccessibleDescription = null;
			this.lblCashDrawer.AccessibleName = null;
			resources.ApplyResources(this.lblCashDrawer, "lblCashDrawer");
			this.lblCashDrawer.BackColor = System.Drawing.Color.Transparent;
			this.lblCashDrawer.Name = "lblCashDrawer";
			// 
			// lblPosPrinter
			// 
			this.lblPosPrinter.AccessibleDescription = null;
			this.lblPosPrinter.AccessibleName = null;
			resources.ApplyResources(this.lblPosPrinter, "lblPosPrinter");
			this.lblPosPrinter.BackColor = System.Drawing.Color.Transparent;
			this.lblPosPrinter.Name = "lblPosPrinter";
			// 
			// DeleteDevice1
			// 
			this.DeleteDevice1.AccessibleDescription = null;
			this.DeleteDevice1.AccessibleName = null;
			resources.ApplyResources(this.DeleteDevice1, "DeleteDevice1");
			this.DeleteDevice1.Font = null;
			this.DeleteDevice1.Name = "DeleteDevice1";
			// 
			// DeleteDevice2
			// 
			this.DeleteDevice2.AccessibleDescription = null;
			this.DeleteDevice2.AccessibleName = null;
			resources.ApplyResources(this.DeleteDevice2, "DeleteDevice2");
			this.DeleteDevice2.Font = null;
			this.DeleteDevice2.Name = "DeleteDevice2";
			// 
			// DeleteDevice3
			// 
			this.DeleteDevice3.AccessibleDescription = null;
			this.DeleteDevice3.AccessibleName = null;
			resources.ApplyResources(this.DeleteDevice3, "DeleteDevice3");
			this.DeleteDevice3.Font = null;
			this.DeleteDevice3.Name = "DeleteDevice3";
			// 
			// DeleteDeviceTitle
			// 
			this.DeleteDeviceTitle.AccessibleDescription = null;
			this.DeleteDeviceTitle.AccessibleName = null;
			resources.ApplyResources(this.DeleteDeviceTitle, "DeleteDeviceTitle");
			this.DeleteDeviceTitle.Font = null;
			this.DeleteDeviceTitle.Name = "DeleteDeviceTitle";
			// 
			// ErrorLoadXML
			// 
			this.ErrorLoadXML.AccessibleDescription = null;
			this.ErrorLoadXML.AccessibleName = null;
			resources.ApplyResources(this.ErrorLoadXML, "ErrorLoadXML");
			this.ErrorLoadXML.Font = null;
			this.ErrorLoadXML.Name = "ErrorLoadXML";
			// 
			// ErrorLoadXMLtitle
			// 
			this.ErrorLoadXMLtitle.AccessibleDescription = null;
			this.ErrorLoadXMLtitle.AccessibleName = null;
			resources.ApplyResources(this.ErrorLoadXMLtitle, "ErrorLoadXMLtitle");
			this.ErrorLoadXMLtitle.Font = null;
			this.ErrorLoadXMLtitle.Name = "ErrorLoadXMLtitle";
			// 
			// SelectDevice
			// 
			this.SelectDevice.AccessibleDescription = null;
			this.SelectDevice.AccessibleName = null;
			resources.ApplyResources(this.SelectDevice, "SelectDevice");
			this.SelectDevice.Font = null;
			this.SelectDevice.Name = "SelectDevice";
			// 
			// ModifyPOSPrinterDevice
			// 
			this.ModifyPOSPrinterDevice.AccessibleDescription = null;
			this.ModifyPOSPrinterDevice.AccessibleName = null;
			resources.ApplyResources(this.ModifyPOSPrinterDevice, "ModifyPOSPrinterDevice");
			this.ModifyPOSPrinterDevice.Font = null;
			this.ModifyPOSPrinterDevice.Name = "ModifyPOSPrinterDevice";
			// 
			// Port
			// 
			this.Port.AccessibleDescription = null;
			this.Port.AccessibleName = null;
			resources.ApplyResources(this.Port, "Port");
			this.Port.Font = null;
			this.Port.Name = "Port";
			// 
			// Model
			// 
			this.Model.AccessibleDescription = null;
			this.Model.AccessibleName = null;
			resources.ApplyResources(this.Model, "Model");
			this.Model.Font = null;
			this.Model.Name = "Model";
			// 
			// DeviceName
			// 
			this.DeviceName.AccessibleDescription = null;
			this.DeviceName.AccessibleName = null;
			resources.ApplyResources(this.DeviceName, "DeviceName");
			this.DeviceName.Font = null;
			this.DeviceName.Name = "DeviceName";
			// 
			// RewriteConfigXML
			// 
			this.RewriteConfigXML.AccessibleDescription = null;
			this.RewriteConfigXML.AccessibleName = null;
			resources.ApplyResources(this.RewriteConfigXML, "RewriteConfigXML");
			this.RewriteConfigXML.Font = null;
			this.RewriteConfigXML.Name = "RewriteConfigXML";
			// 
			// SaveConfigXML
			// 
			this.SaveConfigXML.AccessibleDescription = null;
			this.SaveConfigXML.AccessibleName = null;
			resources.ApplyResources(this.SaveConfigXML, "SaveConfigXML");
			this.SaveConfigXML.Font = null;
			this.SaveConfigXML.Name = "SaveConfigXML";
			// 
			// lstMICRView
			// 
			this.lstMICRView.AccessibleDescription = null;
			this.lstMICRView.AccessibleName = null;
			resources.ApplyResources(this.lstMICRView, "lstMICRView");
			this.lstMICRView.BackgroundImage = null;
			this.lstMICRView.Font = null;
			this.lstMICRView.FullRowSelect = true;
			this.lstMICRView.Name = "lstMICRView";
			this.lstMICRView.UseCompatibleStateImageBehavior = false;
			this.lstMICRView.View = System.Windows.Forms.View.Details;
			this.lstMICRView.SelectedIndexChanged += new System.EventHandler(this.lstMICRView_SelectedIndexChanged);
			// 
			// btnMICRAddNew
			// 
			this.btnMICRAddNew.AccessibleDescription = null;
			this.btnMICRAddNew.AccessibleName = null;
			resources.ApplyResources(this.btnMICRAddNew, "btnMICRAddNew");
			this.btnMICRAddNew.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMICRAddNew.BackgroundImage = null;
			this.btnMICRAddNew.Font = null;
			this.btnMICRAddNew.Name = "btnMICRAddNew";
			this.btnMICRAddNew.UseVisualStyleBackColor = true;
			this.btnMICRAddNew.Click += new System.EventHandler(this.btnMICRAddNew_Click);
			// 
			// btnMICRDelete
			// 
			this.btnMICRDelete.AccessibleDescription = null;
			this.btnMICRDelete.AccessibleName = null;
			resources.ApplyResources(this.btnMICRDelete, "btnMICRDelete");
			this.btnMICRDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMICRDelete.BackgroundImage = null;
			this.btnMICRDelete.Font = null;
			this.btnMICRDelete.Name = "btnMICRDelete";
			this.btnMICRDelete.UseVisualStyleBackColor = true;
			this.btnMICRDelete.Click += new System.EventHandler(this.btnMICRDelete_Click);
			// 
			// btnMICRConfig
			// 
			this.btnMICRConfig.AccessibleDescription = null;
			this.btnMICRConfig.AccessibleName = null;
			resources.ApplyResources(this.btnMICRConfig, "btnMICRConfig");
			this.btnMICRConfig.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMICRConfig.BackgroundImage = null;
			this.btnMICRConfig.Font = null;
			this.btnMICRConfig.Name = "btnMICRConfig";
			this.btnMICRConfig.UseVisualStyleBackColor = true;
			this.btnMICRConfig.Click += new System.EventHandler(this.btnMICRConfig_Click);
			// 
			// btnMICRChkHealth
			// 
			this.btnMICRChkHealth.AccessibleDescription = null;
			this.btnMICRChkHealth.AccessibleName = null;
			resources.ApplyResources(this.btnMICRChkHealth, "btnMICRChkHealth");
			this.btnMICRChkHealth.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMICRChkHealth.BackgroundImage = null;
			this.btnMICRChkHealth.Font = null;
			this.btnMICRChkHealth.Name = "btnMICRChkHealth";
			this.btnMICRChkHealth.UseVisualStyleBackColor = true;
			this.btnMICRChkHealth.Click += new System.EventHandler(this.btnMICRChkHealth_Click);
			// 
			// lblMICR
			// 
			this.lblMICR.AccessibleDescription = null;
			this.lblMICR.AccessibleName = null;
			resources.ApplyResources(this.lblMICR, "lblMICR");
			this.lblMICR.BackColor = System.Drawing.Color.Transparent;
			this.lblMICR.Name = "lblMICR";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.btnLoadXmlFile);
			this.groupBox1.Controls.Add(this.btnSaveXmlFile);
			this.groupBox1.Controls.Add(this.lblXmlFileName);
			this.groupBox1.Controls.Add(this.lblXmlFileFullPath);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnLoadXmlFile
			// 
			this.btnLoadXmlFile.AccessibleDescription = null;
			this.btnLoadXmlFile.AccessibleName = null;
			resources.ApplyResources(this.btnLoadXmlFile, "btnLoadXmlFile");
			this.btnLoadXmlFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoadXmlFile.BackgroundImage = null;
			this.btnLoadXmlFile.Font = null;
			this.btnLoadXmlFile.Name = "btnLoadXmlFile";
			this.btnLoadXmlFile.TabStop = false;
			this.btnLoadXmlFile.UseVisualStyleBackColor = true;
			// 
			// btnSaveXmlFile
			// 
			this.btnSaveXmlFile.AccessibleDescription = null;
			this.btnSaveXmlFile.AccessibleName = null;
			resources.ApplyResources(this.btnSaveXmlFile, "btnSaveXmlFile");
			this.btnSaveXmlFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSaveXmlFile.BackgroundImage = null;
			this.btnSaveXmlFile.Font = null;
			this.btnSaveXmlFile.Name = "btnSaveXmlFile";
			this.btnSaveXmlFile.TabStop = false;
			this.btnSaveXmlFile.UseVisualStyleBackColor = true;
			// 
			// lblXmlFileName
			// 
			this.lblXmlFileName.AccessibleDescription = null;
			this.lblXmlFileName.AccessibleName = null;
			resources.ApplyResources(this.lblXmlFileName, "lblXmlFileName");
			this.lblXmlFileName.BackColor = System.Drawing.Color.Transparent;
			this.lblXmlFileName.Name = "lblXmlFileName";
			// 
			// lblXmlFileFullPath
			// 
			this.lblXmlFileFullPath.AccessibleDescription = null;
			this.lblXmlFileFullPath.AccessibleName = null;
			resources.ApplyResources(this.lblXmlFileFullPath, "lblXmlFileFullPath");
			this.lblXmlFileFullPath.Font = null;
			this.lblXmlFileFullPath.Name = "lblXmlFileFullPath";
			// 
			// JavaPOSApp
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lstMICRView);
			this.Controls.Add(this.btnMICRAddNew);
			this.Controls.Add(this.btnMICRDelete);
			this.Controls.Add(this.btnMICRConfig);
			this.Controls.Add(this.btnMICRChkHealth);
			this.Controls.Add(this.lblMICR);
			this.Controls.Add(this.SaveConfigXML);
			this.Controls.Add(this.RewriteConfigXML);
			this.Controls.Add(this.DeviceName);
			this.Controls.Add(this.Model);
			this.Controls.Add(this.Port);
			this.Controls.Add(this.ModifyPOSPrinterDevice);
			this.Controls.Add(this.SelectDevice);
			this.Controls.Add(this.ErrorLoadXMLtitle);
			this.Controls.Add(this.ErrorLoadXML);
			this.Controls.Add(this.DeleteDeviceTitle);
			this.Controls.Add(this.DeleteDevice3);
			this.Controls.Add(this.DeleteDevice2);
			this.Controls.Add(this.DeleteDevice1);
			this.Controls.Add(this.lstCashDrawerView);
			this.Controls.Add(this.lstPosPrinerView);
			this.Controls.Add(this.btnCashDraweAddNew);
			this.Controls.Add(this.btnCashDrawerDelete);
			this.Controls.Add(this.btnCashDrawerConfig);
			this.Controls.Add(this.btnCashDrawerChkHealth);
			this.Controls.Add(this.btnPrinterChkHealth);
			this.Controls.Add(this.btnPrinterConfig);
			this.Controls.Add(this.btnPrinterDelete);
			this.Controls.Add(this.btnPrinterAddNew);
			this.Controls.Add(this.lblCashDrawer);
			this.Controls.Add(this.lblPosPrinter);
			this.Font = null;
			this.Name = "JavaPOSApp";
			this.Load += new System.EventHandler(this.JavaPOSApp_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.ListView lstCashDrawerView;
		private System.Windows.Forms.ListView lstPosPrinerView;
		private System.Windows.Forms.Button btnCashDraweAddNew;
		private System.Windows.Forms.Button btnCashDrawerDelete;
		private System.Windows.Forms.Button btnCashDrawerConfig;
		private System.Windows.Forms.Button btnCashDrawerChkHealth;
		private System.Windows.Forms.Button btnPrinterChkHealth;
		private System.Windows.Forms.Button btnPrinterConfig;
		private System.Windows.Forms.Button btnPrinterDelete;
		private System.Windows.Forms.Button btnPrinterAddNew;
		private System.Windows.Forms.Label lblCashDrawer;
		private System.Windows.Forms.Label lblPosPrinter;
		/// <summary>
		/// These labels are only resource carriers: their .Text entries, such as
		/// DeleteDevice1.Text, are the strings that LocRM reads for messages, prompts and column
		/// headers.
		/// </summary>
		private Label DeleteDevice1;
		private Label DeleteDevice2;
		private Label DeleteDevice3;
		private Label DeleteDeviceTitle;
		private Label ErrorLoadXML;
		private Label ErrorLoadXMLtitle;
		private Label SelectDevice;
		private Label ModifyPOSPrinterDevice;
		private Label Port;
		private Label Model;
		private Label DeviceName;
		private Label RewriteConfigXML;
		private Label SaveConfigXML;
		private ListView lstMICRView;
		private Button btnMICRAddNew;
		private Button btnMICRDelete;
		private Button btnMICRConfig;
		private Button btnMICRChkHealth;
		private Label lblMICR;
		private GroupBox groupBox1;
		private Button btnLoadXmlFile;
		private Button btnSaveXmlFile;
		private Label lblXmlFileName;
		private Label lblXmlFileFullPath;
		private System.ComponentModel.IContainer components;
		

		/// <summary>
		/// Data for one printer entry, as read by getJavaDevInfo and passed to saveJavaDevInfo; the
		/// timeout is kept as text.
		/// </summary>
		public class POSPrinterSettings
		{
			/// <summary>
			/// The value "Err" is how the XML reader flags a failed read, which LoadXmlFile checks
			/// for.
			/// </summary>
			public string					strLogicalName;
			public string					strDescription;
			public string					strModel;
			/// <summary>
			/// Stored in port-name form such as a "TCP:" or "USBPRN:" prefix;
			/// ioPortNameTodlgPortName converts it for display.
			/// </summary>
			public string					strStarIOPortName;
			public string					strStarIOPortSettings;
			public string					strIoTimeoutMillis;
			public bool						blDoCheckedBlockPrinting;

			public POSPrinterSettings( string setLogicalName,
										string setDescription,
										string setModel,
										string setPortName,
										string setPortSettings,
										string setIoTimeoutMillis,
										bool setDoCheckedBlockPrinting )
			{
				strLogicalName = setLogicalName;
				strDescription = setDescription;
				strModel = setModel;
				strStarIOPortName = setPortName;
				strStarIOPortSettings = setPortSettings;
				strIoTimeoutMillis = setIoTimeoutMillis;
				blDoCheckedBlockPrinting = setDoCheckedBlockPrinting;
			}
		}

		/// <summary>
		/// Data for one cash drawer entry; the three flags and the two timing values are copied to
		/// and from the dialog unchanged.
		/// </summary>
		public class CashDrawerSettings
		{
			public string					strLogicalName;
			public string					strDescription;
			public string					strStarIOPortName;
			public string					strStarIOPortSettings;
			public string					strIoTimeoutMillis;
			public bool						blStatus;
			public bool						blActive;
			public bool						blDraweNumber;
			public string					strActivationPulseWidth;
			public string					strPostActivationPause;

			public CashDrawerSettings( string setLogicalName,
										string setDescription,
										string setPortName,
										string setPortSettings,
										string setIoTimeoutMillis,
										bool setStatus,
										bool setActive,
										bool setDraweNumber,
										string setActivationPulseWidth,
										string setPostActivationPause )
			{
				strLogicalName = setLogicalName;
				strDescription = setDescription;
				strStarIOPortName = setPortName;
				strStarIOPortSettings = setPortSettings;
				strIoTimeoutMillis = setIoTimeoutMillis;
				blStatus = setStatus;
				blActive = setActive;
				blDraweNumber = setDraweNumber;
				strActivationPulseWidth = setActivationPulseWidth;
				strPostActivationPause = setPostActivationPause;
			}
		}

		/// <summary>
		/// Data for one MICR entry; strFormat comes from the dialog's format field and is returned
		/// to it when the entry is edited.
		/// </summary>
		public class MICRSettings
		{
			public string					strLogicalName;
			public string					strDescription;
			public string					strModel;
			public string					strStarIOPortName;
			public string					strStarIOPortSettings;
			public string					strIoTimeoutMillis;
			public string					strFormat;

			public MICRSettings( string setLogicalName,
								string setDescription,
								string setModel,
								string setPortName,
								string setPortSettings,
								string setIoTimeoutMillis,
								string setFormat )
			{
				strLogicalName = setLogicalName;
				strDescription = setDescription;
				strModel = setModel;
				strStarIOPortName = setPortName;
				strStarIOPortSettings = setPortSettings;
				strIoTimeoutMillis = setIoTimeoutMillis;
				strFormat = setFormat;
			}
		}
	}
}
