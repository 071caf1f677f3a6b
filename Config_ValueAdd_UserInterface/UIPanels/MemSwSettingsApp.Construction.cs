/*
 * Builds the panel's four tabbed pages of labels and drop-down lists, wiring most lists' selection
 * and key-press handlers, and exposes a lazily created shared instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MivaDex.StarIO;
using Config_ValueAdd_UserInterface.Validations;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	public partial class MemSwSettingsApp : BasePanelApp
	{
		private Print pPrint = new Print();
		private xmlInformation xmlInfo = new xmlInformation();
		private StarPort starPrt = StarPort.Instance;
		#region Construction / Initialization
		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MemSwSettingsApp()
		{
			InitializeComponent();
		}
		#endregion
		#region Initialize
		/// <summary>
		/// シングルトン
		/// </summary>
		public static MemSwSettingsApp Instance
		{
			get 
			{
				// Created on first access, then the same panel is returned every time.
				if (theInstance == null)
				{
					theInstance = new MemSwSettingsApp();
				}
				return theInstance;
			}
		}

		/// <summary>
		/// Control text and layout come from the resource file, not from code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemSwSettingsApp));
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnWrite = new System.Windows.Forms.Button();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.lblDataErr = new System.Windows.Forms.Label();
			this.lblDSR = new System.Windows.Forms.Label();
			this.cmbDataErr = new System.Windows.Forms.ComboBox();
			this.cmbDSR = new System.Windows.Forms.ComboBox();
			this.lblRTS = new System.Windows.Forms.Label();
			this.cmbRTS = new System.Windows.Forms.ComboBox();
			this.lblDevID = new System.Windows.Forms.Label();
			this.cmbDevID = new System.Windows.Forms.ComboBox();
			this.lblSignReset = new System.Windows.Forms.Label();
			this.cmbSignReset = new System.Windows.Forms.ComboBox();
			this.lblPErr = new System.Windows.Forms.Label();
			this.cmbPErr = new System.Windows.Forms.ComboBox();
			this.lblBusy = new System.Windows.Forms.Label();
			this.lblNSB = new System.Windows.Forms.Label();
			this.lblAStatus = new System.Windows.Forms.Label();
			this.lblBufSize = new System.Windows.Forms.Label();
			this.lblAutoStatus = new System.Windows.Forms.Label();
			this.cmbBusy = new System.Windows.Forms.ComboBox();
			this.cmbNSB = new System.Windows.Forms.ComboBox();
			this.cmbAStatus = new System.Windows.Forms.ComboBox();
			this.cmbBufSize = new System.Windows.Forms.ComboBox();
			this.cmbAutoStatus = new System.Windows.Forms.ComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.lblAdjust = new System.Windows.Forms.Label();
			this.cmbAdjust = new System.Windows.Forms.ComboBox();
			this.txtTOF = new System.Windows.Forms.TextBox();
			this.lblstep = new System.Windows.Forms.Label();
			this.lblTOF = new System.Windows.Forms.Label();
			this.lblErr = new System.Windows.Forms.Label();
			this.lblAfterCut = new System.Windows.Forms.Label();
			this.lblCoverClose = new System.Windows.Forms.Label();
			this.lblBlack = new System.Windows.Forms.Label();
			this.cmbErr = new System.Windows.Forms.ComboBox();
			this.cmbAfterCut = new System.Windows.Forms.ComboBox();
			this.cmbCoverClose = new System.Windows.Forms.ComboBox();
			this.cmbBlack = new System.Windows.Forms.ComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.lblKanjiCnt = new System.Windows.Forms.Label();
			this.cmbKanjiCnt = new System.Windows.Forms.ComboBox();
			this.lblCodePage = new System.Windows.Forms.Label();
			this.lblSJIS = new System.Windows.Forms.Label();
			this.lblInternational = new System.Windows.Forms.Label();
			this.lblZero = new System.Windows.Forms.Label();
			this.lblANKCnt = new System.Windows.Forms.Label();
			this.cmbCodePage = new System.Windows.Forms.ComboBox();
			this.cmbSJIS = new System.Windows.Forms.ComboBox();
			this.cmbInternational = new System.Windows.Forms.ComboBox();
			this.cmbZero = new System.Windows.Forms.ComboBox();
			this.cmbANKCnt = new System.Windows.Forms.ComboBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.lblPWidth = new System.Windows.Forms.Label();
			this.cmbPWidth = new System.Windows.Forms.ComboBox();
			this.lblErrBZ = new System.Windows.Forms.Label();
			this.lblBZPulse = new System.Windows.Forms.Label();
			this.lblBZDest = new System.Windows.Forms.Label();
			this.lblCR = new System.Windows.Forms.Label();
			this.lblRoll = new System.Windows.Forms.Label();
			this.lblBCS = new System.Windows.Forms.Label();
			this.cmbErrBZ = new System.Windows.Forms.ComboBox();
			this.cmbBZPulse = new System.Windows.Forms.ComboBox();
			this.cmbBZDest = new System.Windows.Forms.ComboBox();
			this.cmbCR = new System.Windows.Forms.ComboBox();
			this.cmbRoll = new System.Windows.Forms.ComboBox();
			this.cmbBCS = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControl1.SuspendLayout();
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
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.lblDataErr);
			this.tabPage4.Controls.Add(this.lblDSR);
			this.tabPage4.Controls.Add(this.cmbDataErr);
			this.tabPage4.Controls.Add(this.cmbDSR);
			this.tabPage4.Controls.Add(this.lblRTS);
			this.tabPage4.Controls.Add(this.cmbRTS);
			this.tabPage4.Controls.Add(this.lblDevID);
			this.tabPage4.Controls.Add(this.cmbDevID);
			this.tabPage4.Controls.Add(this.lblSignReset);
			this.tabPage4.Controls.Add(this.cmbSignReset);
			this.tabPage4.Controls.Add(this.lblPErr);
			this.tabPage4.Controls.Add(this.cmbPErr);
			this.tabPage4.Controls.Add(this.lblBusy);
			this.tabPage4.Controls.Add(this.lblNSB);
			this.tabPage4.Controls.Add(this.lblAStatus);
			this.tabPage4.Controls.Add(this.lblBufSize);
			this.tabPage4.Controls.Add(this.lblAutoStatus);
			this.tabPage4.Controls.Add(this.cmbBusy);
			this.tabPage4.Controls.Add(this.cmbNSB);
			this.tabPage4.Controls.Add(this.cmbAStatus);
			this.tabPage4.Controls.Add(this.cmbBufSize);
			this.tabPage4.Controls.Add(this.cmbAutoStatus);
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// lblDataErr
			// 
			resources.ApplyResources(this.lblDataErr, "lblDataErr");
			this.lblDataErr.Name = "lblDataErr";
			// 
			// lblDSR
			// 
			resources.ApplyResources(this.lblDSR, "lblDSR");
			this.lblDSR.Name = "lblDSR";
			// 
			// cmbDataErr
			// 
			this.cmbDataErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDataErr.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDataErr, "cmbDataErr");
			this.cmbDataErr.Name = "cmbDataErr";
			this.cmbDataErr.SelectionChangeCommitted += new System.EventHandler(this.cmbDataErr_SelectionChangeCommitted);
			this.cmbDataErr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDataErr_KeyPress);
			// 
			// cmbDSR
			// 
			this.cmbDSR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDSR.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDSR, "cmbDSR");
			this.cmbDSR.Name = "cmbDSR";
			this.cmbDSR.SelectionChangeCommitted += new System.EventHandler(this.cmbDSR_SelectionChangeCommitted);
			this.cmbDSR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDSR_KeyPress);
			// 
			// lblRTS
			// 
			resources.ApplyResources(this.lblRTS, "lblRTS");
			this.lblRTS.Name = "lblRTS";
			// 
			// cmbRTS
			// 
			this.cmbRTS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRTS.FormattingEnabled = true;
			resources.ApplyResources(this.cmbRTS, "cmbRTS");
			this.cmbRTS.Name = "cmbRTS";
			this.cmbRTS.SelectionChangeCommitted += new System.EventHandler(this.cmbRTS_SelectionChangeCommitted);
			this.cmbRTS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbRTS_KeyPress);
			// 
			// lblDevID
			// 
			resources.ApplyResources(this.lblDevID, "lblDevID");
			this.lblDevID.Name = "lblDevID";
			// 
			// cmbDevID
			// 
			this.cmbDevID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDevID.FormattingEnabled = true;
			resources.ApplyResources(this.cmbDevID, "cmbDevID");
			this.cmbDevID.Name = "cmbDevID";
			this.cmbDevID.SelectionChangeCommitted += new System.EventHandler(this.cmbDevID_SelectionChangeCommitted);
			this.cmbDevID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbDevID_KeyPress);
			// 
			// lblSignReset
			// 
			resources.ApplyResources(this.lblSignReset, "lblSignReset");
			this.lblSignReset.Name = "lblSignReset";
			// 
			// cmbSignReset
			// 
			this.cmbSignReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSignReset.DropDownWidth = 400;
			this.cmbSignReset.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSignReset, "cmbSignReset");
			this.cmbSignReset.Name = "cmbSignReset";
			this.cmbSignReset.SelectionChangeCommitted += new System.EventHandler(this.cmbSignReset_SelectionChangeCommitted);
			this.cmbSignReset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSignReset_KeyPress);
			// 
			// lblPErr
			// 
			resources.ApplyResources(this.lblPErr, "lblPErr");
			this.lblPErr.Name = "lblPErr";
			// 
			// cmbPErr
			// 
			this.cmbPErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPErr.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPErr, "cmbPErr");
			this.cmbPErr.Name = "cmbPErr";
			this.cmbPErr.SelectionChangeCommitted += new System.EventHandler(this.cmbPErr_SelectionChangeCommitted);
			this.cmbPErr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPErr_KeyPress);
			// 
			// lblBusy
			// 
			resources.ApplyResources(this.lblBusy, "lblBusy");
			this.lblBusy.Name = "lblBusy";
			// 
			// lblNSB
			// 
			resources.ApplyResources(this.lblNSB, "lblNSB");
			this.lblNSB.Name = "lblNSB";
			// 
			// lblAStatus
			// 
			resources.ApplyResources(this.lblAStatus, "lblAStatus");
			this.lblAStatus.Name = "lblAStatus";
			// 
			// lblBufSize
			// 
			resources.ApplyResources(this.lblBufSize, "lblBufSize");
			this.lblBufSize.Name = "lblBufSize";
			// 
			// lblAutoStatus
			// 
			resources.ApplyResources(this.lblAutoStatus, "lblAutoStatus");
			this.lblAutoStatus.Name = "lblAutoStatus";
			// 
			// cmbBusy
			// 
			this.cmbBusy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBusy.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBusy, "cmbBusy");
			this.cmbBusy.Name = "cmbBusy";
			this.cmbBusy.SelectionChangeCommitted += new System.EventHandler(this.cmbBusy_SelectionChangeCommitted);
			this.cmbBusy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBusy_KeyPress);
			// 
			// cmbNSB
			// 
			this.cmbNSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNSB.FormattingEnabled = true;
			resources.ApplyResources(this.cmbNSB, "cmbNSB");
			this.cmbNSB.Name = "cmbNSB";
			this.cmbNSB.SelectionChangeCommitted += new System.EventHandler(this.cmbNSB_SelectionChangeCommitted);
			this.cmbNSB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbNSB_KeyPress);
			// 
			// cmbAStatus
			// 
			this.cmbAStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAStatus.DropDownWidth = 290;
			this.cmbAStatus.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAStatus, "cmbAStatus");
			this.cmbAStatus.Name = "cmbAStatus";
			this.cmbAStatus.SelectionChangeCommitted += new System.EventHandler(this.cmbAStatus_SelectionChangeCommitted);
			this.cmbAStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAStatus_KeyPress);
			// 
			// cmbBufSize
			// 
			this.cmbBufSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBufSize.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBufSize, "cmbBufSize");
			this.cmbBufSize.Name = "cmbBufSize";
			this.cmbBufSize.SelectionChangeCommitted += new System.EventHandler(this.cmbBufSize_SelectionChangeCommitted);
			this.cmbBufSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBufSize_KeyPress);
			// 
			// cmbAutoStatus
			// 
			this.cmbAutoStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAutoStatus.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAutoStatus, "cmbAutoStatus");
			this.cmbAutoStatus.Name = "cmbAutoStatus";
			this.cmbAutoStatus.SelectionChangeCommitted += new System.EventHandler(this.cmbAutoStatus_SelectionChangeCommitted);
			this.cmbAutoStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAutoStatus_KeyPress);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.lblAdjust);
			this.tabPage3.Controls.Add(this.cmbAdjust);
			this.tabPage3.Controls.Add(this.txtTOF);
			this.tabPage3.Controls.Add(this.lblstep);
			this.tabPage3.Controls.Add(this.lblTOF);
			this.tabPage3.Controls.Add(this.lblErr);
			this.tabPage3.Controls.Add(this.lblAfterCut);
			this.tabPage3.Controls.Add(this.lblCoverClose);
			this.tabPage3.Controls.Add(this.lblBlack);
			this.tabPage3.Controls.Add(this.cmbErr);
			this.tabPage3.Controls.Add(this.cmbAfterCut);
			this.tabPage3.Controls.Add(this.cmbCoverClose);
			this.tabPage3.Controls.Add(this.cmbBlack);
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// lblAdjust
			// 
			resources.ApplyResources(this.lblAdjust, "lblAdjust");
			this.lblAdjust.Name = "lblAdjust";
			// 
			// cmbAdjust
			// 
			this.cmbAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAdjust.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAdjust, "cmbAdjust");
			this.cmbAdjust.Name = "cmbAdjust";
			this.cmbAdjust.SelectionChangeCommitted += new System.EventHandler(this.cmbAdjust_SelectionChangeCommitted);
			this.cmbAdjust.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAdjust_KeyPress);
			// 
			// txtTOF
			// 
			resources.ApplyResources(this.txtTOF, "txtTOF");
			this.txtTOF.Name = "txtTOF";
			this.txtTOF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTOF_KeyPress);
			this.txtTOF.TextChanged += new System.EventHandler(this.txtTOF_TextChanged);
			// 
			// lblstep
			// 
			resources.ApplyResources(this.lblstep, "lblstep");
			this.lblstep.Name = "lblstep";
			// 
			// lblTOF
			// 
			resources.ApplyResources(this.lblTOF, "lblTOF");
			this.lblTOF.Name = "lblTOF";
			// 
			// lblErr
			// 
			resources.ApplyResources(this.lblErr, "lblErr");
			this.lblErr.Name = "lblErr";
			// 
			// lblAfterCut
			// 
			resources.ApplyResources(this.lblAfterCut, "lblAfterCut");
			this.lblAfterCut.Name = "lblAfterCut";
			// 
			// lblCoverClose
			// 
			resources.ApplyResources(this.lblCoverClose, "lblCoverClose");
			this.lblCoverClose.Name = "lblCoverClose";
			// 
			// lblBlack
			// 
			resources.ApplyResources(this.lblBlack, "lblBlack");
			this.lblBlack.Name = "lblBlack";
			// 
			// cmbErr
			// 
			this.cmbErr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbErr.FormattingEnabled = true;
			resources.ApplyResources(this.cmbErr, "cmbErr");
			this.cmbErr.Name = "cmbErr";
			this.cmbErr.SelectionChangeCommitted += new System.EventHandler(this.cmbErr_SelectionChangeCommitted);
			this.cmbErr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbErr_KeyPress);
			// 
			// cmbAfterCut
			// 
			this.cmbAfterCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAfterCut.DropDownWidth = 250;
			this.cmbAfterCut.FormattingEnabled = true;
			resources.ApplyResources(this.cmbAfterCut, "cmbAfterCut");
			this.cmbAfterCut.Name = "cmbAfterCut";
			this.cmbAfterCut.SelectionChangeCommitted += new System.EventHandler(this.cmbAfterCut_SelectionChangeCommitted);
			this.cmbAfterCut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAfterCut_KeyPress);
			// 
			// cmbCoverClose
			// 
			this.cmbCoverClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCoverClose.FormattingEnabled = true;
			resources.ApplyResources(this.cmbCoverClose, "cmbCoverClose");
			this.cmbCoverClose.Name = "cmbCoverClose";
			this.cmbCoverClose.SelectionChangeCommitted += new System.EventHandler(this.cmbCoverClose_SelectionChangeCommitted);
			this.cmbCoverClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCoverClose_KeyPress);
			// 
			// cmbBlack
			// 
			this.cmbBlack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBlack.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBlack, "cmbBlack");
			this.cmbBlack.Name = "cmbBlack";
			this.cmbBlack.SelectionChangeCommitted += new System.EventHandler(this.cmbBlack_SelectionChangeCommitted);
			this.cmbBlack.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBlack_KeyPress);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.lblKanjiCnt);
			this.tabPage2.Controls.Add(this.cmbKanjiCnt);
			this.tabPage2.Controls.Add(this.lblCodePage);
			this.tabPage2.Controls.Add(this.lblSJIS);
			this.tabPage2.Controls.Add(this.lblInternational);
			this.tabPage2.Controls.Add(this.lblZero);
			this.tabPage2.Controls.Add(this.lblANKCnt);
			this.tabPage2.Controls.Add(this.cmbCodePage);
			this.tabPage2.Controls.Add(this.cmbSJIS);
			this.tabPage2.Controls.Add(this.cmbInternational);
			this.tabPage2.Controls.Add(this.cmbZero);
			this.tabPage2.Controls.Add(this.cmbANKCnt);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// lblKanjiCnt
			// 
			resources.ApplyResources(this.lblKanjiCnt, "lblKanjiCnt");
			this.lblKanjiCnt.Name = "lblKanjiCnt";
			// 
			// cmbKanjiCnt
			// 
			this.cmbKanjiCnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKanjiCnt.FormattingEnabled = true;
			resources.ApplyResources(this.cmbKanjiCnt, "cmbKanjiCnt");
			this.cmbKanjiCnt.Name = "cmbKanjiCnt";
			this.cmbKanjiCnt.SelectionChangeCommitted += new System.EventHandler(this.cmbKanjiCnt_SelectionChangeCommitted);
			this.cmbKanjiCnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKanjiCnt_KeyPress);
			// 
			// lblCodePage
			// 
			resources.ApplyResources(this.lblCodePage, "lblCodePage");
			this.lblCodePage.Name = "lblCodePage";
			// 
			// lblSJIS
			// 
			resources.ApplyResources(this.lblSJIS, "lblSJIS");
			this.lblSJIS.Name = "lblSJIS";
			// 
			// lblInternational
			// 
			resources.ApplyResources(this.lblInternational, "lblInternational");
			this.lblInternational.Name = "lblInternational";
			// 
			// lblZero
			// 
			resources.ApplyResources(this.lblZero, "lblZero");
			this.lblZero.Name = "lblZero";
			// 
			// lblANKCnt
			// 
			resources.ApplyResources(this.lblANKCnt, "lblANKCnt");
			this.lblANKCnt.Name = "lblANKCnt";
			// 
			// cmbCodePage
			// 
			this.cmbCodePage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCodePage.DropDownWidth = 260;
			this.cmbCodePage.FormattingEnabled = true;
			resources.ApplyResources(this.cmbCodePage, "cmbCodePage");
			this.cmbCodePage.Name = "cmbCodePage";
			this.cmbCodePage.SelectionChangeCommitted += new System.EventHandler(this.cmbCodePage_SelectionChangeCommitted);
			this.cmbCodePage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCodePage_KeyPress);
			// 
			// cmbSJIS
			// 
			this.cmbSJIS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSJIS.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSJIS, "cmbSJIS");
			this.cmbSJIS.Name = "cmbSJIS";
			this.cmbSJIS.SelectionChangeCommitted += new System.EventHandler(this.cmbSJIS_SelectionChangeCommitted);
			this.cmbSJIS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSJIS_KeyPress);
			// 
			// cmbInternational
			// 
			this.cmbInternational.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInternational.DropDownWidth = 205;
			this.cmbInternational.FormattingEnabled = true;
			resources.ApplyResources(this.cmbInternational, "cmbInternational");
			this.cmbInternational.Name = "cmbInternational";
			this.cmbInternational.SelectionChangeCommitted += new System.EventHandler(this.cmbInternational_SelectionChangeCommitted);
			this.cmbInternational.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbInternational_KeyPress);
			// 
			// cmbZero
			// 
			this.cmbZero.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbZero.FormattingEnabled = true;
			resources.ApplyResources(this.cmbZero, "cmbZero");
			this.cmbZero.Name = "cmbZero";
			this.cmbZero.SelectionChangeCommitted += new System.EventHandler(this.cmbZero_SelectionChangeCommitted);
			this.cmbZero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbZero_KeyPress);
			// 
			// cmbANKCnt
			// 
			this.cmbANKCnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbANKCnt.FormattingEnabled = true;
			resources.ApplyResources(this.cmbANKCnt, "cmbANKCnt");
			this.cmbANKCnt.Name = "cmbANKCnt";
			this.cmbANKCnt.SelectionChangeCommitted += new System.EventHandler(this.cmbANKCnt_SelectionChangeCommitted);
			this.cmbANKCnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbANKCnt_KeyPress);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.lblPWidth);
			this.tabPage1.Controls.Add(this.cmbPWidth);
			this.tabPage1.Controls.Add(this.lblErrBZ);
			this.tabPage1.Controls.Add(this.lblBZPulse);
			this.tabPage1.Controls.Add(this.lblBZDest);
			this.tabPage1.Controls.Add(this.lblCR);
			this.tabPage1.Controls.Add(this.lblRoll);
			this.tabPage1.Controls.Add(this.lblBCS);
			this.tabPage1.Controls.Add(this.cmbErrBZ);
			this.tabPage1.Controls.Add(this.cmbBZPulse);
			this.tabPage1.Controls.Add(this.cmbBZDest);
			this.tabPage1.Controls.Add(this.cmbCR);
			this.tabPage1.Controls.Add(this.cmbRoll);
			this.tabPage1.Controls.Add(this.cmbBCS);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// lblPWidth
			// 
			resources.ApplyResources(this.lblPWidth, "lblPWidth");
			this.lblPWidth.Name = "lblPWidth";
			// 
			// cmbPWidth
			// 
			this.cmbPWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPWidth.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPWidth, "cmbPWidth");
			this.cmbPWidth.Name = "cmbPWidth";
			this.cmbPWidth.SelectionChangeCommitted += new System.EventHandler(this.cmbPWidth_SelectionChangeCommitted);
			this.cmbPWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbPWidth_KeyPress);
			// 
			// lblErrBZ
			// 
			resources.ApplyResources(this.lblErrBZ, "lblErrBZ");
			this.lblErrBZ.Name = "lblErrBZ";
			// 
			// lblBZPulse
			// 
			resources.ApplyResources(this.lblBZPulse, "lblBZPulse");
			this.lblBZPulse.Name = "lblBZPulse";
			// 
			// lblBZDest
			// 
			resources.ApplyResources(this.lblBZDest, "lblBZDest");
			this.lblBZDest.Name = "lblBZDest";
			// 
			// lblCR
			// 
			resources.ApplyResources(this.lblCR, "lblCR");
			this.lblCR.Name = "lblCR";
			// 
			// lblRoll
			// 
			resources.ApplyResources(this.lblRoll, "lblRoll");
			this.lblRoll.Name = "lblRoll";
			// 
			// lblBCS
			// 
			resources.ApplyResources(this.lblBCS, "lblBCS");
			this.lblBCS.Name = "lblBCS";
			// 
			// cmbErrBZ
			// 
			this.cmbErrBZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbErrBZ.FormattingEnabled = true;
			resources.ApplyResources(this.cmbErrBZ, "cmbErrBZ");
			this.cmbErrBZ.Name = "cmbErrBZ";
			this.cmbErrBZ.SelectionChangeCommitted += new System.EventHandler(this.cmbErrBZ_SelectionChangeCommitted);
			this.cmbErrBZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbErrBZ_KeyPress);
			// 
			// cmbBZPulse
			// 
			this.cmbBZPulse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBZPulse.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBZPulse, "cmbBZPulse");
			this.cmbBZPulse.Name = "cmbBZPulse";
			this.cmbBZPulse.SelectionChangeCommitted += new System.EventHandler(this.cmbBZPulse_SelectionChangeCommitted);
			this.cmbBZPulse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBZPulse_KeyPress);
			// 
			// cmbBZDest
			// 
			this.cmbBZDest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBZDest.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBZDest, "cmbBZDest");
			this.cmbBZDest.Name = "cmbBZDest";
			this.cmbBZDest.SelectionChangeCommitted += new System.EventHandler(this.cmbBZDest_SelectionChangeCommitted);
			this.cmbBZDest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbBZDest_KeyPress);
			// 
			// cmbCR
			// 
			this.cmbCR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCR.DropDownWidth = 298;
			this.cmbCR.FormattingEnabled = true;
			resources.ApplyResources(this.cmbCR, "cmbCR");
			this.cmbCR.Name = "cmbCR";
			this.cmbCR.SelectionChangeCommitted += new System.EventHandler(this.cmbCR_SelectionChangeCommitted);
			this.cmbCR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCR_KeyPress);
			// 
			// cmbRoll
			// 
			this.cmbRoll.FormattingEnabled = true;
			resources.ApplyResources(this.cmbRoll, "cmbRoll");
			this.cmbRoll.Name = "cmbRoll";
			// 
			// cmbBCS
			// 
			this.cmbBCS.FormattingEnabled = true;
			resources.ApplyResources(this.cmbBCS, "cmbBCS");
			this.cmbBCS.Name = "cmbBCS";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// MemSwSettingsApp
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.btnWrite);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.tabControl1);
			this.Name = "MemSwSettingsApp";
			this.tabPage4.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
