/*
 * Runs a fixed-size dialog for entering or editing a JavaPOS printer entry: model, device name,
 * port, timeout, block printing and, for COM ports, serial settings. The public fields carry
 * values both ways: Load copies them into the controls and the OK handler writes the controls
 * back. Load fills the models, binds the port list, then applies add-mode defaults or restores
 * passed values depending on blAddNewFlag. A failed check on OK sets DialogResult to None so the
 * form stays open, and a COM port widens the form to show the serial settings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using IxneDor;

using ComUISettings;
using IpAddressTextBox;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class JposPrinterAddNew : System.Windows.Forms.Form
    {
        #region Variable

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public string strDlgModel;
        public string strDlgDeviceName;
        public string strDlgPortName;
        public string strDlgTimeout;
        public bool blDlgdoCheckedBlockPrinting;
        public string strStarIOPortName;
        public string strStarIOPortSetting;
        /// <summary>
        /// Selects add or edit mode in Load; the model handler also reads it and then sets it true,
        /// so in edit mode the first, programmatic model selection keeps the passed device name and
        /// only later changes generate a new one.
        /// </summary>
        public bool blAddNewFlag;
        #endregion
        /// <summary>
        /// Device names already in use; OK rejects a name found here and the model handler skips
        /// suffixes that would collide with them.
        /// </summary>
        public System.Collections.ArrayList
            DeviceNameList = new System.Collections.ArrayList();

        private ResourceManager LocRM;
        private xmlInformation xmlInfo = new xmlInformation();

        public ComSettingsDialog comSettingsDialog1;
        /// <summary>
        /// Full designer width, captured in the constructor before any SetBounds call, so the COM
        /// layout can restore it.
        /// </summary>
        private int UIwidth;

        public IxneDor.IxneDor cmbPortName;
		private IPAddreddTextBox ipAddreddTextBox1;
		private System.Windows.Forms.TextBox txtDeviceName;
		private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.Label lblPortName;
		private System.Windows.Forms.ComboBox cmbModel;
		private System.Windows.Forms.Label lblTimeout;
		private System.Windows.Forms.CheckBox chkBlockPrinting;
		private System.Windows.Forms.TextBox txtTimeout;
		private System.Windows.Forms.Label DeviceSet1;
		private System.Windows.Forms.Label DeviceSet2;
		private System.Windows.Forms.Label DeviceSetTitle;
		private System.Windows.Forms.Label InputIpAddress;
		private System.Windows.Forms.Label InputPortName;
		private System.Windows.Forms.Label InputTimeout;
		private System.Windows.Forms.Label InstallPrinterDriver;
		private System.Windows.Forms.GroupBox grpPortSettings;
		private System.Windows.Forms.Label InputDeviceName;

		private System.ComponentModel.IContainer components;

		public JposPrinterAddNew()
		{
			InitializeComponent();
            UIwidth = this.Size.Width;

		}

		/// <summary>
		/// 使用されているすべてのリソースを解放してください。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JposPrinterAddNew));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtDeviceName = new System.Windows.Forms.TextBox();
            this.lblModelName = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.lblPortName = new System.Windows.Forms.Label();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.chkBlockPrinting = new System.Windows.Forms.CheckBox();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.DeviceSet1 = new System.Windows.Forms.Label();
            this.DeviceSet2 = new System.Windows.Forms.Label();
            this.DeviceSetTitle = new System.Windows.Forms.Label();
            this.InputIpAddress = new System.Windows.Forms.Label();
            this.InputPortName = new System.Windows.Forms.Label();
            this.InputTimeout = new System.Windows.Forms.Label();
            this.InstallPrinterDriver = new System.Windows.Forms.Label();
            this.grpPortSettings = new System.Windows.Forms.GroupBox();
            this.comSettingsDialog1 = new ComUISettings.ComSettingsDialog();
            this.InputDeviceName = new System.Windows.Forms.Label();
            this.cmbPortName = new IxneDor.IxneDor();
            this.ipAddreddTextBox1 = new IpAddressTextBox.IPAddreddTextBox();
            this.grpPortSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.Name = "txtDeviceName";
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.Name = "lblModelName";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel, "cmbModel");
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
            // 
            // lblPortName
            // 
            resources.ApplyResources(this.lblPortName, "lblPortName");
            this.lblPortName.Name = "lblPortName";
            // 
            // lblTimeout
            // 
            resources.ApplyResources(this.lblTimeout, "lblTimeout");
            this.lblTimeout.Name = "lblTimeout";
            // 
            // chkBlockPrinting
            // 
            resources.ApplyResources(this.chkBlockPrinting, "chkBlockPrinting");
            this.chkBlockPrinting.Checked = true;
            this.chkBlockPrinting.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBlockPrinting.Name = "chkBlockPrinting";
            this.chkBlockPrinting.UseVisualStyleBackColor = true;
            // 
            // txtTimeout
            // 
            resources.ApplyResources(this.txtTimeout, "txtTimeout");
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTimeout_KeyPress);
            // 
            // DeviceSet1
            // 
            resources.ApplyResources(this.DeviceSet1, "DeviceSet1");
            this.DeviceSet1.Name = "DeviceSet1";
            // 
            // DeviceSet2
            // 
            resources.ApplyResources(this.DeviceSet2, "DeviceSet2");
            this.DeviceSet2.Name = "DeviceSet2";
            // 
            // DeviceSetTitle
            // 
            resources.ApplyResources(this.DeviceSetTitle, "DeviceSetTitle");
            this.DeviceSetTitle.Name = "DeviceSetTitle";
            // 
            // InputIpAddress
            // 
            resources.ApplyResources(this.InputIpAddress, "InputIpAddress");
            this.InputIpAddress.Name = "InputIpAddress";
            // 
            // InputPortName
            // 
            resources.ApplyResources(this.InputPortName, "InputPortName");
            this.InputPortName.Name = "InputPortName";
            // 
            // InputTimeout
            // 
            resources.ApplyResources(this.InputTimeout, "InputTimeout");
            this.InputTimeout.Name = "InputTimeout";
            // 
            // InstallPrinterDriver
            // 
            resources.ApplyResources(this.InstallPrinterDriver, "InstallPrinterDriver");
            this.InstallPrinterDriver.Name = "InstallPrinterDriver";
            // 
            // grpPortSettings
            // 
            this.grpPortSettings.Controls.Add(this.comSettingsDialog1);
            resources.ApplyResources(this.grpPortSettings, "grpPortSettings");
            this.grpPortSettings.Name = "grpPortSettings";
            this.grpPortSettings.TabStop = false;
            // 
            // comSettingsDialog1
            // 
            resources.ApplyResources(this.comSettingsDialog1, "comSettingsDialog1");
            this.comSettingsDialog1.Name = "comSettingsDialog1";
            this.comSettingsDialog1.strComConfigs = "9600,n,8,1,h";
            // 
            // InputDeviceName
            // 
            resources.ApplyResources(this.InputDeviceName, "InputDeviceName");
            this.InputDeviceName.Name = "InputDeviceName";
            // 
            // cmbPortName
            // 
            this.cmbPortName.DisplayTypes = ((IxneDor.RalleMexPortsType)(((((((IxneDor.RalleMexPortsType.COM | IxneDor.RalleMexPortsType.LPT) 
            | IxneDor.RalleMexPortsType.USB) 
            | IxneDor.RalleMexPortsType.TCPIP) 
            | IxneDor.RalleMexPortsType.BluetoothSocket) 
            | IxneDor.RalleMexPortsType.BluetoothRFCOMM) 
            | IxneDor.RalleMexPortsType.TCPIPNoLPR)));
            this.cmbPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPortName.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPortName, "cmbPortName");
            this.cmbPortName.Name = "cmbPortName";
            this.cmbPortName.SelectedIndexChanged += new System.EventHandler(this.cmbPortName_SelectedIndexChanged_1);
            // 
            // ipAddreddTextBox1
            // 
            this.ipAddreddTextBox1.IpText = "...";
            resources.ApplyResources(this.ipAddreddTextBox1, "ipAddreddTextBox1");
            this.ipAddreddTextBox1.Name = "ipAddreddTextBox1";
            // 
            // JposPrinterAddNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.InputDeviceName);
            this.Controls.Add(this.cmbPortName);
            this.Controls.Add(this.grpPortSettings);
            this.Controls.Add(this.InstallPrinterDriver);
            this.Controls.Add(this.InputTimeout);
            this.Controls.Add(this.InputPortName);
            this.Controls.Add(this.InputIpAddress);
            this.Controls.Add(this.DeviceSetTitle);
            this.Controls.Add(this.DeviceSet2);
            this.Controls.Add(this.DeviceSet1);
            this.Controls.Add(this.txtTimeout);
            this.Controls.Add(this.chkBlockPrinting);
            this.Controls.Add(this.lblTimeout);
            this.Controls.Add(this.lblPortName);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.txtDeviceName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JposPrinterAddNew";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.JposPrinterAddNew_Load);
            this.grpPortSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			strDlgModel = (string) cmbModel.SelectedItem;

			txtDeviceName.SelectAll();
			// SelectAll followed by SelectedText reads the whole box contents; an empty name is
			// refused.
			strDlgDeviceName = txtDeviceName.SelectedText;
			if (strDlgDeviceName == "")
			{
				MessageBox.Show (LocRM.GetString( "InputDeviceName.Text" ), "JavaPOS POSPrinter" ,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				// btnOK's DialogResult is OK, so without resetting to None the form would close
				// despite the failed check.
				DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}

			// Names compare exactly and case-sensitively, so "A_1" and "a_1" count as different.
			foreach (string Name in DeviceNameList)
			{
				if( Name == strDlgDeviceName )
				{
					string DeviceSameMsg = LocRM.GetString( "DeviceSet1.Text" ) + "'" + strDlgDeviceName + "'" + LocRM.GetString( "DeviceSet2.Text" );
					MessageBox.Show (DeviceSameMsg, LocRM.GetString("DeviceSetTitle.Text"),
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}

			txtTimeout.SelectAll();
			strDlgTimeout = txtTimeout.SelectedText;
			if(strDlgTimeout == "")
			{
				MessageBox.Show (LocRM.GetString( "InputTimeout.Text" ), "JavaPOS POSPrinter" ,
					MessageBoxButtons.OK, MessageBoxIcon.Warning );
				DialogResult = System.Windows.Forms.DialogResult.None;
				return;
			}
			if(strDlgTimeout != "")
			{
				int nTimeout;
				// Accepts whole numbers from 100 to 120000 inclusive: "99" fails the range,
				// "15000" passes, and "9999999999" fails TryParse because it overflows int.
				if(!int.TryParse(strDlgTimeout, out nTimeout) || nTimeout < 100 || nTimeout > 120000)
				{
					MessageBox.Show (LocRM.GetString( "InputTimeout.Text" ), "JavaPOS POSPrinter" ,
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
					DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}

            strStarIOPortName = (string)cmbPortName.SelectedItem;
            strDlgPortName = cmbPortName.SelectedItemRaw;

            string SelectedPortName = (string)cmbPortName.SelectedItem;
            // A port name starting with "COM" keeps the serial settings string; every other port
            // stores an empty setting.
            if (SelectedPortName.IndexOf("COM") == 0)
            {
                strStarIOPortSetting = comSettingsDialog1.strComConfigs;
            }
            else
            {
                strStarIOPortSetting = "";
            }

            blDlgdoCheckedBlockPrinting = chkBlockPrinting.Checked;
        }

		private void cmbModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (blAddNewFlag)
			{
				// Picks the smallest suffix from 1 not yet used for this model, rescanning until a
				// full pass finds no match: with A_2 then A_1 in the list, pass one bumps 1 to 2
				// at A_1, pass two bumps 2 to 3 at A_2, pass three finds nothing, giving A_3.
				int count = 1;
				bool dupcheck = true;
				while (dupcheck)
				{
					dupcheck = false;
					if (DeviceNameList.Count == 0)
					{
						break;
					}

					foreach (string Name in DeviceNameList)
					{
						if (Name == (string) cmbModel.SelectedItem + "_" + count)
						{
							count ++;
							dupcheck = true;
						}
					}
				}
				txtDeviceName.ResetText();
				txtDeviceName.SelectedText = (string) cmbModel.SelectedItem + "_" + count;
			}
			blAddNewFlag = true;
		}

		private void JposPrinterAddNew_Load(object sender, System.EventArgs e)
		{
            cmbPortName.SetPortDB(
                StarPortEmpV.strconfigLocation, StarPortEmpV.strDevName);
            // The designer value for DisplayTypes is replaced here by the JavaPOS port types.
            cmbPortName.DisplayTypes = IxneDor.RalleMexPortsType.jposUse;

			#region Read Star printer information file.
            // Only entries for the current device whose type is "Model" become choices.
            foreach (xmlInformation.RalleMextList Model in StarPort.Instance.arrPrinterList)
			{
                if (Model.strDevName == StarPortEmpV.strDevName 
                    && Model.strType == "Model")
				{
					cmbModel.Items.Add(Model.strModelName);
				}
			}
			#endregion

            System.Reflection.Assembly thisExe = this.GetType().Assembly;
            // The OK handler's message strings come from this manager, so Load has to run before
            // OK can show them.
            LocRM = new System.Resources.ResourceManager(
                "Config_ValueAdd_UserInterface.UIPanels.JposPrinterAddNew",
                thisExe);

            if (blAddNewFlag)
            {
                cmbModel.SelectedItem = strDlgModel;
                cmbPortName.SelectedItem = strDlgPortName;
                // Inserting at the caret of the empty box gives the add-mode default of 15000;
                // block printing keeps its designer default of checked.
                txtTimeout.SelectedText = "15000";

                string SelectedPortName = (string)cmbPortName.SelectedItem;

                if (SelectedPortName.IndexOf("COM") == 0)
                {
                    System.Collections.ArrayList
                       ArrayPortsList = new System.Collections.ArrayList();
                    ArrayPortsList = xmlInfo.getSelectPortSettings(SelectedPortName);
                    // If several settings entries come back, the last one wins; with none, the
                    // control keeps its current string, initially "9600,n,8,1,h".
                    foreach (xmlInformation.StarSendToStario stario in ArrayPortsList)
                    {
                        comSettingsDialog1.strComConfigs = stario.strPortSettings;
                    }
                    // With BoundsSpecified.Width only the width changes; the other arguments are
                    // ignored.
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    comSettingsDialog1.Visible = true;
                    comSettingsDialog1.TabStop = true;
                }
                else
                {
                    // Cutting the width three pixels past the group box's left edge pushes the
                    // serial settings out of view.
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    comSettingsDialog1.Visible = false;
                    comSettingsDialog1.TabStop = false;
                }
            }
			else
			{
				#region Setting Of Default Value
				cmbModel.SelectedItem = strDlgModel;
				txtDeviceName.SelectedText = strDlgDeviceName;
				cmbPortName.SelectedItem = strDlgPortName;
				txtTimeout.SelectedText = strDlgTimeout;
				chkBlockPrinting.Checked = blDlgdoCheckedBlockPrinting;

                string SelectedPortName = (string)cmbPortName.SelectedItem;

                if (SelectedPortName != null && SelectedPortName.IndexOf("COM") == 0)
                {
                    // Setting the port above may already have run the port handler, which loads
                    // settings from the XML; this line then puts back the settings passed in for
                    // the entry.
                    comSettingsDialog1.strComConfigs = strStarIOPortSetting;
                    this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                    comSettingsDialog1.Visible = true;
                    comSettingsDialog1.TabStop = true;
                }
                else
                {
                    this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                    comSettingsDialog1.Visible = false;
                    comSettingsDialog1.TabStop = false;
                }
				#endregion
			}
		}

		private void txtTimeout_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only typed keys pass through this filter, so OK still parses and range-checks the
            // text.
            if (e.KeyChar < '0' || e.KeyChar > '9')  // If the input is not 0～9...
            {
                if (e.KeyChar != (char)8)           // If not Back space...
                {
                    // then ignore
                    e.Handled = true;
                }
            }
        }

        private void cmbPortName_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Same layout switch as Load: a COM port loads its stored serial settings and widens
            // the form, any other port narrows it.
            string SelectedPortName = (string)cmbPortName.SelectedItem;

            if (SelectedPortName.IndexOf("COM") == 0)
            {
                System.Collections.ArrayList
                   ArrayPortsList = new System.Collections.ArrayList();
                ArrayPortsList = xmlInfo.getSelectPortSettings(SelectedPortName);
                foreach (xmlInformation.StarSendToStario stario in ArrayPortsList)
                {
                    comSettingsDialog1.strComConfigs = stario.strPortSettings;
                }
                this.SetBounds(10, 10, UIwidth, 100, BoundsSpecified.Width);
                comSettingsDialog1.Visible = true;
                comSettingsDialog1.TabStop = true;
            }
            else
            {
                this.SetBounds(10, 10, grpPortSettings.Location.X + 3, 100, BoundsSpecified.Width);
                comSettingsDialog1.Visible = false;
                comSettingsDialog1.TabStop = false;
            }
        }
    }

}
