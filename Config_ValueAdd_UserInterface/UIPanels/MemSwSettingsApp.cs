/*
 * Declares the controls of a tabbed settings panel (label and combo box pairs spread over four tab
 * pages, plus a text box and load and write buttons) and the public state fields that describe it,
 * and releases the panel's resources on disposal. Dispose frees the component container, runs the
 * base class disposal, and then clears the static instance reference so that field no longer holds
 * the disposed panel.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MivaDex.StarIOExtension;
using MivaDex.UtilityCommandTool;
using BrisaNex;



namespace Config_ValueAdd_UserInterface.UIPanels
{
	public partial class MemSwSettingsApp : BasePanelApp
	{
		/// <summary>
		/// Holds the non-control components that need disposal; it stays null when none are
		/// created, which is why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label lblBusy;
		private System.Windows.Forms.Label lblNSB;
		private System.Windows.Forms.Label lblAStatus;
		private System.Windows.Forms.Label lblBufSize;
		private System.Windows.Forms.Label lblAutoStatus;
		private System.Windows.Forms.ComboBox cmbBusy;
		private System.Windows.Forms.ComboBox cmbNSB;
		private System.Windows.Forms.ComboBox cmbAStatus;
		private System.Windows.Forms.ComboBox cmbBufSize;
		private System.Windows.Forms.ComboBox cmbAutoStatus;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Label lblAdjust;
		private System.Windows.Forms.ComboBox cmbAdjust;
		private System.Windows.Forms.TextBox txtTOF;
		private System.Windows.Forms.Label lblstep;
		private System.Windows.Forms.Label lblTOF;
		private System.Windows.Forms.Label lblErr;
		private System.Windows.Forms.Label lblAfterCut;
		private System.Windows.Forms.Label lblCoverClose;
		private System.Windows.Forms.Label lblBlack;
		private System.Windows.Forms.ComboBox cmbErr;
		private System.Windows.Forms.ComboBox cmbAfterCut;
		private System.Windows.Forms.ComboBox cmbCoverClose;
		private System.Windows.Forms.ComboBox cmbBlack;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label lblKanjiCnt;
		private System.Windows.Forms.ComboBox cmbKanjiCnt;
		private System.Windows.Forms.Label lblCodePage;
		private System.Windows.Forms.Label lblSJIS;
		private System.Windows.Forms.Label lblInternational;
		private System.Windows.Forms.Label lblZero;
		private System.Windows.Forms.Label lblANKCnt;
		private System.Windows.Forms.ComboBox cmbCodePage;
		private System.Windows.Forms.ComboBox cmbSJIS;
		private System.Windows.Forms.ComboBox cmbInternational;
		private System.Windows.Forms.ComboBox cmbZero;
		private System.Windows.Forms.ComboBox cmbANKCnt;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label lblPWidth;
		private System.Windows.Forms.ComboBox cmbPWidth;
		private System.Windows.Forms.Label lblErrBZ;
		private System.Windows.Forms.Label lblBZPulse;
		private System.Windows.Forms.Label lblBZDest;
		private System.Windows.Forms.Label lblCR;
		private System.Windows.Forms.Label lblRoll;
		private System.Windows.Forms.Label lblBCS;
		private System.Windows.Forms.ComboBox cmbErrBZ;
		private System.Windows.Forms.ComboBox cmbBZPulse;
		private System.Windows.Forms.ComboBox cmbBZDest;
		private System.Windows.Forms.ComboBox cmbCR;

		/// <summary>
		/// Public, unlike most controls here, so code outside this class can reach the tab control
		/// directly.
		/// </summary>
		public System.Windows.Forms.TabControl tabControl1;

		private System.Windows.Forms.Label lblDevID;
		private System.Windows.Forms.ComboBox cmbDevID;
		private System.Windows.Forms.Label lblSignReset;
		private System.Windows.Forms.ComboBox cmbSignReset;
		private System.Windows.Forms.Label lblPErr;
		private System.Windows.Forms.ComboBox cmbPErr;
		private System.Windows.Forms.Label lblDataErr;
		private System.Windows.Forms.Label lblDSR;
		private System.Windows.Forms.ComboBox cmbDataErr;
		private System.Windows.Forms.ComboBox cmbDSR;
		private System.Windows.Forms.Label lblRTS;
		private System.Windows.Forms.ComboBox cmbRTS;

		/// <summary>
		/// These two combo boxes are public, while the other combo boxes are private.
		/// </summary>
		public System.Windows.Forms.ComboBox cmbRoll;
		public System.Windows.Forms.ComboBox cmbBCS;

		public System.Windows.Forms.Button btnLoad;
		public System.Windows.Forms.Button btnWrite;


		private string printjob;

		private byte[] outputs;

		public bool blBCS;

		/// <summary>
		/// Public state fields that code outside this class can read and set, as strings for text
		/// values and flags for on or off choices.
		/// </summary>
		public string strLangInfo;
		public string strPortName;
		public string strEmulation;
		public bool blRollSetting;
		public bool blBlackMark;
		public string strPrintWidth;
		public bool blBZDevice;

		protected override void Dispose( bool disposing )
		{
			// Disposing is true for a direct Dispose call and false for the finalizer path, where
			// other managed objects must not be touched.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Base cleanup runs after this panel's own components are released.
			base.Dispose( disposing );
			// Runs on both the disposing and finalizer paths, so the static reference is cleared
			// either way.
			theInstance = null;
		}

		/// <summary>
		/// A single static slot shared by every instance of this class; it starts as null and is
		/// reset to null on disposal.
		/// </summary>
		private static MemSwSettingsApp theInstance = null;
	}
}
